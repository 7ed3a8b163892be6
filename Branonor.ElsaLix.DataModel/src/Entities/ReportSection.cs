/*
 * Change-tracked report-section entity that owns a collection of section instances and keeps each
 * instance's Section back-reference matching its membership. An added instance gets Section set to
 * this section; when this section is tracked, the instance is also started and recorded as an
 * addition. A removed instance loses the back-reference only if it still points here, and the
 * removal is recorded. Removed instances are not marked deleted, and deleting the section just
 * clears Instances through the tracker's state-change event. Fixup pauses during deserialization,
 * and tracking turns on afterwards.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReportSectionInstance))]
    public class ReportSection : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReportSectionId
        {
            get { return _reportSectionId; }
            set
            {
                if (_reportSectionId != value)
                {
                    // Example: a tracked Modified section with id 8 throws when set to 9; an Added
                    // or untracked section may take 9, and assigning 8 again is a no-op.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReportSectionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _reportSectionId = value;
                    OnPropertyChanged("ReportSectionId");
                }
            }
        }
        private int _reportSectionId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReportSectionInstance> Instances
        {
            get
            {
                if (_instances == null)
                {
                    // Built on first read with FixupInstances attached, so the getter never hands
                    // back null.
                    _instances = new TrackableCollection<ReportSectionInstance>();
                    _instances.CollectionChanged += FixupInstances;
                }
                return _instances;
            }
            set
            {
                if (!ReferenceEquals(_instances, value))
                {
                    // Replacement is permitted only before tracking starts, since swapping records
                    // no per-item changes.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Drop the fixup subscription on the outgoing collection so its later edits no
                    // longer affect this section.
                    if (_instances != null)
                    {
                        _instances.CollectionChanged -= FixupInstances;
                    }
                    _instances = value;
                    // Existing items in the incoming collection raise no CollectionChanged, so
                    // their Section back-reference is not set here.
                    if (_instances != null)
                    {
                        _instances.CollectionChanged += FixupInstances;
                    }
                    OnNavigationPropertyChanged("Instances");
                }
            }
        }
        private TrackableCollection<ReportSectionInstance> _instances;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Keeps a pending insert or delete intact; any other state, for example Unchanged,
            // becomes Modified.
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
                if (_changeTracker == null)
                {
                    // The handler is attached as the tracker is created, so deleting the section
                    // clears Instances even with a fresh tracker.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribe from the previous tracker so it can no longer clear this section's
                // instances.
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
            // Other state changes leave Instances alone.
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
            // Fixup is re-enabled before tracking starts, so the first edits after loading are
            // both linked and recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // In this class it runs only when the section is moving to Deleted.
            Instances.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupInstances(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so instances arriving with the graph are not re-linked
            // or recorded as additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReportSectionInstance item in e.NewItems)
                {
                    // Set the back-reference so both ends of the link point at each other.
                    item.Section = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A tracked section starts tracking on an untracked instance before
                        // recording it, so the instance's own edits are captured.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Instances", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReportSectionInstance item in e.OldItems)
                {
                    // An instance already reassigned to another section keeps that section.
                    if (ReferenceEquals(item.Section, this))
                    {
                        item.Section = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Only the removal is recorded; the instance itself is not marked deleted.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Instances", item);
                    }
                }
            }
        }

        #endregion
    }
}
