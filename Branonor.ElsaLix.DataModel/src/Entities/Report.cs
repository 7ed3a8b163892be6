/*
 * Change-tracked report entity that owns a collection of section instances and keeps each
 * instance's Report back-reference in step with membership. When an instance is added, its Report
 * is set; if the report is tracked, the instance is also started and recorded as an addition. When
 * an instance is removed, its back-reference is cleared if it still points here, and the removal
 * is recorded. Removed instances are not marked deleted and no cascade-delete handler is wired, so
 * deleting the report only clears the collection. Fixup pauses during deserialization.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReportSectionInstance))]
    public class Report : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReportId
        {
            get { return _reportId; }
            set
            {
                if (_reportId != value)
                {
                    // Example: a tracked Unchanged report with id 2 throws when set to 3, while an
                    // Added or untracked report accepts 3. Assigning 2 again does nothing.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReportId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _reportId = value;
                    OnPropertyChanged("ReportId");
                }
            }
        }
        private int _reportId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReportSectionInstance> SectionInstances
        {
            get
            {
                if (_sectionInstances == null)
                {
                    // Created on first read with fixup attached, so callers get an empty list
                    // rather than null.
                    _sectionInstances = new TrackableCollection<ReportSectionInstance>();
                    _sectionInstances.CollectionChanged += FixupSectionInstances;
                }
                return _sectionInstances;
            }
            set
            {
                if (!ReferenceEquals(_sectionInstances, value))
                {
                    // The collection may be swapped only while tracking is off, because the swap
                    // records no additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unhook the old collection so that its later changes no longer reach this
                    // report.
                    if (_sectionInstances != null)
                    {
                        _sectionInstances.CollectionChanged -= FixupSectionInstances;
                    }
                    _sectionInstances = value;
                    // Items already in the new collection raise no CollectionChanged, so their
                    // Report is not set here.
                    if (_sectionInstances != null)
                    {
                        _sectionInstances.CollectionChanged += FixupSectionInstances;
                    }
                    OnNavigationPropertyChanged("SectionInstances");
                }
            }
        }
        private TrackableCollection<ReportSectionInstance> _sectionInstances;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone so a pending insert or delete is kept; any other
            // state becomes Modified.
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
                    _changeTracker = new ObjectChangeTracker();
                    // The state-change handler is attached as the tracker is created, so even a
                    // fresh tracker clears SectionInstances on delete.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detach from the outgoing tracker so that it cannot clear this report's
                // collection afterwards.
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
            // Only the move to Deleted triggers clearing.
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
            // The flag is cleared first so fixup resumes; then tracking is enabled, which also
            // blocks collection replacement from here on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // In this class it is called only when the report is moving to Deleted.
            SectionInstances.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSectionInstances(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so loaded instances are not re-linked or recorded as
            // new additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReportSectionInstance item in e.NewItems)
                {
                    // Link the instance back to this report so both ends agree.
                    item.Report = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked instance is started before it is recorded, so its own later
                        // edits are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SectionInstances", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReportSectionInstance item in e.OldItems)
                {
                    // A moved instance that already points to another report keeps that reference.
                    if (ReferenceEquals(item.Report, this))
                    {
                        item.Report = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is only recorded; the instance's own state is left as it
                        // was.
                        ChangeTracker.RecordRemovalFromCollectionProperties("SectionInstances", item);
                    }
                }
            }
        }

        #endregion
    }
}
