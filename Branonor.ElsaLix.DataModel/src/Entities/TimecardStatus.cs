/*
 * Holds a status row with a collection of Timecard items and keeps each timecard's Status pointing
 * back at the status that lists it. Reading Timecards creates the collection and hooks
 * FixupTimecards to its change event; that handler assigns or clears Status on added and removed
 * timecards and, when tracking is on, starts tracking new ones and reports each change to the
 * ObjectChangeTracker. A move to Deleted empties the collection, and the handler does nothing
 * while IsDeserializing is set.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Timecard is declared as a known type for the items of the Timecards collection.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Timecard))]
    public class TimecardStatus : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TimecardStatusId
        {
            get { return _timecardStatusId; }
            set
            {
                if (_timecardStatusId != value)
                {
                    // Once tracked and not Added, the key is read-only; an attempt to change it
                    // throws and leaves the old value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TimecardStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _timecardStatusId = value;
                    OnPropertyChanged("TimecardStatusId");
                }
            }
        }
        private int _timecardStatusId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Timecard> Timecards
        {
            get
            {
                if (_timecards == null)
                {
                    // FixupTimecards is hooked as soon as the collection exists, so no addition
                    // escapes the back-link.
                    _timecards = new TrackableCollection<Timecard>();
                    _timecards.CollectionChanged += FixupTimecards;
                }
                return _timecards;
            }
            set
            {
                if (!ReferenceEquals(_timecards, value))
                {
                    // A new collection instance may be assigned only while tracking is off,
                    // because the swap itself raises no collection events; the handler is moved
                    // from the old collection to the new one.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_timecards != null)
                    {
                        _timecards.CollectionChanged -= FixupTimecards;
                    }
                    _timecards = value;
                    if (_timecards != null)
                    {
                        _timecards.CollectionChanged += FixupTimecards;
                    }
                    OnNavigationPropertyChanged("Timecards");
                }
            }
        }
        private TrackableCollection<Timecard> _timecards;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Only rows that are neither Added nor Deleted become Modified.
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
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    // Rehooking keeps the deletion handler on whichever tracker is current; after
                    // a null assignment the next read creates and hooks a fresh one.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Deletion empties Timecards.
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
            // The flag is cleared before tracking is switched on, so edits after loading pass
            // through FixupTimecards and are tracked.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Timecards.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTimecards(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Timecard item in e.NewItems)
                {
                    // Each added timecard gets this status as its Status; with tracking on, an
                    // untracked timecard starts tracking and the addition is reported under the
                    // name Timecards.
                    item.Status = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Timecards", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Timecard item in e.OldItems)
                {
                    // A timecard already pointing at a different status keeps it; only one still
                    // pointing here has its Status cleared.
                    if (ReferenceEquals(item.Status, this))
                    {
                        item.Status = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Timecards", item);
                    }
                }
            }
        }

        #endregion
    }
}
