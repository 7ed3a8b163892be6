/*
 * Holds one net-change history row as a serializable entity whose property setters feed an
 * ObjectChangeTracker. Non-key setters first store the old value with RecordOriginalValue, then
 * write the field, then call OnPropertyChanged, which moves the tracker to Modified and raises
 * PropertyChanged. ArtifactTypeId, ArtifactId and BaselineId are key properties: their setters
 * refuse a change while tracking is enabled and the state is anything but Added, and they record
 * no original value. The tracker is created lazily and subscribed to its ObjectStateChanging
 * event, so a move to Deleted calls ClearNavigationProperties. The deserialization callbacks
 * toggle IsDeserializing and switch tracking on once all members are read.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so one instance
    /// reached twice in a graph is written once and comes back as one shared instance.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class HistoryChangeSetNetChange : Entity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ChangeSetId
        {
            get
            {
                return _changeSetId;
            }
            set
            {
                // The setter does nothing when the value is equal, so assigning the current value
                // records no original value and does not mark the entity Modified; two nulls also
                // compare equal here.
                if (_changeSetId != value)
                {
                    // The old value must be handed to the tracker before the field is overwritten;
                    // swapping these two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
        private global::System.Nullable<long> _changeSetId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                if (_userId != value)
                {
                    ChangeTracker.RecordOriginalValue("UserId", _userId);
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private global::System.Nullable<int> _userId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtifactTypeId
        {
            get
            {
                return _artifactTypeId;
            }
            set
            {
                if (_artifactTypeId != value)
                {
                    // Example: a tracked entity in state Unchanged with ArtifactTypeId 1 throws
                    // when set to 2, while the same assignment succeeds if the tracker is in Added
                    // or tracking is disabled.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ArtifactTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Key setters skip RecordOriginalValue, so the tracker never holds an original
                    // for a key; a key change is only allowed before the row has an identity to
                    // track.
                    _artifactTypeId = value;
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        private int _artifactTypeId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtifactId
        {
            get
            {
                return _artifactId;
            }
            set
            {
                if (_artifactId != value)
                {
                    // Same guard as ArtifactTypeId; an equal value never reaches it because of the
                    // outer inequality test.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ArtifactId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _artifactId = value;
                    OnPropertyChanged("ArtifactId");
                }
            }
        }
        private int _artifactId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ChangeDate
        {
            get
            {
                return _changeDate;
            }
            set
            {
                if (_changeDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeDate", _changeDate);
                    _changeDate = value;
                    OnPropertyChanged("ChangeDate");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _changeDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ChangeTypeId
        {
            get
            {
                return _changeTypeId;
            }
            set
            {
                if (_changeTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeTypeId", _changeTypeId);
                    _changeTypeId = value;
                    OnPropertyChanged("ChangeTypeId");
                }
            }
        }
        private global::System.Nullable<int> _changeTypeId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private global::System.Nullable<int> _projectId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtifactName
        {
            get
            {
                return _artifactName;
            }
            set
            {
                // String inequality compares by value, so assigning an equal but separate string
                // instance is treated as no change.
                if (_artifactName != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactName", _artifactName);
                    _artifactName = value;
                    OnPropertyChanged("ArtifactName");
                }
            }
        }
        private string _artifactName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeTypeName
        {
            get
            {
                return _changeTypeName;
            }
            set
            {
                if (_changeTypeName != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeTypeName", _changeTypeName);
                    _changeTypeName = value;
                    OnPropertyChanged("ChangeTypeName");
                }
            }
        }
        private string _changeTypeName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserFullName
        {
            get
            {
                return _userFullName;
            }
            set
            {
                if (_userFullName != value)
                {
                    ChangeTracker.RecordOriginalValue("UserFullName", _userFullName);
                    _userFullName = value;
                    OnPropertyChanged("UserFullName");
                }
            }
        }
        private string _userFullName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ArtifactTypeName
        {
            get
            {
                return _artifactTypeName;
            }
            set
            {
                if (_artifactTypeName != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactTypeName", _artifactTypeName);
                    _artifactTypeName = value;
                    OnPropertyChanged("ArtifactTypeName");
                }
            }
        }
        private string _artifactTypeName;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BaselineId
        {
            get
            {
                return _baselineId;
            }
            set
            {
                if (_baselineId != value)
                {
                    // BaselineId is the third key property and follows the same rule: changeable
                    // only when untracked or Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'BaselineId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _baselineId = value;
                    OnPropertyChanged("BaselineId");
                }
            }
        }
        private int _baselineId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BaselineName
        {
            get
            {
                return _baselineName;
            }
            set
            {
                if (_baselineName != value)
                {
                    ChangeTracker.RecordOriginalValue("BaselineName", _baselineName);
                    _baselineName = value;
                    OnPropertyChanged("BaselineName");
                }
            }
        }
        private string _baselineName;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// State rule: Unchanged becomes Modified, while Added and Deleted are left alone so an
        /// insert stays an insert and a delete stays a delete. Example: an Added entity whose
        /// UserId changes from 3 to 4 stays Added but still raises PropertyChanged for "UserId".
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the field is null and no event is raised; the state update above
            // happens either way.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Navigation changes notify listeners but never touch the tracker state, unlike
        /// OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so callers subscribe through an
        /// INotifyPropertyChanged reference; the private field below holds the handlers.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means the getter does not return null, and any setter call can be
                // the one that creates the tracker and wires HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker first stops its later state changes from reaching
                // this entity; assigning null leaves the field null until the next get builds a
                // fresh tracker.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted clears navigation properties; every other state change
            // is ignored here.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #region Deserialization Methods
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Runs before any member is read, so IsDeserializing is true while setters run during
            // deserialization and derived classes can test it.
            IsDeserializing = true;
        }
    
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after all members have been populated, so edits made
            // after deserialization are recorded and key properties become guarded unless the
            // state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// Empty here; derived classes can override it to drop related objects when the entity is
        /// deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion
    }
}
