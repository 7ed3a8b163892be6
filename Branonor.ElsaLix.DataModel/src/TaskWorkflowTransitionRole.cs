/*
 * Links a ProjectRole, a TaskWorkflowTransition and a WorkflowTransitionRoleType; its three int
 * ids form the key, and each id mirrors one navigation property. Setting a navigation runs a Fixup
 * method that moves this object from the old partner's collection to the new one, copies the
 * partner's id into the key, and records or clears the original reference in the ChangeTracker.
 * Setting an id directly drops a reference whose id no longer matches, so ids and references stay
 * consistent from either side. While tracking is on outside the Added state, key changes are
 * refused. Deserialization suspends fixup, and entering Deleted clears all three references.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    /// <summary>
    /// IsReference=true keeps object identity when serializing, so a partner reached through
    /// several links is written once. The KnownType entries name the three navigation types the
    /// serializer must accept.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(ProjectRole))]
    [KnownType(typeof(TaskWorkflowTransition))]
    [KnownType(typeof(WorkflowTransitionRoleType))]
    public class TaskWorkflowTransitionRole: IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public global::System.Int32 WorkflowTransitionId
        {
            get
            {
                return _workflowTransitionId;
            }
            set
            {
                if (_workflowTransitionId != value)
                {
                    // Key ids are frozen while tracked: with tracking enabled, an id may change
                    // only in the Added state. Reading ChangeTracker here creates a tracker on
                    // first access if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'WorkflowTransitionId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // While deserializing, the reference and the id can be filled in either order,
                    // so no mismatch check runs then.
                    if (!IsDeserializing)
                    {
                        // A transition whose id no longer matches is dropped, which runs
                        // FixupTransition and removes this link from its TransitionRoles. When
                        // FixupTransition itself sets the id, the ids already match and the
                        // reference is kept.
                        if (Transition != null && Transition.WorkflowTransitionId != value)
                        {
                            Transition = null;
                        }
                    }
                    _workflowTransitionId = value;
                    // This goes through OnPropertyChanged, so the key change also marks an
                    // Unchanged object as Modified.
                    OnPropertyChanged("WorkflowTransitionId");
                }
            }
        }
        private global::System.Int32 _workflowTransitionId;
    
        [DataMemberAttribute()]
        public global::System.Int32 WorkflowTransitionRoleTypeId
        {
            get
            {
                return _workflowTransitionRoleTypeId;
            }
            set
            {
                if (_workflowTransitionRoleTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'WorkflowTransitionRoleTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same rule as for the transition. A type whose id differs from the new
                        // value is detached, and a matching one stays.
                        if (Type != null && Type.WorkflowTransitionRoleTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _workflowTransitionRoleTypeId = value;
                    OnPropertyChanged("WorkflowTransitionRoleTypeId");
                }
            }
        }
        private global::System.Int32 _workflowTransitionRoleTypeId;
    
        [DataMemberAttribute()]
        public global::System.Int32 ProjectRoleId
        {
            get
            {
                return _projectRoleId;
            }
            set
            {
                if (_projectRoleId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectRoleId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Same rule again. Setting ProjectRoleId to a value other than
                        // Role.ProjectRoleId clears Role and removes this link from that role's
                        // collection.
                        if (Role != null && Role.ProjectRoleId != value)
                        {
                            Role = null;
                        }
                    }
                    _projectRoleId = value;
                    OnPropertyChanged("ProjectRoleId");
                }
            }
        }
        private global::System.Int32 _projectRoleId;

        #endregion
        #region Navigation Properties
    
        [DataMemberAttribute()]
        public ProjectRole Role
        {
            get
            {
                return _role;
            }
            set
            {
                if (!ReferenceEquals(_role, value))
                {
                    // A non-null role with a different ProjectRoleId would change the key, so it
                    // is refused under the same rule as the key setter. Null, or a role with the
                    // same id, is accepted in any state; that is what lets
                    // ClearNavigationProperties run on objects entering Deleted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && ProjectRoleId != value.ProjectRoleId)
                    {
                        throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    // The old reference is kept so FixupRole can take this link out of the
                    // previous role's collection and record it as the original value.
                    var previousValue = _role;
                    _role = value;
                    FixupRole(previousValue);
                    // Navigation changes only raise PropertyChanged; unlike key changes, they do
                    // not move the state to Modified.
                    OnNavigationPropertyChanged("Role");
                }
            }
        }
        private ProjectRole _role;
    
        [DataMemberAttribute()]
        public TaskWorkflowTransition Transition
        {
            get
            {
                return _transition;
            }
            set
            {
                if (!ReferenceEquals(_transition, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && WorkflowTransitionId != value.WorkflowTransitionId)
                    {
                        throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _transition;
                    _transition = value;
                    FixupTransition(previousValue);
                    OnNavigationPropertyChanged("Transition");
                }
            }
        }
        private TaskWorkflowTransition _transition;
    
        [DataMemberAttribute()]
        public WorkflowTransitionRoleType Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null && WorkflowTransitionRoleTypeId != value.WorkflowTransitionRoleTypeId)
                    {
                        throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                    }
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private WorkflowTransitionRoleType _type;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// A scalar change moves the state to Modified but leaves Added and Deleted alone, so a new
        /// object stays Added and a deleted one stays Deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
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
        /// Does not touch the state. Reference changes are recorded as original values by the Fixup
        /// methods instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
        #region ChangeTracking
        /// <summary>
        /// Created lazily on first read, so the getter never returns null. Setting null is allowed,
        /// and the next read builds a fresh tracker with the handler attached.
        /// </summary>
        [DataMemberAttribute()]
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
            // Unhooks the handler from the old tracker before switching, so a replaced tracker no
            // longer clears this object's references when it moves to Deleted. The new tracker is
            // then hooked.
            set
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// When the tracker is about to enter Deleted, all three references are set to null.
        /// Through the Fixup methods, this removes this link from each partner's collection.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        protected bool IsDeserializing
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Set before members are populated. The key setters and Fixup methods read the flag to
        /// skip cross-object work while the graph is still incomplete.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
            
        /// <summary>
        /// Ends the deserialization window and turns tracking on, so a deserialized object is
        /// tracked straight away. No Fixup is replayed for the references that were assigned while
        /// the flag was set.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Handles another object's state change. When that object is about to become Deleted, this
        /// link is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Each assignment goes through its property setter, so the usual fixup and notifications
        /// run for all three references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Role = null;
            Transition = null;
            Type = null;
        }
        /// <summary>
        /// Runs after _role already holds the new value; previousValue is the old one and may be
        /// null. It leaves the old role's collection, joins the new one at most once, copies the
        /// role's id into ProjectRoleId, and then records the reference change.
        /// </summary>
        private void FixupRole(ProjectRole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // Contains guards against removing this link when the old role's collection no longer
            // holds it.
            if (previousValue != null && previousValue.TaskWorkflowTransitionRoles.Contains(this))
            {
                previousValue.TaskWorkflowTransitionRoles.Remove(this);
            }
    
            if (Role != null)
            {
                // Contains keeps this link from being added twice when it is already in the
                // collection.
                if (!Role.TaskWorkflowTransitionRoles.Contains(this))
                {
                    Role.TaskWorkflowTransitionRoles.Add(this);
                }
                // For a tracked non-Added object the setter has already checked that the ids
                // match, so this write is a no-op and cannot throw. For an Added or untracked
                // object it updates the key, which marks the object Modified unless it is Added or
                // Deleted.
                this.ProjectRoleId = Role.ProjectRoleId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the original reference erases the record instead of adding one. For
                // example, Role going A to B records A; going back from B to A then removes the
                // entry, because it equals A.
                if (ChangeTracker.OriginalValues.ContainsKey("Role")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Role"], Role))
                {
                    ChangeTracker.OriginalValues.Remove("Role");
                }
                else
                {
                    // previousValue may be null, which records that no role was set before this
                    // change.
                    ChangeTracker.RecordOriginalValue("Role", previousValue);
                }
                // A newly attached role whose tracking is off gets StartTracking called on it, but
                // only while this object itself is tracked.
                if (Role != null && !Role.ChangeTracker.ChangeTrackingEnabled)
                {
                    Role.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupRole, using the transition's TransitionRoles collection,
        /// WorkflowTransitionId and the original-value key "Transition".
        /// </summary>
        private void FixupTransition(TaskWorkflowTransition previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.TransitionRoles.Contains(this))
            {
                previousValue.TransitionRoles.Remove(this);
            }
    
            if (Transition != null)
            {
                if (!Transition.TransitionRoles.Contains(this))
                {
                    Transition.TransitionRoles.Add(this);
                }
                this.WorkflowTransitionId = Transition.WorkflowTransitionId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Transition")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Transition"], Transition))
                {
                    ChangeTracker.OriginalValues.Remove("Transition");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Transition", previousValue);
                }
                if (Transition != null && !Transition.ChangeTracker.ChangeTrackingEnabled)
                {
                    Transition.StartTracking();
                }
            }
        }
        /// <summary>
        /// Same steps as FixupRole, using the type's TaskWorkflowTransitionRoles collection,
        /// WorkflowTransitionRoleTypeId and the original-value key "Type".
        /// </summary>
        private void FixupType(WorkflowTransitionRoleType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.TaskWorkflowTransitionRoles.Contains(this))
            {
                previousValue.TaskWorkflowTransitionRoles.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.TaskWorkflowTransitionRoles.Contains(this))
                {
                    Type.TaskWorkflowTransitionRoles.Add(this);
                }
                this.WorkflowTransitionRoleTypeId = Type.WorkflowTransitionRoleTypeId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The "Type" entry is kept separately from the "Role" and "Transition" entries, so
                // each reference can revert on its own.
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Type"], Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }

        #endregion
    
    }
}
