/*
 * Self-tracking entity that owns a collection of SystemHistoryDetails items and is keyed by an
 * integer ChangesetId. Adding an item to or removing it from the collection raises
 * CollectionChanged, and the fixup handler points the item's Changeset back at this object; when
 * tracking is on, it also records the change in the ObjectChangeTracker. The tracker is created
 * lazily and wired so that a move to Deleted empties the details collection. Deserialization
 * suspends fixup through IsDeserializing and turns tracking on once the object is complete, so
 * from then on the key and the collection are guarded against changes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(SystemHistoryDetails))]
    public class SystemHistoryChangeset : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: once tracking is enabled, a different value is accepted only in the Added
        /// state. For example, a freshly deserialized changeset has tracking on and is not Added,
        /// so any new id throws. Assigning the current value returns before the check.
        /// </summary>
        [DataMember]
        public int ChangesetId
        {
            get { return _changesetId; }
            set
            {
                if (_changesetId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ChangesetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _changesetId = value;
                    // Goes through OnPropertyChanged, so an Unchanged or Modified object ends up
                    // Modified.
                    OnPropertyChanged("ChangesetId");
                }
            }
        }
        private int _changesetId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<SystemHistoryDetails> HistoryDetails
        {
            get
            {
                // Created on first read so callers never see null, and the fixup handler is
                // attached at creation so every later Add or Remove is mirrored onto the items.
                if (_historyDetails == null)
                {
                    _historyDetails = new TrackableCollection<SystemHistoryDetails>();
                    _historyDetails.CollectionChanged += FixupHistoryDetails;
                }
                return _historyDetails;
            }
            set
            {
                // Replacing the collection is allowed only before tracking starts. The handler
                // moves from the old collection to the new one so the old one stops driving
                // fixups. If null is assigned, the next get creates a fresh empty collection.
                if (!ReferenceEquals(_historyDetails, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_historyDetails != null)
                    {
                        _historyDetails.CollectionChanged -= FixupHistoryDetails;
                    }
                    _historyDetails = value;
                    if (_historyDetails != null)
                    {
                        _historyDetails.CollectionChanged += FixupHistoryDetails;
                    }
                    // A navigation change only raises PropertyChanged; it does not mark the object
                    // Modified.
                    OnNavigationPropertyChanged("HistoryDetails");
                }
            }
        }
        private TrackableCollection<SystemHistoryDetails> _historyDetails;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Moves the tracker to Modified unless the object is Added or Deleted, so those states
        /// survive later edits, then notifies listeners. The state change happens whether or not
        /// ChangeTrackingEnabled is set.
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

        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface event backed by the private event, so subscribers reach it only
        /// through INotifyPropertyChanged.
        /// </summary>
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
                // Lazy creation subscribes the Deleted handling here too, so it also applies to a
                // tracker that was never assigned from outside.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Assigning a tracker, including through deserialization of this data member, moves
            // the state handler from the old instance to the new one. After null is assigned, the
            // getter builds a fresh tracker on next access.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to a transition into Deleted, by emptying the details collection.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. The fixup handler returns
        /// early while it is set.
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
            // Every deserialized changeset comes out with tracking on. From then on its key can
            // change only in the Added state, and HistoryDetails can no longer be replaced.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            HistoryDetails.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupHistoryDetails(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, so restoring the collection neither rewrites items'
            // Changeset nor records additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // Each added item is pointed at this changeset. When tracking is on, an untracked
                // item starts tracking and the addition is recorded under the HistoryDetails key.
                foreach (SystemHistoryDetails item in e.NewItems)
                {
                    item.Changeset = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HistoryDetails", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SystemHistoryDetails item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another changeset keeps its new parent.
                    if (ReferenceEquals(item.Changeset, this))
                    {
                        item.Changeset = null;
                    }
                    // The removal is recorded even when the item pointed elsewhere, since it did
                    // leave this collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HistoryDetails", item);
                    }
                }
            }
        }

        #endregion
    }
}
