/*
 * Self-tracking entity for an incident priority that owns a collection of Incident items and keeps
 * each incident's Priority reference in step with that membership. Setting the key passes through
 * OnPropertyChanged to the lazily created ObjectChangeTracker. Adding to or removing from
 * Incidents raises CollectionChanged into FixupIncidents, which sets or clears the back-reference
 * and, when tracking is on, starts tracking added incidents and records each change. The
 * IsDeserializing flag mutes fixups during deserialization, after which tracking is enabled.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// KnownType admits Incident items when serializing, and IsReference lets an incident that
    /// refers back to this priority resolve to the same instance.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Incident))]
    public class IncidentPriority : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int PriorityId
        {
            get { return _priorityId; }
            set
            {
                if (_priorityId != value)
                {
                    // The priority id is a key, so once tracking is on it can change only in the
                    // Added state. For example, setting 1 to 3 on a tracked Unchanged priority
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PriorityId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _priorityId = value;
                    OnPropertyChanged("PriorityId");
                }
            }
        }
        private int _priorityId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<Incident> Incidents
        {
            get
            {
                // Lazy construction hooks FixupIncidents immediately, so even the first Add on a
                // fresh instance is fixed up.
                if (_incidents == null)
                {
                    _incidents = new TrackableCollection<Incident>();
                    _incidents.CollectionChanged += FixupIncidents;
                }
                return _incidents;
            }
            set
            {
                if (!ReferenceEquals(_incidents, value))
                {
                    // The whole collection cannot be swapped under tracking, since incidents in
                    // the dropped collection would leave no removal record.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler follows the current collection: it is removed from the old one
                    // and added to the new one.
                    if (_incidents != null)
                    {
                        _incidents.CollectionChanged -= FixupIncidents;
                    }
                    _incidents = value;
                    if (_incidents != null)
                    {
                        _incidents.CollectionChanged += FixupIncidents;
                    }
                    OnNavigationPropertyChanged("Incidents");
                }
            }
        }
        private TrackableCollection<Incident> _incidents;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Only Unchanged or Modified entities become Modified; an Added or Deleted priority
            // keeps that state.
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
        /// Reference and collection changes notify listeners and leave the entity state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Subscriptions made through INotifyPropertyChanged are stored in the private event.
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
                // The tracker is created on demand and subscribed to state changes, so deletion
                // always triggers clearing.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A tracker assigned from outside, for instance during deserialization, inherits
                // the delete hook, and the previous tracker loses it.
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
            // When marked Deleted, the priority empties Incidents, so no incident keeps pointing
            // at it.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are filled, so FixupIncidents ignores the serializer's additions.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking begins only after the object is complete, so the restored state is the
            // baseline.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Incidents.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Links restored from the stream are already consistent, so fixups are skipped.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Incident item in e.NewItems)
                {
                    item.Priority = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked incident joining a tracked priority starts tracking so that
                        // its later edits are recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Incidents", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Incident item in e.OldItems)
                {
                    // The back-reference is cleared only if it still names this priority; an
                    // incident already moved to another priority is left alone.
                    if (ReferenceEquals(item.Priority, this))
                    {
                        item.Priority = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Incidents", item);
                    }
                }
            }
        }

        #endregion
    }
}
