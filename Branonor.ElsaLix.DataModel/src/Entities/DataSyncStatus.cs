/*
 * Models a data-sync status that owns a collection of DataSyncSystem items and keeps both ends of
 * that link consistent as a self-tracking entity. Scalar setters ignore unchanged values, record
 * the old value in the ObjectChangeTracker, set the entity to Modified and raise PropertyChanged.
 * Adding to or removing from Systems runs FixupSystems, which points each system's Status back
 * here and, once tracking is on, logs the collection edit. Fixup is suspended while
 * IsDeserializing is true, and tracking starts when deserialization completes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(DataSyncSystem))]
    public class DataSyncStatus : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int DataSyncStatusId
        {
            get { return _dataSyncStatusId; }
            set
            {
                if (_dataSyncStatusId != value)
                {
                    // The equality check runs first, so assigning the current key never throws.
                    // For example, a tracked Unchanged status with id 5 accepts 5 silently but
                    // throws on 6.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DataSyncStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dataSyncStatusId = value;
                    OnPropertyChanged("DataSyncStatusId");
                }
            }
        }
        private int _dataSyncStatusId;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    // The old name is captured before the field is overwritten, so the tracker
                    // holds the value as it was before this edit.
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<DataSyncSystem> Systems
        {
            get
            {
                // The collection is created on first read and wired to FixupSystems, so the getter
                // never returns null and every later Add or Remove goes through fixup.
                if (_systems == null)
                {
                    _systems = new TrackableCollection<DataSyncSystem>();
                    _systems.CollectionChanged += FixupSystems;
                }
                return _systems;
            }
            set
            {
                if (!ReferenceEquals(_systems, value))
                {
                    // The whole collection can only be replaced while tracking is off. With
                    // tracking on, any different instance, null included, throws.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_systems != null)
                    {
                        // The handler moves from the old collection to the new one, so edits to a
                        // detached collection no longer reach this entity.
                        _systems.CollectionChanged -= FixupSystems;
                    }
                    _systems = value;
                    if (_systems != null)
                    {
                        _systems.CollectionChanged += FixupSystems;
                    }
                    OnNavigationPropertyChanged("Systems");
                }
            }
        }
        private TrackableCollection<DataSyncSystem> _systems;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept as they are, so renaming a new status leaves it Added
            // rather than Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Only raises the event. A reference change alone does not alter ChangeTracker.State.
        /// </summary>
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
                // The tracker is built lazily and subscribed to ObjectStateChanging, which is how
                // a move to Deleted reaches ClearNavigationProperties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker, which the serializer does through this DataMember setter,
                // unhooks the old one so only the current tracker can trigger the clearing.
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
            // This is set before members are read back, so setters and FixupSystems do not rebuild
            // links that the serialized graph already contains.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled once all members are restored. From this point on, key changes
            // throw and collection edits are logged.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Reached only through HandleObjectStateChanging when the new state is Deleted.
            Systems.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSystems(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DataSyncSystem item in e.NewItems)
                {
                    // Each added system is pointed back at this status. With tracking on, an
                    // untracked system is started before the addition is recorded under "Systems".
                    item.Status = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Systems", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (DataSyncSystem item in e.OldItems)
                {
                    // Status is cleared only while it still points here, so a system already
                    // reassigned to another status keeps its new owner.
                    if (ReferenceEquals(item.Status, this))
                    {
                        item.Status = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Systems", item);
                    }
                }
            }
        }

        #endregion
    }
}
