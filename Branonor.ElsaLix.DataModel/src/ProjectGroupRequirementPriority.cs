/*
 * Holds one priority record (key, name, color, active and deleted flags, score) as a serializable,
 * self-tracking object that owns a collection of ProjectGroupRequirement items pointing back at
 * it. Each primitive setter ignores equal values, passes the old value to the change tracker where
 * the property is not the key, stores the new value and calls OnPropertyChanged. OnPropertyChanged
 * moves the tracker state to Modified and raises PropertyChanged. Changes to the Requirements
 * collection go through FixupRequirements, which sets each item's Priority and, while tracking is
 * on, records the addition or removal. Fixup is skipped during deserialization, and
 * OnDeserializedMethod turns tracking on once it ends.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the data contract serializer write a shared object once and refer back to
    /// it, so the loop formed when FixupRequirements sets each item's Priority to this object can
    /// be serialized; KnownType lets the serializer accept ProjectGroupRequirement instances in the
    /// graph.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	[System.Runtime.Serialization.KnownType(typeof(Branonor.ElsaLix.DataModel.ProjectGroupRequirement))]
    public class ProjectGroupRequirementPriority : Entity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PriorityId
        {
            get
            {
                return _priorityId;
            }
            set
            {
                // An equal value returns at once, so reassigning the same key neither touches the
                // tracker nor raises an event.
                if (_priorityId != value)
                {
                    // With tracking on, the key may change only in the Added state. For example, a
                    // tracked Unchanged object going from 3 to 4 throws, while an Added one stores
                    // 4 and stays Added; an untracked object may change it freely.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'PriorityId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _priorityId = value;
                    // Unlike the other properties, a key change hands no old value to
                    // RecordOriginalValue before the new one is stored.
                    OnPropertyChanged("PriorityId");
                }
            }
        }
        private int _priorityId;
    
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
                    // The old value goes to the tracker before it is overwritten. For example,
                    // changing "High" to "Low" passes "High", and OnPropertyChanged then moves an
                    // Unchanged object to Modified.
                    this.ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color
        {
            get
            {
                return _color;
            }
            set
            {
                if (_color != value)
                {
                    this.ChangeTracker.RecordOriginalValue("Color", _color);
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }
        private string _color;
    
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
                    this.ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Score
        {
            get
            {
                return _score;
            }
            set
            {
                if (_score != value)
                {
                    // Same pattern for an int: 2 to 5 passes 2 to RecordOriginalValue, then stores
                    // 5.
                    this.ChangeTracker.RecordOriginalValue("Score", _score);
                    _score = value;
                    OnPropertyChanged("Score");
                }
            }
        }
        private int _score;

        #endregion

        #region Navigation Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<Branonor.ElsaLix.DataModel.ProjectGroupRequirement> Requirements
        {
            get
            {
                // The collection is created on first read and hooked to FixupRequirements, so
                // every add or remove made through it runs the association fixup.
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
                    // Swapping in a whole new collection would skip the per-item addition and
                    // removal records, so it is only allowed while tracking is off.
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked first, so later edits to it no longer set or
                    // clear Priority on its items.
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    // A navigation change raises PropertyChanged but leaves the tracker state as
                    // it is.
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<Branonor.ElsaLix.DataModel.ProjectGroupRequirement> _requirements;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept so a pending insert or delete is not turned into an
            // update; any other state becomes Modified.
            if (this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted)
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: subscribers reach this event only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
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
                // Created on first read and hooked to HandleObjectStateChanging, so a Deleted
                // transition is seen even if no tracker was ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The setter moves the subscription from the old tracker to the new one; null is
                // accepted, and the next read then creates a fresh tracker.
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
                // Clearing goes through Requirements, so any removal notification the collection
                // raises reaches FixupRequirements and detaches the items.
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
            // Every deserialized instance ends up with tracking enabled, whatever the serialized
            // tracker held.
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
            // While deserializing, the serializer restores both ends of the link itself, so fixup
            // is skipped.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirement item in e.NewItems)
                {
                    // Pointing the item back at this object keeps both ends of the association in
                    // step.
                    item.Priority = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // The item is started tracking before the addition is recorded, so
                            // both ends are tracked together.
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
                    // Priority is cleared only if it still points here; an item already moved to
                    // another priority keeps its new one.
                    if (ReferenceEquals(item.Priority, this))
                    {
                        item.Priority = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        #endregion
    }
}
