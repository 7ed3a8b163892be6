/*
 * Maps a user to one DataSyncSystem through both a foreign key and a navigation reference, keeping
 * the two aligned in a self-tracking entity. Setting System runs FixupSystem, which moves this
 * mapping between the systems' UserMappings collections, copies the system's id into
 * DataSyncSystemId and records the previous reference. Setting DataSyncSystemId to a value that no
 * longer matches the loaded System drops that reference. A move to Deleted on this mapping's own
 * tracker clears System.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(DataSyncSystem))]
    public class DataSyncUserMapping : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int DataSyncUserMappingId
        {
            get { return _dataSyncUserMappingId; }
            set
            {
                if (_dataSyncUserMappingId != value)
                {
                    // The key is compared before the guard, so re-assigning the same id is a
                    // no-op. A different id throws whenever tracking is on and the state is not
                    // Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DataSyncUserMappingId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dataSyncUserMappingId = value;
                    OnPropertyChanged("DataSyncUserMappingId");
                }
            }
        }
        private int _dataSyncUserMappingId;

        [DataMember]
        public int DataSyncSystemId
        {
            get { return _dataSyncSystemId; }
            set
            {
                if (_dataSyncSystemId != value)
                {
                    // Example: System has id 3 and the key is set to 4. System is set to null
                    // first, which removes this mapping from that system's UserMappings, and only
                    // then does the field become 4.
                    ChangeTracker.RecordOriginalValue("DataSyncSystemId", _dataSyncSystemId);
                    // During deserialization the key and the reference arrive independently, so
                    // they are not cross-checked.
                    if (!IsDeserializing)
                    {
                        if (System != null && System.DataSyncSystemId != value)
                        {
                            System = null;
                        }
                    }
                    _dataSyncSystemId = value;
                    OnPropertyChanged("DataSyncSystemId");
                }
            }
        }
        private int _dataSyncSystemId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public DataSyncSystem System
        {
            get { return _system; }
            set
            {
                if (!ReferenceEquals(_system, value))
                {
                    // The old reference is kept so FixupSystem can detach from it after the field
                    // already holds the new value.
                    var previousValue = _system;
                    _system = value;
                    FixupSystem(previousValue);
                    OnNavigationPropertyChanged("System");
                }
            }
        }
        private DataSyncSystem _system;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A pending Added or Deleted state takes precedence over Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and hooked up so that a Deleted
                // transition clears System.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before the swap, so a discarded tracker can no
                // longer clear this mapping's navigation.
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the serializer has finished restoring members.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Assigning through the property runs FixupSystem, which also removes this mapping
            // from the system's UserMappings.
            System = null;
        }

        #endregion

        #region Association Fixup

        private void FixupSystem(DataSyncSystem previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make the move idempotent: detaching from a collection that lacks
            // this mapping, or attaching to one that already has it, does nothing.
            if (previousValue != null && previousValue.UserMappings.Contains(this))
            {
                previousValue.UserMappings.Remove(this);
            }

            if (System != null)
            {
                if (!System.UserMappings.Contains(this))
                {
                    System.UserMappings.Add(this);
                }
                if (DataSyncSystemId != System.DataSyncSystemId)
                {
                    // This goes through the key setter, and System now carries that same id, so
                    // the setter keeps the reference. For example, with System id 7 and key 0, the
                    // key becomes 7.
                    DataSyncSystemId = System.DataSyncSystemId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // When the new reference equals the stored original, the stored entry is removed.
                // Otherwise the previous reference is recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("System")
                    && ReferenceEquals(ChangeTracker.OriginalValues["System"], System))
                {
                    ChangeTracker.OriginalValues.Remove("System");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("System", previousValue);
                }
                // A newly attached system that is not yet tracked is started, so its own later
                // edits are recorded too.
                if (System != null && !System.ChangeTracker.ChangeTrackingEnabled)
                {
                    System.StartTracking();
                }
            }
        }

        #endregion
    }
}
