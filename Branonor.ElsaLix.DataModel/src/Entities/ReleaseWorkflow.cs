/*
 * Change-tracked workflow entity that owns two child collections, custom properties and fields,
 * and keeps both sides of each link in step. When a child is added to either collection, its
 * Workflow back-reference is set and its cascade-delete handler is subscribed to this workflow's
 * tracker; if the workflow is tracked, the child is also started and recorded as an addition.
 * Removing a child undoes the link, records the removal and marks the child deleted unless it is
 * still Added. Marking the workflow deleted clears both collections through the tracker's
 * state-change event. All fixup is skipped while deserializing, and tracking is switched on when
 * deserialization ends.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReleaseWorkflowCustomProperty))]
    [KnownType(typeof(ReleaseWorkflowField))]
    public class ReleaseWorkflow : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReleaseWorkflowId
        {
            get { return _releaseWorkflowId; }
            set
            {
                if (_releaseWorkflowId != value)
                {
                    // A key change is allowed only while the row is untracked or Added. Example: a
                    // tracked Modified workflow with id 10 throws when set to 11, whereas
                    // assigning 10 again skips this check entirely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReleaseWorkflowId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _releaseWorkflowId = value;
                    // OnPropertyChanged also moves an Unchanged workflow to Modified.
                    OnPropertyChanged("ReleaseWorkflowId");
                }
            }
        }
        private int _releaseWorkflowId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReleaseWorkflowCustomProperty> CustomProperties
        {
            get
            {
                // Created on first read and wired to FixupCustomProperties, so the getter never
                // returns null and every later add or remove goes through fixup.
                if (_customProperties == null)
                {
                    _customProperties = new TrackableCollection<ReleaseWorkflowCustomProperty>();
                    _customProperties.CollectionChanged += FixupCustomProperties;
                }
                return _customProperties;
            }
            set
            {
                if (!ReferenceEquals(_customProperties, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off,
                    // because the swap itself records no additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is detached first: its fixup handler and each item's
                    // cascade-delete subscription are removed, so those items stop following this
                    // workflow's state.
                    if (_customProperties != null)
                    {
                        _customProperties.CollectionChanged -= FixupCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _customProperties)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _customProperties = value;
                    // Items already in the new collection get the cascade-delete hook but raise no
                    // CollectionChanged, so their Workflow back-reference is not set here.
                    if (_customProperties != null)
                    {
                        _customProperties.CollectionChanged += FixupCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _customProperties)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // This only notifies listeners; a navigation change does not move the state to
                    // Modified.
                    OnNavigationPropertyChanged("CustomProperties");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowCustomProperty> _customProperties;

        [DataMember]
        public TrackableCollection<ReleaseWorkflowField> Fields
        {
            get
            {
                if (_fields == null)
                {
                    // Created lazily and wired to FixupFields, like CustomProperties.
                    _fields = new TrackableCollection<ReleaseWorkflowField>();
                    _fields.CollectionChanged += FixupFields;
                }
                return _fields;
            }
            set
            {
                if (!ReferenceEquals(_fields, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_fields != null)
                    {
                        _fields.CollectionChanged -= FixupFields;
                        foreach (ReleaseWorkflowField item in _fields)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _fields = value;
                    if (_fields != null)
                    {
                        _fields.CollectionChanged += FixupFields;
                        foreach (ReleaseWorkflowField item in _fields)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Fields");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowField> _fields;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept so that a pending insert or delete is not turned into an
            // update; any other state becomes Modified.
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
        /// An explicit interface event backed by a private field lets OnPropertyChanged test for
        /// subscribers and raise the event directly.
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
                // The state-change handler is attached as the tracker is created, so even a fresh
                // tracker clears the collections on delete.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhook from the outgoing tracker before swapping, so a tracker this entity no
                // longer owns cannot clear its collections.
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
            // Only the move to Deleted matters; other state changes leave the collections
            // untouched.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized; both fixup handlers return at once
        /// while it is set.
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
            // The flag is cleared before tracking is enabled, so fixup resumes. Enabling tracking
            // means later edits are recorded and replacing a collection now throws.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            // In this class it is called only from HandleObjectStateChanging, when the workflow is
            // moving to Deleted.
            CustomProperties.Clear();
            Fields.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so children loaded with the graph are not reassigned,
            // started or recorded as additions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.NewItems)
                {
                    // Point the child back at this workflow so both ends of the link agree.
                    item.Workflow = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A tracked parent starts tracking on an untracked child before recording
                        // it, so that child's own later edits are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CustomProperties", item);
                    }
                    // Subscribed whether or not tracking is on, so deleting this workflow marks
                    // every child in the collection deleted.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; a child already
                    // moved to another workflow keeps its new parent.
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CustomProperties", item);
                        // A child still in the Added state is only a pending insert, so it is not
                        // marked deleted; a child in any other state, for example Unchanged, is.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribe, so a later delete of this workflow no longer cascades to a
                    // child that has left the collection.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same steps as FixupCustomProperties, applied to the Fields collection:
            // back-reference, tracking, recording and cascade-delete wiring.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowField item in e.NewItems)
                {
                    item.Workflow = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Fields", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowField item in e.OldItems)
                {
                    if (ReferenceEquals(item.Workflow, this))
                    {
                        item.Workflow = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Fields", item);
                        // As with custom properties, a removed field that is still Added is not
                        // marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
