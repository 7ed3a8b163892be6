/*
 * Keeps a transition object and its TransitionRoles collection consistent while changes are
 * tracked. Reading ChangeTracker creates a tracker on first use and subscribes to its state
 * changes; when the state is about to become Deleted, the roles collection is emptied. Every add
 * to or remove from TransitionRoles runs FixupTransitionRoles. That handler sets or clears the
 * role's back-reference, records the change while tracking is on, and subscribes or unsubscribes
 * the role's HandleCascadeDelete on this tracker. Serialization callbacks pause fixup while
 * members are read and switch tracking on afterwards.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so a transition and its roles
    /// can point at each other without being duplicated; KnownType registers the role type with the
    /// serializer.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TaskWorkflowTransitionRole))]
    public class TaskWorkflowTransition : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: once tracking is on, it can change only while the object is Added.
        /// Example: loaded with id 5 and tracked as Unchanged, setting 6 throws, while setting 5
        /// again does nothing because the equality check comes first.
        /// </summary>
        [DataMember]
        public int WorkflowTransitionId
        {
            get { return _workflowTransitionId; }
            set
            {
                if (_workflowTransitionId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'WorkflowTransitionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _workflowTransitionId = value;
                    OnPropertyChanged("WorkflowTransitionId");
                }
            }
        }
        private int _workflowTransitionId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public TrackableCollection<TaskWorkflowTransitionRole> TransitionRoles
        {
            // The first read creates the collection and attaches FixupTransitionRoles, so the
            // getter never returns null, even after the setter was given null.
            get
            {
                if (_transitionRoles == null)
                {
                    _transitionRoles = new TrackableCollection<TaskWorkflowTransitionRole>();
                    _transitionRoles.CollectionChanged += FixupTransitionRoles;
                }
                return _transitionRoles;
            }
            set
            {
                if (!ReferenceEquals(_transitionRoles, value))
                {
                    // Replacing the whole collection is refused while tracking is on, because the
                    // setter only moves event subscriptions and never records the items as added
                    // or removed.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Moves the fixup handler and each role's cascade subscription from the old
                    // collection to the new one, so only roles in the current collection follow
                    // this transition's state.
                    if (_transitionRoles != null)
                    {
                        _transitionRoles.CollectionChanged -= FixupTransitionRoles;
                        foreach (TaskWorkflowTransitionRole item in _transitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _transitionRoles = value;
                    if (_transitionRoles != null)
                    {
                        _transitionRoles.CollectionChanged += FixupTransitionRoles;
                        foreach (TaskWorkflowTransitionRole item in _transitionRoles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TransitionRoles");
                }
            }
        }
        private TrackableCollection<TaskWorkflowTransitionRole> _transitionRoles;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// A scalar change marks the object Modified unless it is Added, which stays an insert, or
        /// Deleted, which stays a delete; listeners are notified in every case.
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
        /// Raises PropertyChanged only and leaves ChangeTracker.State as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so handlers can be attached only through INotifyPropertyChanged;
        /// they are stored in the private _propertyChanged event.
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
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the state-change subscription to the new tracker, so a tracker supplied by
            // deserialization also clears navigation on delete; assigning null detaches it, and
            // the next read creates a fresh tracker.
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

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; FixupTransitionRoles
        /// returns early while it is set.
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
            // Tracking is switched on only after every member has been read, so the values that
            // were just deserialized are not logged as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Clears the existing collection instead of assigning a new one, because the setter throws
        /// while tracking is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TransitionRoles.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupTransitionRoles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TaskWorkflowTransitionRole item in e.NewItems)
                {
                    // If tracking is on, a role that is not yet tracked starts tracking first, and
                    // then the addition is recorded under "TransitionRoles".
                    item.Transition = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TransitionRoles", item);
                    }
                    // Subscribed whether tracking is on or not, so each role in the collection
                    // hears this transition's state changes through its HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TaskWorkflowTransitionRole item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, because the role
                    // may already belong to another transition.
                    if (ReferenceEquals(item.Transition, this))
                    {
                        item.Transition = null;
                    }
                    // While tracking, a removed role is recorded and also marked deleted unless it
                    // is still Added. Example: removing an Unchanged role calls MarkAsDeleted,
                    // while removing a newly added one does not.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TransitionRoles", item);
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
