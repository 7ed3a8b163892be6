/*
 * Self-tracking entity that owns two child collections, release custom properties and release
 * fields, and keeps both ends of each link in step. Adding an item to either collection runs its
 * fixup handler. The handler points the item's FieldState at this entity, records the addition in
 * the shared ObjectChangeTracker when tracking is on, and subscribes the item's
 * HandleCascadeDelete to this entity's ObjectStateChanging event. Removing an item undoes these
 * steps, and it marks the item Deleted unless the item was only Added. When this entity turns
 * Deleted, both collections are cleared, which runs the removal fixup on every child.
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
    public class WorkflowFieldState : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int WorkflowFieldStateId
        {
            get { return _workflowFieldStateId; }
            set
            {
                if (_workflowFieldStateId != value)
                {
                    // Key guard. Once tracking is on, the id may change only while the entity is
                    // still Added. For example, an Unchanged row with id 7 throws when set to 8.
                    // Setting the same value never reaches this check, because of the equality
                    // test above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'WorkflowFieldStateId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _workflowFieldStateId = value;
                    // Moves an Unchanged entity to Modified and notifies listeners.
                    OnPropertyChanged("WorkflowFieldStateId");
                }
            }
        }
        private int _workflowFieldStateId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReleaseWorkflowCustomProperty> ReleaseCustomProperties
        {
            get
            {
                // Lazy creation hooks the fixup handler, so items added through this getter are
                // linked back just like assigned ones.
                if (_releaseCustomProperties == null)
                {
                    _releaseCustomProperties = new TrackableCollection<ReleaseWorkflowCustomProperty>();
                    _releaseCustomProperties.CollectionChanged += FixupReleaseCustomProperties;
                }
                return _releaseCustomProperties;
            }
            set
            {
                if (!ReferenceEquals(_releaseCustomProperties, value))
                {
                    // Swapping the whole collection records no additions or removals, so it is
                    // refused once tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unhooks the old collection and its items' cascade subscriptions, so those
                    // items no longer follow this entity's deletion.
                    if (_releaseCustomProperties != null)
                    {
                        _releaseCustomProperties.CollectionChanged -= FixupReleaseCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _releaseCustomProperties)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // Only the subscriptions move to the new collection. The FieldState of its
                    // existing items is left as it is.
                    _releaseCustomProperties = value;
                    if (_releaseCustomProperties != null)
                    {
                        _releaseCustomProperties.CollectionChanged += FixupReleaseCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _releaseCustomProperties)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // A navigation change only notifies listeners. It does not mark this entity
                    // Modified.
                    OnNavigationPropertyChanged("ReleaseCustomProperties");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowCustomProperty> _releaseCustomProperties;

        /// <summary>
        /// Same lazy creation and swap rules as ReleaseCustomProperties, for the
        /// ReleaseWorkflowField children.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReleaseWorkflowField> ReleaseFields
        {
            get
            {
                if (_releaseFields == null)
                {
                    _releaseFields = new TrackableCollection<ReleaseWorkflowField>();
                    _releaseFields.CollectionChanged += FixupReleaseFields;
                }
                return _releaseFields;
            }
            set
            {
                if (!ReferenceEquals(_releaseFields, value))
                {
                    // Replacement is allowed only while untracked, because no collection changes
                    // are recorded for the swap.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_releaseFields != null)
                    {
                        // Detaches the old collection's handler and cascade hooks before the
                        // reference is replaced.
                        _releaseFields.CollectionChanged -= FixupReleaseFields;
                        foreach (ReleaseWorkflowField item in _releaseFields)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _releaseFields = value;
                    if (_releaseFields != null)
                    {
                        // Hooks fixup and cascade delete for the new collection's current items.
                        _releaseFields.CollectionChanged += FixupReleaseFields;
                        foreach (ReleaseWorkflowField item in _releaseFields)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ReleaseFields");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowField> _releaseFields;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept as they are, so a new row stays an insert and a deleted row
        /// stays a delete. Only other states become Modified.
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
        /// Unlike OnPropertyChanged, this leaves State untouched. Reference changes are tracked
        /// through the collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so listeners subscribe through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized with the entity. The setter moves the HandleObjectStateChanging subscription
        /// to the new tracker, so deletion still clears the collections after the tracker is
        /// replaced.
        /// </summary>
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
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Reacts only to Deleted. Other state changes leave the children attached.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized. While it is set, both fixup handlers
        /// return without doing anything.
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
            // ChangeTrackingEnabled is not a data member, so it arrives false. Tracking is turned
            // on only after every member has been filled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// TrackableCollection.Clear removes items one at a time, so each child passes through the
        /// removal fixup. While tracking is on, that includes being marked Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ReleaseCustomProperties.Clear();
            ReleaseFields.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupReleaseCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items filled in by the serializer are not re-linked or recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.NewItems)
                {
                    // Sets the child's back-reference to this entity.
                    item.FieldState = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Starts tracking on the child, so its own later changes are recorded too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Records the addition. If the same item was removed earlier, this cancels
                        // that removal instead.
                        ChangeTracker.RecordAdditionToCollectionProperties("ReleaseCustomProperties", item);
                    }
                    // Ties the child's deletion to this entity's deletion.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A child already
                    // moved to another state keeps its new owner.
                    if (ReferenceEquals(item.FieldState, this))
                    {
                        item.FieldState = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReleaseCustomProperties", item);
                        // A child that was only Added has never been stored, so dropping it is
                        // enough. Any other child is marked Deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The removed child no longer follows this entity's deletion.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same steps as FixupReleaseCustomProperties, under the ReleaseFields property name.
        /// </summary>
        private void FixupReleaseFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowField item in e.NewItems)
                {
                    item.FieldState = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Starts tracking on the added field so its changes are recorded.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReleaseFields", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowField item in e.OldItems)
                {
                    // Clears the back-reference only if it still points at this entity.
                    if (ReferenceEquals(item.FieldState, this))
                    {
                        item.FieldState = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReleaseFields", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            // Marks the removed field Deleted unless it was still only Added.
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
