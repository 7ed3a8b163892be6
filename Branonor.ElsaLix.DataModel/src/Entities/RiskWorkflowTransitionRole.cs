/*
 * Holds a tracked entity that refers to one WorkflowTransitionRoleType both through the integer
 * WorkflowTransitionRoleTypeId and through the RoleType reference, keeping the two consistent with
 * the role type's RiskWorkflowTransitionRoles list. Assigning RoleType calls FixupRoleType, which
 * moves this entity between the old and new lists, copies the role type's id into the foreign key
 * and records the previous reference. Assigning an id that does not match the loaded role type
 * clears the reference instead. Primitive edits move the lazily created ChangeTracker to Modified
 * unless the state is Added or Deleted. Deserialization turns fixup off until reading ends and
 * then enables tracking.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(WorkflowTransitionRoleType))]
    public class RiskWorkflowTransitionRole : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int RiskWorkflowTransitionRoleId
        {
            get { return _riskWorkflowTransitionRoleId; }
            set
            {
                // Setting the same key again is ignored.
                if (_riskWorkflowTransitionRoleId != value)
                {
                    // With tracking on, only an Added entity may take a new key: an Unchanged one
                    // changing 7 to 8 throws, while an untracked one accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'RiskWorkflowTransitionRoleId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskWorkflowTransitionRoleId = value;
                    OnPropertyChanged("RiskWorkflowTransitionRoleId");
                }
            }
        }
        private int _riskWorkflowTransitionRoleId;

        [DataMember]
        public int WorkflowTransitionRoleTypeId
        {
            get { return _workflowTransitionRoleTypeId; }
            set
            {
                if (_workflowTransitionRoleTypeId != value)
                {
                    // The current id is recorded as the original before it is overwritten, so the
                    // tracker keeps the value being replaced.
                    ChangeTracker.RecordOriginalValue("WorkflowTransitionRoleTypeId", _workflowTransitionRoleTypeId);
                    // The id and the reference are restored independently during reading, so no
                    // match is enforced then.
                    if (!IsDeserializing)
                    {
                        // A role type whose id differs from the new value is dropped: RoleType id
                        // 2 and a new id of 5 leave RoleType null, take this entity out of that
                        // role type's list, and store 5. A matching id or a null RoleType keeps
                        // the reference.
                        if (RoleType != null && RoleType.WorkflowTransitionRoleTypeId != value)
                        {
                            RoleType = null;
                        }
                    }
                    _workflowTransitionRoleTypeId = value;
                    OnPropertyChanged("WorkflowTransitionRoleTypeId");
                }
            }
        }
        private int _workflowTransitionRoleTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public WorkflowTransitionRoleType RoleType
        {
            get { return _roleType; }
            set
            {
                if (!ReferenceEquals(_roleType, value))
                {
                    // Storing the new value first lets FixupRoleType read it through RoleType
                    // while the old value travels as its argument.
                    var previousValue = _roleType;
                    _roleType = value;
                    FixupRoleType(previousValue);
                    OnNavigationPropertyChanged("RoleType");
                }
            }
        }
        private WorkflowTransitionRoleType _roleType;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The pending insert or delete of an Added or Deleted entity is kept; other states
            // move to Modified.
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
        /// Notifies only; the reference's original value is recorded by FixupRoleType.
        /// </summary>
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
                    // The delete handler is attached when the tracker is created, so deleting this
                    // entity detaches RoleType.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the handler from the tracker being replaced and hooks it to the new one,
                // so there is only ever one subscription.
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
            // Only a move to Deleted clears the role type reference.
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
            IsDeserializing = false;
            // Enabling tracking after reading keeps deserialization from being logged and from
            // tripping the key guard.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Transitions other than Deleted leave this entity as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Uses the setter so fixup removes this entity from the old role type's list and
            // records the old reference; the foreign-key id is left as it was, since fixup copies
            // it only for a non-null role type.
            RoleType = null;
        }

        #endregion

        #region Association Fixup

        private void FixupRoleType(WorkflowTransitionRoleType previousValue)
        {
            // Both ends come from the stream during reading, so fixup is skipped.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks avoid removing an absent entry and adding this entity twice.
            if (previousValue != null && previousValue.RiskWorkflowTransitionRoles.Contains(this))
            {
                previousValue.RiskWorkflowTransitionRoles.Remove(this);
            }

            if (RoleType != null)
            {
                if (!RoleType.RiskWorkflowTransitionRoles.Contains(this))
                {
                    RoleType.RiskWorkflowTransitionRoles.Add(this);
                }
                // The id is copied through its setter; because it now equals RoleType's id, that
                // setter keeps the new reference.
                if (WorkflowTransitionRoleTypeId != RoleType.WorkflowTransitionRoleTypeId)
                {
                    WorkflowTransitionRoleTypeId = RoleType.WorkflowTransitionRoleTypeId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // An original equal to the current reference means the change was reverted:
                // original R1, set to R2 records R1, and setting back to R1 removes the entry.
                // Otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("RoleType")
                    && ReferenceEquals(ChangeTracker.OriginalValues["RoleType"], RoleType))
                {
                    ChangeTracker.OriginalValues.Remove("RoleType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("RoleType", previousValue);
                }
                // A role type attached to a tracked entity is made tracked too, so later changes
                // to it are recorded.
                if (RoleType != null && !RoleType.ChangeTracker.ChangeTrackingEnabled)
                {
                    RoleType.StartTracking();
                }
            }
        }

        #endregion
    }
}
