/*
 * Defines a serializable time-entry object that keeps its scalar fields, its foreign-key ids and
 * five object references consistent with one another and with an ObjectChangeTracker. Setting a
 * scalar property records its prior value, moves the tracker to Modified where allowed, and raises
 * PropertyChanged. Assigning a reference runs a matching Fixup method: it moves the entry between
 * the related objects' collections, copies the related key into the id property, and records or
 * drops the prior reference. Setting an id that disagrees with the attached object drops that
 * object. While deserializing, this syncing is skipped, and tracking is switched on once
 * deserialization completes.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write each object once and refer back to
    /// it. That allows cycles such as entry to timecard to its entries. The known types let the
    /// five related classes appear in the graph.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.ArtifactType))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.ResourceCategory))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.Timecard))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.TimecardEntryType))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Branonor.ElsaLix.DataModel.User))]
    public class TimecardEntry : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimecardEntryId
        {
            get
            {
                return _timecardEntryId;
            }
            set
            {
                if (_timecardEntryId != value)
                {
                    // The key is frozen only when tracking is on and the entity is not newly
                    // added. For example, a tracked Unchanged entry with id 5 throws when set to
                    // 6, while setting 5 again is a no-op because of the equality check above.
                    // Unlike the other properties, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'TimecardEntryId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _timecardEntryId = value;
                    OnPropertyChanged("TimecardEntryId");
                }
            }
        }
        private int _timecardEntryId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TimecardId
        {
            get
            {
                return _timecardId;
            }
            set
            {
                if (_timecardId != value)
                {
                    // The old id is recorded before it is overwritten, so the tracker sees the
                    // value as it was.
                    ChangeTracker.RecordOriginalValue("TimecardId", _timecardId);
                    // If the attached timecard's key disagrees with the new id, the reference is
                    // dropped so the two cannot contradict. Trace with id 3 and a timecard of id
                    // 3, then setting 7. Clearing Timecard runs FixupTimecard, which removes this
                    // entry from that timecard's Entries and re-enters this setter with null.
                    // Execution then returns here and stores 7, so the final state is id 7 with no
                    // Timecard.
                    if (!IsDeserializing && Timecard != null && Timecard.TimecardId != value)
                    {
                        Timecard = null;
                    }
                    _timecardId = value;
                    OnPropertyChanged("TimecardId");
                }
            }
        }
        private global::System.Nullable<int> _timecardId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ArtifactTypeId
        {
            get
            {
                return _artifactTypeId;
            }
            set
            {
                if (_artifactTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactTypeId", _artifactTypeId);
                    // Same rule as TimecardId. The ArtifactType reference is dropped when its key
                    // no longer matches, except during deserialization, when ids and references
                    // arrive in no set order.
                    if (!IsDeserializing && ArtifactType != null && ArtifactType.ArtifactTypeId != value)
                    {
                        ArtifactType = null;
                    }
                    _artifactTypeId = value;
                    OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        private global::System.Nullable<int> _artifactTypeId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                // UserId is not nullable, and FixupUser never assigns null to it. Clearing User
                // therefore leaves the last user id in place.
                if (_userId != value)
                {
                    ChangeTracker.RecordOriginalValue("UserId", _userId);
                    if (!IsDeserializing && User != null && User.UserId != value)
                    {
                        User = null;
                    }
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }
        private int _userId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TimecardEntryTypeId
        {
            get
            {
                return _timecardEntryTypeId;
            }
            set
            {
                if (_timecardEntryTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TimecardEntryTypeId", _timecardEntryTypeId);
                    // Here the related object is held in the property named Type, not one named
                    // after the id.
                    if (!IsDeserializing && Type != null && Type.TimecardEntryTypeId != value)
                    {
                        Type = null;
                    }
                    _timecardEntryTypeId = value;
                    OnPropertyChanged("TimecardEntryTypeId");
                }
            }
        }
        private global::System.Nullable<int> _timecardEntryTypeId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ResourceCategoryId
        {
            get
            {
                return _resourceCategoryId;
            }
            set
            {
                if (_resourceCategoryId != value)
                {
                    ChangeTracker.RecordOriginalValue("ResourceCategoryId", _resourceCategoryId);
                    // The ResourceCategory reference is cleared on a key mismatch, following the
                    // same rule as the other id properties.
                    if (!IsDeserializing && ResourceCategory != null && ResourceCategory.ResourceCategoryId != value)
                    {
                        ResourceCategory = null;
                    }
                    _resourceCategoryId = value;
                    OnPropertyChanged("ResourceCategoryId");
                }
            }
        }
        private global::System.Nullable<int> _resourceCategoryId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ArtifactId
        {
            get
            {
                return _artifactId;
            }
            set
            {
                // ArtifactId has no object reference in this class. Its setter only records the
                // old value, marks the change and notifies.
                if (_artifactId != value)
                {
                    ChangeTracker.RecordOriginalValue("ArtifactId", _artifactId);
                    _artifactId = value;
                    OnPropertyChanged("ArtifactId");
                }
            }
        }
        private int _artifactId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Effort
        {
            get
            {
                return _effort;
            }
            set
            {
                if (_effort != value)
                {
                    ChangeTracker.RecordOriginalValue("Effort", _effort);
                    _effort = value;
                    OnPropertyChanged("Effort");
                }
            }
        }
        private int _effort;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EffortDate
        {
            get
            {
                return _effortDate;
            }
            set
            {
                // DateTime comparison is by value, so assigning an equal date records nothing and
                // raises no event.
                if (_effortDate != value)
                {
                    ChangeTracker.RecordOriginalValue("EffortDate", _effortDate);
                    _effortDate = value;
                    OnPropertyChanged("EffortDate");
                }
            }
        }
        private global::System.DateTime _effortDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // String != compares contents, so assigning an equal string, or null over null, is
                // ignored.
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                // ProjectId and ProjectGroupId have no matching reference here, so nothing is
                // cleared when they change.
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
        public global::System.Nullable<int> ProjectGroupId
        {
            get
            {
                return _projectGroupId;
            }
            set
            {
                if (_projectGroupId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupId", _projectGroupId);
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
        private global::System.Nullable<int> _projectGroupId;
    
        #endregion
        #region Navigation Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ArtifactType ArtifactType
        {
            get
            {
                return _artifactType;
            }
            set
            {
                // ReferenceEquals makes reassigning the same instance a no-op, even if another
                // instance would compare equal. The new value is stored before FixupArtifactType
                // runs because the fixup reads the property to find the new target.
                if (!ReferenceEquals(_artifactType, value))
                {
                    var previousValue = _artifactType;
                    _artifactType = value;
                    FixupArtifactType(previousValue);
                    // Navigation changes raise only the notification. Any state change comes from
                    // the id setter that the fixup calls.
                    OnNavigationPropertyChanged("ArtifactType");
                }
            }
        }
        private ArtifactType _artifactType;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceCategory ResourceCategory
        {
            get
            {
                return _resourceCategory;
            }
            set
            {
                if (!ReferenceEquals(_resourceCategory, value))
                {
                    var previousValue = _resourceCategory;
                    _resourceCategory = value;
                    FixupResourceCategory(previousValue);
                    OnNavigationPropertyChanged("ResourceCategory");
                }
            }
        }
        private ResourceCategory _resourceCategory;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Timecard Timecard
        {
            get
            {
                return _timecard;
            }
            set
            {
                if (!ReferenceEquals(_timecard, value))
                {
                    // The previous timecard is captured so FixupTimecard can remove this entry
                    // from its Entries collection.
                    var previousValue = _timecard;
                    _timecard = value;
                    FixupTimecard(previousValue);
                    OnNavigationPropertyChanged("Timecard");
                }
            }
        }
        private Timecard _timecard;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TimecardEntryType Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private TimecardEntryType _type;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User User
        {
            get
            {
                return _user;
            }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    var previousValue = _user;
                    // The old user is passed on so FixupUser can unlink this entry from that
                    // user's TimecardEntries.
                    _user = value;
                    FixupUser(previousValue);
                    OnNavigationPropertyChanged("User");
                }
            }
        }
        private User _user;
    
        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted states are kept, and any other state becomes Modified. For
            // example, changing Effort on an Unchanged entry makes it Modified, while a change on
            // an Added entry leaves it Added.
            if (ChangeTracker.State != ObjectState.Added
                && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// This raises PropertyChanged without touching ChangeTracker.State, unlike
        /// OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is exposed only through INotifyPropertyChanged and forwards handlers to the
        /// private _propertyChanged. Callers must cast to the interface to subscribe.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region ChangeTracking
        /// <summary>
        /// Properties and methods to enable support for IObjectWithChangeTracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access and wired to
                // HandleObjectStateChanging. Every path that reads ChangeTracker therefore gets a
                // hooked tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the outgoing tracker, so it no longer clears this
                // entry's references. Assigning null is allowed, and the next read creates a fresh
                // tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the entry is about to become Deleted, all references are cleared. Each clear
            // runs its fixup, which unlinks the entry from the related collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// This is true only between the serializer's OnDeserializing and OnDeserialized callbacks.
        /// The id setters and every Fixup method check it to skip syncing.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled after all members are read. From then on the key guard in
            // TimecardEntryId applies, and the fixups record original references.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup. The nullable ids are reset to null, but UserId keeps
            // its value because FixupUser has no null branch.
            ArtifactType = null;
            ResourceCategory = null;
            Timecard = null;
            Type = null;
            User = null;
        }
        #endregion

        private void FixupArtifactType(ArtifactType previousValue, bool skipKeys = false)
        {
            // During deserialization the reference and collection sides are filled in
            // independently, so no cross-linking is done here.
            if (IsDeserializing)
            {
                return;
            }

            // The entry is removed from the previous artifact type's collection only if it is
            // there, which leaves that collection unchanged when the entry was never listed.
            if (previousValue != null && previousValue.TimecardEntries.Contains(this))
            {
                previousValue.TimecardEntries.Remove(this);
            }

            if (ArtifactType != null)
            {
                // The Contains check keeps the entry listed once in the new artifact type's
                // collection.
                if (!ArtifactType.TimecardEntries.Contains(this))
                {
                    ArtifactType.TimecardEntries.Add(this);
                }
                // The key is copied through the ArtifactTypeId setter. Because the ids now match,
                // that setter's mismatch check does not clear the reference it was called for.
                ArtifactTypeId = ArtifactType.ArtifactTypeId;
            }
            else if (!skipKeys)
            {
                // When skipKeys is true, clearing the reference leaves the id in place. Every call
                // shown uses the default of false.
                ArtifactTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the one recorded as original, the change has been
                // undone and the record is removed. Otherwise the previous reference is recorded.
                // Example: A to B records A, then B back to A finds A recorded and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("ArtifactType")
                    && (ChangeTracker.OriginalValues["ArtifactType"] == ArtifactType))
                {
                    ChangeTracker.OriginalValues.Remove("ArtifactType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArtifactType", previousValue);
                }
                // A newly attached artifact type that is not yet tracking is started, so both ends
                // of the link are tracked.
                if (ArtifactType != null && !ArtifactType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArtifactType.StartTracking();
                }
            }
        }

        private void FixupResourceCategory(ResourceCategory previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entry is unlinked from the old resource category's TimecardEntries before
            // linking to the new one. A move between categories then leaves it in only one list.
            if (previousValue != null && previousValue.TimecardEntries.Contains(this))
            {
                previousValue.TimecardEntries.Remove(this);
            }

            if (ResourceCategory != null)
            {
                if (!ResourceCategory.TimecardEntries.Contains(this))
                {
                    ResourceCategory.TimecardEntries.Add(this);
                }
                // The new category's key is pushed into ResourceCategoryId, which records the old
                // id and may mark the entry Modified.
                ResourceCategoryId = ResourceCategory.ResourceCategoryId;
            }
            else if (!skipKeys)
            {
                ResourceCategoryId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This is the same undo check as for ArtifactType, keyed by the name
                // "ResourceCategory" in OriginalValues.
                if (ChangeTracker.OriginalValues.ContainsKey("ResourceCategory")
                    && (ChangeTracker.OriginalValues["ResourceCategory"] == ResourceCategory))
                {
                    ChangeTracker.OriginalValues.Remove("ResourceCategory");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ResourceCategory", previousValue);
                }
                if (ResourceCategory != null && !ResourceCategory.ChangeTracker.ChangeTrackingEnabled)
                {
                    ResourceCategory.StartTracking();
                }
            }
        }

        private void FixupTimecard(Timecard previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Timecard holds its entries in a collection named Entries, not TimecardEntries like
            // the other related types.
            if (previousValue != null && previousValue.Entries.Contains(this))
            {
                previousValue.Entries.Remove(this);
            }

            if (Timecard != null)
            {
                if (!Timecard.Entries.Contains(this))
                {
                    Timecard.Entries.Add(this);
                }
                // Because the timecard's own id is assigned, TimecardId's mismatch check finds
                // agreement and keeps this reference.
                TimecardId = Timecard.TimecardId;
            }
            else if (!skipKeys)
            {
                // Detaching from a timecard resets TimecardId to null unless skipKeys is set.
                TimecardId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Timecard")
                    && (ChangeTracker.OriginalValues["Timecard"] == Timecard))
                {
                    ChangeTracker.OriginalValues.Remove("Timecard");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Timecard", previousValue);
                }
                // If the attached timecard is not yet tracking, it is started here.
                if (Timecard != null && !Timecard.ChangeTracker.ChangeTrackingEnabled)
                {
                    Timecard.StartTracking();
                }
            }
        }

        private void FixupType(TimecardEntryType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entry is removed from the previous TimecardEntryType's collection.
            if (previousValue != null && previousValue.TimecardEntries.Contains(this))
            {
                previousValue.TimecardEntries.Remove(this);
            }

            if (Type != null)
            {
                if (!Type.TimecardEntries.Contains(this))
                {
                    Type.TimecardEntries.Add(this);
                }
                // The type's key is copied into TimecardEntryTypeId.
                TimecardEntryTypeId = Type.TimecardEntryTypeId;
            }
            else if (!skipKeys)
            {
                TimecardEntryTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The original value is recorded under "Type", the property name, not under the
                // class name TimecardEntryType.
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && (ChangeTracker.OriginalValues["Type"] == Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }

        /// <summary>
        /// Unlike the other fixups, this one takes no skipKeys. Setting User to null leaves UserId
        /// unchanged, since an int key cannot hold null.
        /// </summary>
        private void FixupUser(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.TimecardEntries.Contains(this))
            {
                previousValue.TimecardEntries.Remove(this);
            }

            if (User != null)
            {
                if (!User.TimecardEntries.Contains(this))
                {
                    User.TimecardEntries.Add(this);
                }
                // The user's key is copied into UserId, whose setter records the old value and
                // finds the ids in agreement.
                UserId = User.UserId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A user recorded as original that is assigned again cancels the record. Otherwise
                // the previous user is stored as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("User")
                    && (ChangeTracker.OriginalValues["User"] == User))
                {
                    ChangeTracker.OriginalValues.Remove("User");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                }
                // A user that is not yet tracking is started here, so its TimecardEntries changes
                // are tracked as well.
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled)
                {
                    User.StartTracking();
                }
            }
        }
    }
}
