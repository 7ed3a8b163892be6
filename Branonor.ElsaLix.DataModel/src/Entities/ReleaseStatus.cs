/*
 * Represents a release status keyed by ReleaseStatusId that owns two child collections,
 * WorkflowCustomProperties and WorkflowFields, as a self-tracking entity. Each collection is
 * created on first read. Its CollectionChanged event runs a fixup handler that sets or clears the
 * child's ReleaseStatus back-reference, logs additions and removals in the ObjectChangeTracker and
 * marks tracked removed children deleted. The same handler subscribes or unsubscribes each child's
 * HandleCascadeDelete on this status's ObjectStateChanging event. Replacing a whole collection is
 * refused while tracking is on, deserialization callbacks suppress fixups until reading ends, and
 * moving to Deleted empties both collections.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The KnownType entries let the child element types travel inside the two collection members.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ReleaseWorkflowCustomProperty))]
    [KnownType(typeof(ReleaseWorkflowField))]
    public class ReleaseStatus : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReleaseStatusId
        {
            get { return _releaseStatusId; }
            set
            {
                if (_releaseStatusId != value)
                {
                    // Keys may change only before tracking starts or while the status is Added; a
                    // tracked Unchanged status throws on any different id.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReleaseStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _releaseStatusId = value;
                    OnPropertyChanged("ReleaseStatusId");
                }
            }
        }
        private int _releaseStatusId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<ReleaseWorkflowCustomProperty> WorkflowCustomProperties
        {
            get
            {
                // Created on first read with the fixup handler already attached, so items added
                // through the getter get their back-reference and tracking entries.
                if (_workflowCustomProperties == null)
                {
                    _workflowCustomProperties = new TrackableCollection<ReleaseWorkflowCustomProperty>();
                    _workflowCustomProperties.CollectionChanged += FixupWorkflowCustomProperties;
                }
                return _workflowCustomProperties;
            }
            set
            {
                if (!ReferenceEquals(_workflowCustomProperties, value))
                {
                    // Tracked statuses must change children through the collection itself;
                    // swapping the instance raises no CollectionChanged, so no additions or
                    // removals would be logged.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection's handler and each of its items' cascade subscriptions
                    // are removed, so it no longer affects this status.
                    if (_workflowCustomProperties != null)
                    {
                        _workflowCustomProperties.CollectionChanged -= FixupWorkflowCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _workflowCustomProperties)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _workflowCustomProperties = value;
                    // The new collection gets the fixup handler and each item it already holds is
                    // subscribed for cascade delete; the items' ReleaseStatus is not set here.
                    if (_workflowCustomProperties != null)
                    {
                        _workflowCustomProperties.CollectionChanged += FixupWorkflowCustomProperties;
                        foreach (ReleaseWorkflowCustomProperty item in _workflowCustomProperties)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Reference swaps notify listeners without changing State.
                    OnNavigationPropertyChanged("WorkflowCustomProperties");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowCustomProperty> _workflowCustomProperties;

        [DataMember]
        public TrackableCollection<ReleaseWorkflowField> WorkflowFields
        {
            get
            {
                if (_workflowFields == null)
                {
                    _workflowFields = new TrackableCollection<ReleaseWorkflowField>();
                    _workflowFields.CollectionChanged += FixupWorkflowFields;
                }
                return _workflowFields;
            }
            set
            {
                if (!ReferenceEquals(_workflowFields, value))
                {
                    // Same rule as the WorkflowCustomProperties setter: replacing the instance is
                    // allowed only while tracking is off.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_workflowFields != null)
                    {
                        _workflowFields.CollectionChanged -= FixupWorkflowFields;
                        foreach (ReleaseWorkflowField item in _workflowFields)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _workflowFields = value;
                    // As with WorkflowCustomProperties, existing items gain cascade subscriptions
                    // but keep their own ReleaseStatus values.
                    if (_workflowFields != null)
                    {
                        _workflowFields.CollectionChanged += FixupWorkflowFields;
                        foreach (ReleaseWorkflowField item in _workflowFields)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("WorkflowFields");
                }
            }
        }
        private TrackableCollection<ReleaseWorkflowField> _workflowFields;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept as they are and any other state becomes Modified.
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
                    // Creating the tracker here subscribes HandleObjectStateChanging, ahead of any
                    // cascade subscriptions the items add later on the same event.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The state handler is moved from the old tracker to the new one, so a tracker
                // assigned by the serializer still triggers cleanup on delete.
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
            // Deleting the status empties both child collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before the serializer assigns members, so both fixup handlers return early while
            // the collections are being read.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialized statuses come back with tracking on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            WorkflowCustomProperties.Clear();
            WorkflowFields.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupWorkflowCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items read by the serializer get no back-reference, no log entry and no cascade
            // subscription from this handler.
            if (IsDeserializing)
            {
                return;
            }

            // NewItems and OldItems are handled independently, so a change carrying both adds the
            // new item and removes the old one.
            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.NewItems)
                {
                    // Each added child points back to this status.
                    item.ReleaseStatus = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked child has tracking started before the addition is logged
                        // under the collection's name.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("WorkflowCustomProperties", item);
                    }
                    // The cascade subscription is added whether or not tracking is on, so deleting
                    // this status also reaches the child.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowCustomProperty item in e.OldItems)
                {
                    // The back-reference is cleared only while it still points here; a child
                    // already moved to another status keeps its new parent.
                    if (ReferenceEquals(item.ReleaseStatus, this))
                    {
                        item.ReleaseStatus = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WorkflowCustomProperties", item);
                        // A removed child still in Added is only logged as removed; any other
                        // state, for example Unchanged, is also marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing stops a later delete of this status from cascading to a child
                    // it no longer holds.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        private void FixupWorkflowFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same steps as FixupWorkflowCustomProperties, applied to ReleaseWorkflowField items
            // and logged under "WorkflowFields".
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ReleaseWorkflowField item in e.NewItems)
                {
                    item.ReleaseStatus = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("WorkflowFields", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReleaseWorkflowField item in e.OldItems)
                {
                    if (ReferenceEquals(item.ReleaseStatus, this))
                    {
                        item.ReleaseStatus = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WorkflowFields", item);
                        // A field removed while Added is only logged; an Unchanged or Modified one
                        // is marked deleted.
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
