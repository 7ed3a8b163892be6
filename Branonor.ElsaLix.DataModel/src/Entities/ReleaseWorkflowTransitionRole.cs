/*
 * Change-tracked entity that ties a transition role to a role type through two routes: a
 * foreign-key id and a Type navigation reference, kept consistent with each other. If the id is
 * changed to one the loaded Type does not have, Type is dropped. Setting Type moves this row from
 * the old type's ReleaseWorkflowTransitionRoles collection to the new one and copies the new
 * type's id. Original values of both members are recorded, and a move to Deleted clears Type.
 * Fixup pauses during deserialization, after which tracking is switched on.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(WorkflowTransitionRoleType))]
    public class ReleaseWorkflowTransitionRole : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public int ReleaseWorkflowTransitionRoleId
        {
            get { return _releaseWorkflowTransitionRoleId; }
            set
            {
                if (_releaseWorkflowTransitionRoleId != value)
                {
                    // This is the same key guard as the other entities: only a row that is
                    // untracked or Added may change its id.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ReleaseWorkflowTransitionRoleId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _releaseWorkflowTransitionRoleId = value;
                    OnPropertyChanged("ReleaseWorkflowTransitionRoleId");
                }
            }
        }
        private int _releaseWorkflowTransitionRoleId;

        [DataMember]
        public int WorkflowTransitionRoleTypeId
        {
            get { return _workflowTransitionRoleTypeId; }
            set
            {
                if (_workflowTransitionRoleTypeId != value)
                {
                    // The old id is passed to RecordOriginalValue before anything is overwritten.
                    ChangeTracker.RecordOriginalValue("WorkflowTransitionRoleTypeId", _workflowTransitionRoleTypeId);
                    if (!IsDeserializing)
                    {
                        // Example: Type is loaded with id 3 and the id is set to 7. Type no longer
                        // matches, so it is set to null, and FixupType removes this row from type
                        // 3's collection. When FixupType itself copies a matching id, this test is
                        // false and Type stays.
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
        private int _workflowTransitionRoleTypeId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public WorkflowTransitionRoleType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    // The previous value is kept so that FixupType can unlink this row from the
                    // old type after the field has changed.
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    // This only notifies; unlike OnPropertyChanged, it does not mark the row
                    // Modified.
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private WorkflowTransitionRoleType _type;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are preserved; any other state becomes Modified.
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
                    // The handler is attached as the tracker is created, so deleting the row
                    // clears Type even with a fresh tracker.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhook from the old tracker first, so only the current tracker can clear Type.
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
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fixup is paused between these two callbacks, and tracking is turned on only once
            // loading ends.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Subscribed by the parent to its ChangeTracker.ObjectStateChanging: deleting the parent
        /// deletes this row too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting Type to null runs FixupType, which removes this row from the old type's
            // collection and records the original value.
            Type = null;
        }

        #endregion

        #region Association Fixup

        private void FixupType(WorkflowTransitionRoleType previousValue)
        {
            // Skipped while deserializing, so the loaded reference is not added to the type's
            // collection again or recorded as a change.
            if (IsDeserializing)
            {
                return;
            }

            // Detach from the previous type first; the Contains check means Remove is called only
            // when the row is actually present.
            if (previousValue != null && previousValue.ReleaseWorkflowTransitionRoles.Contains(this))
            {
                previousValue.ReleaseWorkflowTransitionRoles.Remove(this);
            }

            if (Type != null)
            {
                // The Contains check keeps the row from appearing twice in the new type's
                // collection.
                if (!Type.ReleaseWorkflowTransitionRoles.Contains(this))
                {
                    Type.ReleaseWorkflowTransitionRoles.Add(this);
                }
                // The key is copied only when it differs; the id setter then sees Type already
                // matching and leaves Type in place.
                if (WorkflowTransitionRoleTypeId != Type.WorkflowTransitionRoleTypeId)
                {
                    WorkflowTransitionRoleTypeId = Type.WorkflowTransitionRoleTypeId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting Type back to its recorded original drops the record, since there is no
                // net change. Example: changing A to B records A, and changing B back to A removes
                // that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Type"], Type))
                {
                    ChangeTracker.OriginalValues.Remove("Type");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                // A tracked row also brings an untracked new Type into tracking.
                if (Type != null && !Type.ChangeTracker.ChangeTrackingEnabled)
                {
                    Type.StartTracking();
                }
            }
        }

        #endregion
    }
}
