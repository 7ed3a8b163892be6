/*
 * Holds one status record (key, name, position, and active, deleted, default, open and OnBoard
 * flags) as a serializable self-tracking object that owns a collection of ProjectGroupRequirement
 * items pointing back at it. Every non-key setter skips equal values, passes the old value to the
 * change tracker, stores the new one and calls OnPropertyChanged, which marks the object Modified
 * unless it is Added or Deleted. Adds and removes on Requirements run FixupRequirements, which
 * sets or clears each item's Status and records the change while tracking is on. Fixup is skipped
 * during deserialization, and OnDeserializedMethod then enables tracking; moving to Deleted clears
 * the collection.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps shared references and the loop between a status and its items' Status back
    /// references intact in serialized form; KnownType admits ProjectGroupRequirement into the
    /// graph.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	[System.Runtime.Serialization.KnownType(typeof(Branonor.ElsaLix.DataModel.ProjectGroupRequirement))]
    public class ProjectGroupRequirementStatus : Entity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatusId
        {
            get
            {
                return _statusId;
            }
            set
            {
                if (_statusId != value)
                {
                    // Key guard: a tracked object not in the Added state cannot change StatusId.
                    // For example, 1 to 2 throws on an Unchanged object but succeeds on an Added
                    // or untracked one.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'StatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _statusId = value;
                    OnPropertyChanged("StatusId");
                }
            }
        }
        private int _statusId;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    // The previous name is passed to the tracker before the field is overwritten.
                    this.ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                if (_position != value)
                {
                    // Position follows the same pattern: moving from 3 to 1 passes 3 to
                    // RecordOriginalValue and then marks an Unchanged object Modified.
                    this.ChangeTracker.RecordOriginalValue("Position", _position);
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }
        private int _position;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive != value)
                {
                    this.ChangeTracker.RecordOriginalValue("IsActive", _isActive);
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        private bool _isActive;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                if (_isDeleted != value)
                {
                    // A flip of IsDeleted is an ordinary property change here and does not touch
                    // the tracker state beyond Modified; it is separate from the Deleted state
                    // handled by HandleObjectStateChanging.
                    this.ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                if (_isDefault != value)
                {
                    this.ChangeTracker.RecordOriginalValue("IsDefault", _isDefault);
                    _isDefault = value;
                    OnPropertyChanged("IsDefault");
                }
            }
        }
        private bool _isDefault;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOpen
        {
            get
            {
                return _isOpen;
            }
            set
            {
                if (_isOpen != value)
                {
                    // Same old-value-then-notify order as the other flags; a repeated assignment
                    // of the current value does nothing.
                    this.ChangeTracker.RecordOriginalValue("IsOpen", _isOpen);
                    _isOpen = value;
                    OnPropertyChanged("IsOpen");
                }
            }
        }
        private bool _isOpen;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnBoard
        {
            get
            {
                return _onBoard;
            }
            set
            {
                if (_onBoard != value)
                {
                    // OnBoard behaves like the other flags: old value to the tracker, new value
                    // stored, then OnPropertyChanged.
                    this.ChangeTracker.RecordOriginalValue("OnBoard", _onBoard);
                    _onBoard = value;
                    OnPropertyChanged("OnBoard");
                }
            }
        }
        private bool _onBoard;

        #endregion

        #region Navigation Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<Branonor.ElsaLix.DataModel.ProjectGroupRequirement> Requirements
        {
            get
            {
                // Lazily created and hooked to FixupRequirements, so items added through the
                // property are linked back to this status.
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<Branonor.ElsaLix.DataModel.ProjectGroupRequirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    // Replacing the whole collection bypasses per-item recording, so it throws
                    // while tracking is on.
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_requirements != null)
                    {
                        // Unhooking the old collection stops its later edits from changing Status
                        // on items that now belong elsewhere.
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<Branonor.ElsaLix.DataModel.ProjectGroupRequirement> _requirements;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved; Unchanged or Modified becomes Modified.
            if (this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted)
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Reference and collection changes notify listeners without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read and subscribed to HandleObjectStateChanging, so deletion
                // handling is always wired.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription is moved from the old tracker to the new one; a null tracker is
                // replaced on the next read.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Entering Deleted empties Requirements, detaching the items through
                // FixupRequirements for any removals the collection reports.
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on for each instance after deserialization finishes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Requirements.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupRequirements(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The serializer restores both ends itself, so no Status assignments are made while
            // deserializing.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirement item in e.NewItems)
                {
                    // Each new item is pointed at this status so the item's reference and the
                    // collection agree.
                    item.Status = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item is started before the addition is recorded, so both
                        // ends are tracked.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirement item in e.OldItems)
                {
                    // Status is cleared only if it still refers to this object; an item already
                    // reassigned to another status keeps it.
                    if (ReferenceEquals(item.Status, this))
                    {
                        item.Status = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removal is recorded only while tracking is on; an untracked status just
                        // detaches the item.
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        #endregion
    }
}
