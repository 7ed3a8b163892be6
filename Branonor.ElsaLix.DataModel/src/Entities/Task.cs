/*
 * Self-tracking entity with an integer key and two optional links, each held both as a nullable id
 * and as an object reference. Setting a reference runs a fixup that does four things. It moves
 * this task from the old parent's Tasks collection to the new one's, copies the parent's id into
 * the matching id property, records the previous reference as an original value, and starts
 * tracking on the new parent. Setting an id that disagrees with the attached reference drops that
 * reference first. The lazily created tracker clears both references on a move to Deleted, and
 * deserialization pauses fixups and then enables tracking.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(Risk))]
    public class Task : Entity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key property: with tracking on, a change is allowed only in the Added state. For
        /// example, changing TaskId from 3 to 4 throws while the task is Modified but succeeds
        /// while it is Added.
        /// </summary>
        [DataMember]
        public int TaskId
        {
            get { return _taskId; }
            set
            {
                if (_taskId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TaskId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _taskId = value;
                    OnPropertyChanged("TaskId");
                }
            }
        }
        private int _taskId;

        [DataMember]
        public int? RequirementId
        {
            get { return _requirementId; }
            set
            {
                if (_requirementId != value)
                {
                    // The value being replaced is recorded before anything else. Trace: with a
                    // Requirement of id 5 attached and RequirementId 5, assigning 7 records 5,
                    // sees 5 != 7 and sets Requirement to null. That fixup removes this task from
                    // the old Tasks and sets RequirementId to null through this same setter, after
                    // which 7 is stored. An id equal to the attached reference's id keeps the
                    // reference.
                    ChangeTracker.RecordOriginalValue("RequirementId", _requirementId);
                    // While deserializing, the reference is left as read, so the order in which
                    // members are assigned cannot drop it.
                    if (!IsDeserializing)
                    {
                        if (Requirement != null && Requirement.RequirementId != value)
                        {
                            Requirement = null;
                        }
                    }
                    _requirementId = value;
                    OnPropertyChanged("RequirementId");
                }
            }
        }
        private int? _requirementId;

        [DataMember]
        public int? RiskId
        {
            get { return _riskId; }
            set
            {
                if (_riskId != value)
                {
                    // Same pattern as RequirementId: a disagreeing id drops the attached Risk.
                    // Null is accepted, and the fixup writes null here when Risk is cleared.
                    ChangeTracker.RecordOriginalValue("RiskId", _riskId);
                    if (!IsDeserializing)
                    {
                        if (Risk != null && Risk.RiskId != value)
                        {
                            Risk = null;
                        }
                    }
                    _riskId = value;
                    OnPropertyChanged("RiskId");
                }
            }
        }
        private int? _riskId;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Requirement Requirement
        {
            get { return _requirement; }
            set
            {
                // Compared by reference, not by id, so assigning a different object with the same
                // RequirementId still runs the fixup.
                if (!ReferenceEquals(_requirement, value))
                {
                    // The old value is kept so the fixup can detach this task from it and record
                    // it as the original.
                    var previousValue = _requirement;
                    _requirement = value;
                    FixupRequirement(previousValue);
                    OnNavigationPropertyChanged("Requirement");
                }
            }
        }
        private Requirement _requirement;

        [DataMember]
        public Risk Risk
        {
            get { return _risk; }
            set
            {
                if (!ReferenceEquals(_risk, value))
                {
                    var previousValue = _risk;
                    _risk = value;
                    FixupRisk(previousValue);
                    OnNavigationPropertyChanged("Risk");
                }
            }
        }
        private Risk _risk;

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Marks Unchanged or Modified objects as Modified, leaves Added and Deleted as they are,
        /// then raises PropertyChanged. This does not check ChangeTrackingEnabled.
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
        /// Navigation changes only notify; state changes come from the id setters that the fixups
        /// call.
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
                // Lazy creation also subscribes the Deleted handler, so delete cleanup works
                // without an explicit assignment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Assigning a tracker moves the handler from the old instance to the new one, so only
            // the current tracker can clear this task's references.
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
            // On a move to Deleted, both references are cleared. For each one that was set, its
            // fixup detaches this task from the parent's Tasks and nulls the matching id.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set only by the serialization callbacks below. While true, the fixups and the id
        /// setters' reference checks are skipped.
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
            // Tracking is switched on after every member has been read. From then on, key changes
            // outside Added throw and reference changes are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Requirement = null;
            Risk = null;
        }

        #endregion

        #region Association Fixup

        private void FixupRequirement(Requirement previousValue)
        {
            // No fixup during deserialization, so a partly read graph is not rewired.
            if (IsDeserializing)
            {
                return;
            }

            // Detaches from the previous parent first. The Contains checks keep a repeated call
            // from adding this task twice.
            if (previousValue != null && previousValue.Tasks.Contains(this))
            {
                previousValue.Tasks.Remove(this);
            }

            if (Requirement != null)
            {
                if (!Requirement.Tasks.Contains(this))
                {
                    Requirement.Tasks.Add(this);
                }
                // The parent's id is copied only when it differs. The nested RequirementId setter
                // then finds a matching reference and keeps it.
                if (RequirementId != Requirement.RequirementId)
                {
                    RequirementId = Requirement.RequirementId;
                }
            }
            else
            {
                // A cleared reference also clears the id, so Requirement null gives RequirementId
                // null.
                RequirementId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Revert handling: if A is the stored original and the value goes from B back to
                // A, the entry is removed, so no change remains recorded. Otherwise the previous
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Requirement")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Requirement"], Requirement))
                {
                    ChangeTracker.OriginalValues.Remove("Requirement");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Requirement", previousValue);
                }
                // Tracking spreads to a newly attached requirement so its own later changes are
                // recorded too.
                if (Requirement != null && !Requirement.ChangeTracker.ChangeTrackingEnabled)
                {
                    Requirement.StartTracking();
                }
            }
        }

        private void FixupRisk(Risk previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Mirrors the Requirement fixup for the Risk link. It detaches this task from the old
            // risk's Tasks, attaches it to the new one and syncs RiskId, which becomes null when
            // the reference is cleared.
            if (previousValue != null && previousValue.Tasks.Contains(this))
            {
                previousValue.Tasks.Remove(this);
            }

            if (Risk != null)
            {
                if (!Risk.Tasks.Contains(this))
                {
                    Risk.Tasks.Add(this);
                }
                if (RiskId != Risk.RiskId)
                {
                    RiskId = Risk.RiskId;
                }
            }
            else
            {
                RiskId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A Risk reverted to its stored original drops the entry; any other change records
                // the previous risk, which may be null.
                if (ChangeTracker.OriginalValues.ContainsKey("Risk")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Risk"], Risk))
                {
                    ChangeTracker.OriginalValues.Remove("Risk");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Risk", previousValue);
                }
                if (Risk != null && !Risk.ChangeTracker.ChangeTrackingEnabled)
                {
                    Risk.StartTracking();
                }
            }
        }

        #endregion
    }
}
