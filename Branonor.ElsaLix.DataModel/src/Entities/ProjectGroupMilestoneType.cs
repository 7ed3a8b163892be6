/*
 * Represents a milestone type, keyed by TypeId, with the milestones assigned to it. Link changes
 * flow only through the Milestones collection, whose CollectionChanged events call
 * FixupMilestones. That handler sets Type to this object on added milestones and resets it on
 * removed ones that still point here. When tracking is enabled, it also records each change on
 * this type's tracker. Fixup is paused during deserialization, tracking is turned on afterwards,
 * and deletion clears the collection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ProjectGroupMilestone))]
    public class ProjectGroupMilestoneType : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int TypeId
        {
            get { return _typeId; }
            set
            {
                if (_typeId != value)
                {
                    // Under tracking the key is writable only in the Added state; otherwise an
                    // InvalidOperationException leaves TypeId as it was.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _typeId = value;
                    OnPropertyChanged("TypeId");
                }
            }
        }
        private int _typeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ProjectGroupMilestone> Milestones
        {
            get
            {
                // Lazily built and subscribed, so even the first milestone added through the
                // getter goes through FixupMilestones.
                if (_milestones == null)
                {
                    _milestones = new TrackableCollection<ProjectGroupMilestone>();
                    _milestones.CollectionChanged += FixupMilestones;
                }
                return _milestones;
            }
            set
            {
                if (!ReferenceEquals(_milestones, value))
                {
                    // Replacement throws while tracked. When untracked, the handler is moved to
                    // the new collection, but its existing items are not fixed up, since only
                    // raised events reach FixupMilestones.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_milestones != null)
                    {
                        _milestones.CollectionChanged -= FixupMilestones;
                    }
                    _milestones = value;
                    if (_milestones != null)
                    {
                        _milestones.CollectionChanged += FixupMilestones;
                    }
                    OnNavigationPropertyChanged("Milestones");
                }
            }
        }
        private TrackableCollection<ProjectGroupMilestone> _milestones;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // A type in Unchanged or Modified becomes Modified; Added and Deleted are left as they
            // are.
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
                    // A tracker made here is wired at once, so deleting the type still clears its
                    // milestones.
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
            // While this flag is set, FixupMilestones returns at once, ignoring the events raised
            // as the serializer fills the collection.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Enabled after the graph is complete, so the deserialized items are not recorded as
            // additions.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Called when the state moves to Deleted; the getter supplies an empty collection if
            // none exists yet.
            Milestones.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectGroupMilestone item in e.NewItems)
                {
                    // Every added milestone gets this type assigned before any tracking work.
                    item.Type = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An untracked milestone has StartTracking called on it, and then the
                            // addition is recorded under "Milestones".
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Milestones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProjectGroupMilestone item in e.OldItems)
                {
                    // Type is reset only when it still points here. A milestone that already moved
                    // to another type keeps it, though the removal is still recorded.
                    if (ReferenceEquals(item.Type, this))
                    {
                        item.Type = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Milestones", item);
                    }
                }
            }
        }

        #endregion
    }
}
