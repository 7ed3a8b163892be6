/*
 * Tracked entity tied to one HistoryChangeSet through both the long ChangeSetId and the ChangeSet
 * reference, kept consistent with that change set's Baselines collection. Assigning ChangeSet runs
 * FixupChangeSet, which moves this baseline between Baselines collections, copies the id and
 * records the original reference. Assigning a conflicting ChangeSetId drops the reference. A
 * lazily created ChangeTracker raises ObjectStateChanging, and on deletion the reference is
 * cleared. Fixups are skipped while the serializer is populating the object, and tracking is
 * enabled when it finishes.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(HistoryChangeSet))]
    public class ProjectBaseline : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: with tracking enabled it can change only while the state is Added,
        /// otherwise the setter throws; assigning the same value does nothing.
        /// </summary>
        [DataMember]
        public int ProjectBaselineId
        {
            get { return _projectBaselineId; }
            set
            {
                if (_projectBaselineId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectBaselineId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectBaselineId = value;
                    OnPropertyChanged("ProjectBaselineId");
                }
            }
        }
        private int _projectBaselineId;

        [DataMember]
        public long ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                if (_changeSetId != value)
                {
                    // The previous id goes to the tracker first, before the reference below may be
                    // cleared.
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    if (!IsDeserializing)
                    {
                        // A ChangeSet whose id differs from the new value is dropped. For example,
                        // with ChangeSet.ChangeSetId 3 and value 5, ChangeSet becomes null and
                        // this leaves the old Baselines, then the id becomes 5. This step is
                        // skipped during deserialization, when the members arrive in any order.
                        if (ChangeSet != null && ChangeSet.ChangeSetId != value)
                        {
                            ChangeSet = null;
                        }
                    }
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
        private long _changeSetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public HistoryChangeSet ChangeSet
        {
            get { return _changeSet; }
            set
            {
                if (!ReferenceEquals(_changeSet, value))
                {
                    var previousValue = _changeSet;
                    // The field is set before fixup so that the id copy in FixupChangeSet sees a
                    // matching reference and leaves it in place.
                    _changeSet = value;
                    FixupChangeSet(previousValue);
                    OnNavigationPropertyChanged("ChangeSet");
                }
            }
        }
        private HistoryChangeSet _changeSet;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Moves the state to Modified except from Added or Deleted, then notifies listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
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
        /// Raises PropertyChanged only; reference changes reach the tracker through FixupChangeSet.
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
            // Lazily created and immediately subscribed, so deletion always triggers
            // HandleObjectStateChanging.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the ObjectStateChanging subscription from the old tracker to the new one, so a
            // tracker set by the serializer still clears navigation on delete.
            set
            {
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

        /// <summary>
        /// On transition to Deleted, the ChangeSet link is cleared before the new state is applied.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only between the OnDeserializing and OnDeserialized callbacks; checked by
        /// ChangeSetId and FixupChangeSet.
        /// </summary>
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
            // Deserialized baselines start out tracked, so their key is locked unless their state
            // is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            ChangeSet = null;
        }

        #endregion

        #region Association Fixup

        private void FixupChangeSet(HistoryChangeSet previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks stop a duplicate entry and a second removal when the collection
            // side has already been updated.
            if (previousValue != null && previousValue.Baselines.Contains(this))
            {
                previousValue.Baselines.Remove(this);
            }

            if (ChangeSet != null)
            {
                if (!ChangeSet.Baselines.Contains(this))
                {
                    ChangeSet.Baselines.Add(this);
                }
                if (ChangeSetId != ChangeSet.ChangeSetId)
                {
                    ChangeSetId = ChangeSet.ChangeSetId;
                }
            }
            // Setting the reference back to the instance stored under "ChangeSet" removes that
            // entry; any other change hands previousValue to RecordOriginalValue.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChangeSet")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ChangeSet"], ChangeSet))
                {
                    ChangeTracker.OriginalValues.Remove("ChangeSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ChangeSet", previousValue);
                }
                // An attached change set that is not yet tracked has StartTracking called on it.
                if (ChangeSet != null && !ChangeSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    ChangeSet.StartTracking();
                }
            }
        }

        #endregion
    }
}
