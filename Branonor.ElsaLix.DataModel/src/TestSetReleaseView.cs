/*
 * Holds one test set's values as a data-contract entity that derives from Artifact, tracks its own
 * changes and raises property notifications. Every setter first compares the incoming value with
 * the stored one and does nothing when they match. Otherwise it either rejects the change through
 * a key guard, or hands the old value to ChangeTracker.RecordOriginalValue; it then stores the
 * value and calls OnPropertyChanged. OnPropertyChanged moves the tracker to Modified unless the
 * object is Added or Deleted, and then notifies subscribers. The tracker is created lazily and
 * rewired whenever it is replaced, the deserialization callbacks switch tracking on, and the
 * Artifact overrides take the identity from TestSetId.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it by id. An object reached twice in one graph, or through a cycle, therefore comes back
    /// as one shared instance rather than as separate copies.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TestSetReleaseView : global::Branonor.ElsaLix.DataModel.Artifact, global::Branonor.ElsaLix.DataModel.IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Key-guarded identifier that ArtifactId and ArtifactToken read directly, so changing it
        /// changes the token this entity reports; for example 42 yields TX:42.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestSetId
        {
            get
            {
                return _testSetId;
            }
            set
            {
                // Equal values return here before the guard, so assigning the current id to a
                // tracked, Modified object does nothing. Only a real change reaches the exception.
                if (_testSetId != value)
                {
                    // The guard passes in two cases: tracking is off, or the state is Added. For a
                    // tracked Modified object, setting 5 to 6 throws, the field keeps 5 and no
                    // notification is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        // Thrown before the assignment, so the field, the tracker state and the
                        // subscribers are all left as they were.
                        throw new global::System.InvalidOperationException("The property 'TestSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetId = value;
                    // Key-guarded setters skip RecordOriginalValue, so no prior value is handed to
                    // the tracker for them; the notification still moves a non-Added, non-Deleted
                    // object to Modified.
                    OnPropertyChanged("TestSetId");
                }
            }
        }
        /// <summary>
        /// Backing store for TestSetId; it stays 0 until set, so ArtifactToken on a fresh instance
        /// reads TX:0.
        /// </summary>
        private int _testSetId;
    
        /// <summary>
        /// Key-guarded like TestSetId. Once tracking is on and the object is not Added, the only
        /// assignment accepted is the value the property already holds.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                // The int comparison is exact: 7 to 7 returns here, and 7 to 8 goes on to the
                // guard.
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Reached only when the guard let the change through, meaning the object is
                    // untracked or Added.
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        /// <summary>
        /// Value type, so it reads 0 when never assigned or when serialized input leaves the member
        /// out.
        /// </summary>
        private int _projectId;
    
        /// <summary>
        /// Nullable and not key-guarded. It can change in any state, and the old value, null
        /// included, is recorded before the change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ReleaseId
        {
            get
            {
                return _releaseId;
            }
            set
            {
                // Lifted comparison on int?: null to null is equal and returns, null to 3 or 3 to
                // null counts as a change, and 3 to 3 returns.
                if (_releaseId != value)
                {
                    // Called before the assignment so the tracker receives the value being
                    // replaced. Swapping these two lines would hand over the new value instead.
                    ChangeTracker.RecordOriginalValue("ReleaseId", _releaseId);
                    _releaseId = value;
                    // The notification comes last, so a subscriber reading ReleaseId in its
                    // handler already sees the new value.
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        /// <summary>
        /// Starts as null, so the first assignment of any number records null as the prior value.
        /// </summary>
        private global::System.Nullable<int> _releaseId;
    
        /// <summary>
        /// Key-guarded, even though TestSetStatusName further down is freely settable and records
        /// its prior value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestSetStatusId
        {
            get
            {
                return _testSetStatusId;
            }
            set
            {
                if (_testSetStatusId != value)
                {
                    // The same two-condition guard: ChangeTrackingEnabled false lets any state
                    // pass, and state Added lets a tracked object pass.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'TestSetStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetStatusId = value;
                    OnPropertyChanged("TestSetStatusId");
                }
            }
        }
        /// <summary>
        /// A missing member in serialized input leaves 0 here rather than null, because the field
        /// is a plain int.
        /// </summary>
        private int _testSetStatusId;
    
        /// <summary>
        /// Key-guarded. CreatorName, by contrast, records its prior value and may change in any
        /// state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatorId
        {
            get
            {
                return _creatorId;
            }
            set
            {
                if (_creatorId != value)
                {
                    // A tracked object that is neither untracked nor Added rejects a new creator
                    // id here, before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CreatorId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;
    
        /// <summary>
        /// Nullable and unguarded, unlike CreatorId, so clearing it to null is an ordinary recorded
        /// change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> OwnerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                // Trace for 5 to null: the lifted != is true, RecordOriginalValue gets 5, the
                // field becomes null, and the object is marked Modified unless it is Added or
                // Deleted.
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private global::System.Nullable<int> _ownerId;
    
        /// <summary>
        /// Setting it does not update AutomationHostName; each of the two setters changes only its
        /// own field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AutomationHostId
        {
            get
            {
                return _automationHostId;
            }
            set
            {
                // There is no guard here, so the change is allowed even on a tracked object that
                // is not Added.
                if (_automationHostId != value)
                {
                    // The name recorded is a string literal that matches the property. Renaming
                    // the property without changing this literal would file the prior value under
                    // the old name.
                    ChangeTracker.RecordOriginalValue("AutomationHostId", _automationHostId);
                    _automationHostId = value;
                    OnPropertyChanged("AutomationHostId");
                }
            }
        }
        private global::System.Nullable<int> _automationHostId;
    
        /// <summary>
        /// Follows the nullable, recorded pattern. TestRunTypeName is held in a separate field and
        /// must be set on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TestRunTypeId
        {
            get
            {
                return _testRunTypeId;
            }
            set
            {
                // Returns early when both sides are null, so assigning null to an unset value
                // raises no notification.
                if (_testRunTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunTypeId", _testRunTypeId);
                    _testRunTypeId = value;
                    OnPropertyChanged("TestRunTypeId");
                }
            }
        }
        private global::System.Nullable<int> _testRunTypeId;
    
        /// <summary>
        /// Nullable and recorded, with RecurrenceName kept in its own field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RecurrenceId
        {
            get
            {
                return _recurrenceId;
            }
            set
            {
                if (_recurrenceId != value)
                {
                    // The prior value, null when unset, is handed over before the field is
                    // overwritten.
                    ChangeTracker.RecordOriginalValue("RecurrenceId", _recurrenceId);
                    _recurrenceId = value;
                    OnPropertyChanged("RecurrenceId");
                }
            }
        }
        private global::System.Nullable<int> _recurrenceId;
    
        /// <summary>
        /// Nullable and editable in any state. Moving from 10 to 12 records 10 and marks the object
        /// Modified unless it is Added or Deleted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TestSetFolderId
        {
            get
            {
                return _testSetFolderId;
            }
            set
            {
                if (_testSetFolderId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetFolderId", _testSetFolderId);
                    _testSetFolderId = value;
                    OnPropertyChanged("TestSetFolderId");
                }
            }
        }
        private global::System.Nullable<int> _testSetFolderId;
    
        /// <summary>
        /// Key-guarded, so a tracked object that is not Added cannot be renamed through this
        /// setter. Description, by contrast, is recorded and editable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The string != compares content ordinally. "Smoke" to "smoke" is therefore a
                // change that reaches the guard, while a different instance holding identical text
                // is not.
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'Name' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Null until assigned, and null to "" counts as a change.
        /// </summary>
        private string _name;
    
        /// <summary>
        /// Editable text that records its prior value and has no guard.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Null and "" are distinct here: replacing null with "" records null, stores the
                // empty string and notifies.
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        /// <summary>
        /// Key-guarded DateTime.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                // DateTime equality compares tick counts and ignores Kind. Two values with the
                // same ticks but different Kind are equal and return here without any change.
                if (_creationDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CreationDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        /// <summary>
        /// DateTime.MinValue when never set.
        /// </summary>
        private global::System.DateTime _creationDate;
    
        /// <summary>
        /// Nullable date that records its prior value and is editable in any state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PlannedDate
        {
            get
            {
                return _plannedDate;
            }
            set
            {
                // Lifted DateTime comparison: null to a date is a change, while a date to the same
                // tick count is not, whatever its Kind.
                if (_plannedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("PlannedDate", _plannedDate);
                    _plannedDate = value;
                    OnPropertyChanged("PlannedDate");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _plannedDate;
    
        /// <summary>
        /// Key-guarded, so a tracked object that is not Added rejects a new timestamp here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdateDate
        {
            get
            {
                return _lastUpdateDate;
            }
            set
            {
                if (_lastUpdateDate != value)
                {
                    // The guard sits ahead of the assignment, so a rejected timestamp leaves the
                    // stored one untouched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'LastUpdateDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private global::System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// Key-guarded flag; flipping false to true on a tracked Modified object throws.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAttachments
        {
            get
            {
                return _isAttachments;
            }
            set
            {
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IsAttachments' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        /// <summary>
        /// False until assigned.
        /// </summary>
        private bool _isAttachments;
    
        /// <summary>
        /// Key-guarded data flag that is separate from the tracker's Deleted state. Setting it true
        /// does not move the tracker to Deleted; like every setter, it only goes through
        /// OnPropertyChanged, which at most sets Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                if (_isDeleted != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IsDeleted' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        /// <summary>
        /// Key-guarded DateTime. A new value is accepted only while tracking is off or the object
        /// is Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ConcurrencyDate
        {
            get
            {
                return _concurrencyDate;
            }
            set
            {
                if (_concurrencyDate != value)
                {
                    // The guard compares the state with Added only; Modified and Deleted both lead
                    // to the exception when tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ConcurrencyDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private global::System.DateTime _concurrencyDate;
    
        /// <summary>
        /// Nullable and recorded, with no guard.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> BuildExecuteTimeInternal
        {
            get
            {
                return _buildExecuteTimeInternal;
            }
            set
            {
                if (_buildExecuteTimeInternal != value)
                {
                    // Records null as the prior value the first time a number is assigned.
                    ChangeTracker.RecordOriginalValue("BuildExecuteTimeInternal", _buildExecuteTimeInternal);
                    _buildExecuteTimeInternal = value;
                    OnPropertyChanged("BuildExecuteTimeInternal");
                }
            }
        }
        private global::System.Nullable<int> _buildExecuteTimeInternal;
    
        /// <summary>
        /// Nullable int with its prior value recorded. There is no range check, so negative values
        /// are stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> EstimatedDuration
        {
            get
            {
                return _estimatedDuration;
            }
            set
            {
                if (_estimatedDuration != value)
                {
                    ChangeTracker.RecordOriginalValue("EstimatedDuration", _estimatedDuration);
                    _estimatedDuration = value;
                    OnPropertyChanged("EstimatedDuration");
                }
            }
        }
        private global::System.Nullable<int> _estimatedDuration;
    
        /// <summary>
        /// Same pattern as EstimatedDuration. The two are independent, and nothing here derives one
        /// from the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ActualDuration
        {
            get
            {
                return _actualDuration;
            }
            set
            {
                if (_actualDuration != value)
                {
                    ChangeTracker.RecordOriginalValue("ActualDuration", _actualDuration);
                    _actualDuration = value;
                    OnPropertyChanged("ActualDuration");
                }
            }
        }
        private global::System.Nullable<int> _actualDuration;
    
        /// <summary>
        /// Key-guarded counter. The object never recomputes it from other values; it stores
        /// whatever is assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountPassed
        {
            get
            {
                return _countPassed;
            }
            set
            {
                if (_countPassed != value)
                {
                    // A tracked Modified object rejects 3 to 4 here; the count stays 3.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CountPassed' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countPassed = value;
                    OnPropertyChanged("CountPassed");
                }
            }
        }
        private int _countPassed;
    
        /// <summary>
        /// Key-guarded counter, stored as assigned with no relation checked against the other
        /// counts.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountFailed
        {
            get
            {
                return _countFailed;
            }
            set
            {
                if (_countFailed != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CountFailed' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countFailed = value;
                    OnPropertyChanged("CountFailed");
                }
            }
        }
        private int _countFailed;
    
        /// <summary>
        /// Key-guarded counter with the same rules as CountPassed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountCaution
        {
            get
            {
                return _countCaution;
            }
            set
            {
                if (_countCaution != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CountCaution' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countCaution = value;
                    OnPropertyChanged("CountCaution");
                }
            }
        }
        private int _countCaution;
    
        /// <summary>
        /// Key-guarded counter; equal assignments return before the guard, as in the other
        /// counters.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountBlocked
        {
            get
            {
                return _countBlocked;
            }
            set
            {
                if (_countBlocked != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CountBlocked' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countBlocked = value;
                    OnPropertyChanged("CountBlocked");
                }
            }
        }
        private int _countBlocked;
    
        /// <summary>
        /// Unlike the counters around it, CountNotRun has no guard: it records the old count and
        /// may change in any state. For example, 3 to 4 on a tracked Modified object records 3 and
        /// leaves the state Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountNotRun
        {
            get
            {
                return _countNotRun;
            }
            set
            {
                if (_countNotRun != value)
                {
                    // Because of this call, CountNotRun is the only counter whose prior value
                    // reaches the tracker.
                    ChangeTracker.RecordOriginalValue("CountNotRun", _countNotRun);
                    _countNotRun = value;
                    OnPropertyChanged("CountNotRun");
                }
            }
        }
        private int _countNotRun;
    
        /// <summary>
        /// Key-guarded, like the counters before CountNotRun.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CountNotApplicable
        {
            get
            {
                return _countNotApplicable;
            }
            set
            {
                if (_countNotApplicable != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'CountNotApplicable' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countNotApplicable = value;
                    OnPropertyChanged("CountNotApplicable");
                }
            }
        }
        private int _countNotApplicable;
    
        /// <summary>
        /// Nullable date with its prior value recorded; null to a date and a date to null are both
        /// changes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ExecutionDate
        {
            get
            {
                return _executionDate;
            }
            set
            {
                if (_executionDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ExecutionDate", _executionDate);
                    _executionDate = value;
                    OnPropertyChanged("ExecutionDate");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _executionDate;
    
        /// <summary>
        /// Recorded text, stored independently of ReleaseId and DisplayReleaseId; no setter keeps
        /// them in step.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseVersionNumber
        {
            get
            {
                return _releaseVersionNumber;
            }
            set
            {
                if (_releaseVersionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("ReleaseVersionNumber", _releaseVersionNumber);
                    _releaseVersionNumber = value;
                    OnPropertyChanged("ReleaseVersionNumber");
                }
            }
        }
        private string _releaseVersionNumber;
    
        /// <summary>
        /// Key-guarded string, whereas the name texts after it record their prior values and stay
        /// editable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                if (_projectName != value)
                {
                    // Setting "A" to "B" on a tracked object whose state is Modified throws here,
                    // and _projectName keeps "A".
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'ProjectName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectName = value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }
        private string _projectName;
    
        /// <summary>
        /// Recorded and editable; it is not linked to TestSetStatusId, which stays key-guarded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TestSetStatusName
        {
            get
            {
                return _testSetStatusName;
            }
            set
            {
                if (_testSetStatusName != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetStatusName", _testSetStatusName);
                    _testSetStatusName = value;
                    OnPropertyChanged("TestSetStatusName");
                }
            }
        }
        private string _testSetStatusName;
    
        /// <summary>
        /// Recorded text that may change in any state, unlike CreatorId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatorName
        {
            get
            {
                return _creatorName;
            }
            set
            {
                if (_creatorName != value)
                {
                    ChangeTracker.RecordOriginalValue("CreatorName", _creatorName);
                    _creatorName = value;
                    OnPropertyChanged("CreatorName");
                }
            }
        }
        private string _creatorName;
    
        /// <summary>
        /// Can be non-null while OwnerId is null, because neither setter checks the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerName
        {
            get
            {
                return _ownerName;
            }
            set
            {
                if (_ownerName != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerName", _ownerName);
                    _ownerName = value;
                    OnPropertyChanged("OwnerName");
                }
            }
        }
        private string _ownerName;
    
        /// <summary>
        /// Key-guarded flag; false until assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProjectActive
        {
            get
            {
                return _isProjectActive;
            }
            set
            {
                if (_isProjectActive != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IsProjectActive' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isProjectActive = value;
                    OnPropertyChanged("IsProjectActive");
                }
            }
        }
        private bool _isProjectActive;
    
        /// <summary>
        /// Recorded text that is independent of AutomationHostId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AutomationHostName
        {
            get
            {
                return _automationHostName;
            }
            set
            {
                if (_automationHostName != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationHostName", _automationHostName);
                    _automationHostName = value;
                    OnPropertyChanged("AutomationHostName");
                }
            }
        }
        private string _automationHostName;
    
        /// <summary>
        /// Recorded text; assigning it leaves TestRunTypeId as it was.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TestRunTypeName
        {
            get
            {
                return _testRunTypeName;
            }
            set
            {
                if (_testRunTypeName != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunTypeName", _testRunTypeName);
                    _testRunTypeName = value;
                    OnPropertyChanged("TestRunTypeName");
                }
            }
        }
        private string _testRunTypeName;
    
        /// <summary>
        /// Recorded text; assigning it leaves RecurrenceId as it was.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RecurrenceName
        {
            get
            {
                return _recurrenceName;
            }
            set
            {
                if (_recurrenceName != value)
                {
                    ChangeTracker.RecordOriginalValue("RecurrenceName", _recurrenceName);
                    _recurrenceName = value;
                    OnPropertyChanged("RecurrenceName");
                }
            }
        }
        private string _recurrenceName;
    
        /// <summary>
        /// Custom_01 through Custom_30 are plain string slots that accept any text, null and the
        /// empty string included. None is key-guarded, so they stay editable whatever the tracker
        /// state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_01
        {
            get
            {
                return _custom_01;
            }
            set
            {
                // The comparison is ordinal and case-sensitive. "abc" to "ABC" is a change that
                // records "abc", while an equal string built elsewhere returns here with no
                // notification.
                if (_custom_01 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
        private string _custom_01;
    
        /// <summary>
        /// Clearing counts as a change: "x" to null passes "x" to RecordOriginalValue, stores null
        /// and raises PropertyChanged with the name Custom_02.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_02
        {
            get
            {
                return _custom_02;
            }
            set
            {
                if (_custom_02 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_02", _custom_02);
                    _custom_02 = value;
                    OnPropertyChanged("Custom_02");
                }
            }
        }
        private string _custom_02;
    
        /// <summary>
        /// The empty string and null differ, so null to "" records null. Assigning "" again
        /// afterwards is equal and returns early.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_03
        {
            get
            {
                return _custom_03;
            }
            set
            {
                if (_custom_03 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_03", _custom_03);
                    _custom_03 = value;
                    OnPropertyChanged("Custom_03");
                }
            }
        }
        private string _custom_03;
    
        /// <summary>
        /// Trailing spaces matter: "v1" and "v1 " compare unequal, so trimming or padding the text
        /// through this setter is recorded as a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_04
        {
            get
            {
                return _custom_04;
            }
            set
            {
                if (_custom_04 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_04", _custom_04);
                    _custom_04 = value;
                    OnPropertyChanged("Custom_04");
                }
            }
        }
        private string _custom_04;
    
        /// <summary>
        /// On an object in the Added state, the change is stored and notified, but
        /// OnPropertyChanged leaves the state as Added rather than switching it to Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_05
        {
            get
            {
                return _custom_05;
            }
            set
            {
                if (_custom_05 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_05", _custom_05);
                    _custom_05 = value;
                    OnPropertyChanged("Custom_05");
                }
            }
        }
        private string _custom_05;
    
        /// <summary>
        /// On an object already Deleted, the new text is still stored, recorded and notified, and
        /// the state stays Deleted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_06
        {
            get
            {
                return _custom_06;
            }
            set
            {
                if (_custom_06 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_06", _custom_06);
                    _custom_06 = value;
                    OnPropertyChanged("Custom_06");
                }
            }
        }
        private string _custom_06;
    
        /// <summary>
        /// Starting from null, three edits "a", "b", "c" call RecordOriginalValue three times, with
        /// null, "a" and "b". Which of those the tracker keeps is decided inside
        /// ObjectChangeTracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_07
        {
            get
            {
                return _custom_07;
            }
            set
            {
                if (_custom_07 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_07", _custom_07);
                    _custom_07 = value;
                    OnPropertyChanged("Custom_07");
                }
            }
        }
        private string _custom_07;
    
        /// <summary>
        /// Restoring earlier text does not restore the state. "a" to "b" and back to "a" makes two
        /// recorded changes, and nothing here moves the object out of Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_08
        {
            get
            {
                return _custom_08;
            }
            set
            {
                if (_custom_08 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_08", _custom_08);
                    _custom_08 = value;
                    OnPropertyChanged("Custom_08");
                }
            }
        }
        private string _custom_08;
    
        /// <summary>
        /// The first setter call on a fresh instance reads ChangeTracker. That read creates the
        /// tracker and subscribes HandleObjectStateChanging before the prior value is recorded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_09
        {
            get
            {
                return _custom_09;
            }
            set
            {
                if (_custom_09 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_09", _custom_09);
                    _custom_09 = value;
                    OnPropertyChanged("Custom_09");
                }
            }
        }
        private string _custom_09;
    
        /// <summary>
        /// PropertyChanged handlers run synchronously inside this setter after the field and the
        /// state are updated. An exception thrown by a handler therefore leaves the new value
        /// already stored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_10
        {
            get
            {
                return _custom_10;
            }
            set
            {
                if (_custom_10 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_10", _custom_10);
                    _custom_10 = value;
                    OnPropertyChanged("Custom_10");
                }
            }
        }
        private string _custom_10;
    
        /// <summary>
        /// A handler that assigns the same text back to Custom_11 returns at the comparison. One
        /// that assigns different text nests a second record-and-notify pass inside the first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_11
        {
            get
            {
                return _custom_11;
            }
            set
            {
                if (_custom_11 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_11", _custom_11);
                    _custom_11 = value;
                    OnPropertyChanged("Custom_11");
                }
            }
        }
        private string _custom_11;
    
        /// <summary>
        /// No length, format or trimming rule is applied; whatever string arrives is stored as
        /// given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_12
        {
            get
            {
                return _custom_12;
            }
            set
            {
                if (_custom_12 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_12", _custom_12);
                    _custom_12 = value;
                    OnPropertyChanged("Custom_12");
                }
            }
        }
        private string _custom_12;
    
        /// <summary>
        /// The serialized member name is the property name, since the DataMember attribute gives no
        /// Name; renaming the property changes the name on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_13
        {
            get
            {
                return _custom_13;
            }
            set
            {
                if (_custom_13 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_13", _custom_13);
                    _custom_13 = value;
                    OnPropertyChanged("Custom_13");
                }
            }
        }
        private string _custom_13;
    
        /// <summary>
        /// EmitDefaultValue keeps its default of true, so a null Custom_14 is still written to
        /// serialized output as a nil element rather than left out.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_14
        {
            get
            {
                return _custom_14;
            }
            set
            {
                if (_custom_14 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_14", _custom_14);
                    _custom_14 = value;
                    OnPropertyChanged("Custom_14");
                }
            }
        }
        private string _custom_14;
    
        /// <summary>
        /// Composed and decomposed forms of the same accented letter are different char sequences,
        /// so the ordinal comparison treats a switch between them as a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_15
        {
            get
            {
                return _custom_15;
            }
            set
            {
                if (_custom_15 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_15", _custom_15);
                    _custom_15 = value;
                    OnPropertyChanged("Custom_15");
                }
            }
        }
        private string _custom_15;
    
        /// <summary>
        /// The literal passed to RecordOriginalValue and the one passed to OnPropertyChanged must
        /// both match the property name. A typo in either would file the prior value, or the
        /// notification, under another member.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_16
        {
            get
            {
                return _custom_16;
            }
            set
            {
                if (_custom_16 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_16", _custom_16);
                    _custom_16 = value;
                    OnPropertyChanged("Custom_16");
                }
            }
        }
        private string _custom_16;
    
        /// <summary>
        /// Setting it while ChangeTrackingEnabled is false still reaches RecordOriginalValue and
        /// still moves a non-Added, non-Deleted state to Modified, because neither step here checks
        /// that flag.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_17
        {
            get
            {
                return _custom_17;
            }
            set
            {
                if (_custom_17 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_17", _custom_17);
                    _custom_17 = value;
                    OnPropertyChanged("Custom_17");
                }
            }
        }
        private string _custom_17;
    
        /// <summary>
        /// Trace on a tracked Modified object, "old" to "new": the tracker receives "old", the
        /// field holds "new", the state remains Modified and subscribers are told that Custom_18
        /// changed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_18
        {
            get
            {
                return _custom_18;
            }
            set
            {
                if (_custom_18 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_18", _custom_18);
                    _custom_18 = value;
                    OnPropertyChanged("Custom_18");
                }
            }
        }
        private string _custom_18;
    
        /// <summary>
        /// Subscribers that read ChangeTracker.State in their handler already see the updated
        /// state, because OnPropertyChanged sets it before raising the event.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_19
        {
            get
            {
                return _custom_19;
            }
            set
            {
                if (_custom_19 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_19", _custom_19);
                    _custom_19 = value;
                    OnPropertyChanged("Custom_19");
                }
            }
        }
        private string _custom_19;
    
        /// <summary>
        /// Assigning null to a field that is already null is equal under string comparison and
        /// returns early, so clearing an unset slot raises nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_20
        {
            get
            {
                return _custom_20;
            }
            set
            {
                if (_custom_20 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_20", _custom_20);
                    _custom_20 = value;
                    OnPropertyChanged("Custom_20");
                }
            }
        }
        private string _custom_20;
    
        /// <summary>
        /// Only this field changes; no other Custom_ slot or named field is read or written by this
        /// setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_21
        {
            get
            {
                return _custom_21;
            }
            set
            {
                if (_custom_21 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_21", _custom_21);
                    _custom_21 = value;
                    OnPropertyChanged("Custom_21");
                }
            }
        }
        private string _custom_21;
    
        /// <summary>
        /// Strings are immutable, so keeping the assigned reference is enough; nothing a caller
        /// does later can alter the text held here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_22
        {
            get
            {
                return _custom_22;
            }
            set
            {
                if (_custom_22 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_22", _custom_22);
                    _custom_22 = value;
                    OnPropertyChanged("Custom_22");
                }
            }
        }
        private string _custom_22;
    
        /// <summary>
        /// Whitespace-only text such as "  " is neither null nor empty to this comparison, so
        /// replacing "" with "  " is a recorded change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_23
        {
            get
            {
                return _custom_23;
            }
            set
            {
                if (_custom_23 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_23", _custom_23);
                    _custom_23 = value;
                    OnPropertyChanged("Custom_23");
                }
            }
        }
        private string _custom_23;
    
        /// <summary>
        /// Digits are compared as text, not as numbers: "007" to "7" is a change, even though both
        /// read as seven.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_24
        {
            get
            {
                return _custom_24;
            }
            set
            {
                if (_custom_24 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_24", _custom_24);
                    _custom_24 = value;
                    OnPropertyChanged("Custom_24");
                }
            }
        }
        private string _custom_24;
    
        /// <summary>
        /// Line endings count as characters, so switching "a\r\nb" to "a\nb" is recorded and
        /// notified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_25
        {
            get
            {
                return _custom_25;
            }
            set
            {
                if (_custom_25 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_25", _custom_25);
                    _custom_25 = value;
                    OnPropertyChanged("Custom_25");
                }
            }
        }
        private string _custom_25;
    
        /// <summary>
        /// During deserialization this setter runs its normal logic, since it does not consult
        /// IsDeserializing. An incoming non-null value is compared with null and recorded like any
        /// edit.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_26
        {
            get
            {
                return _custom_26;
            }
            set
            {
                if (_custom_26 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_26", _custom_26);
                    _custom_26 = value;
                    OnPropertyChanged("Custom_26");
                }
            }
        }
        private string _custom_26;
    
        /// <summary>
        /// Nothing in this class gives the slot a label or a type; here it is opaque text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_27
        {
            get
            {
                return _custom_27;
            }
            set
            {
                if (_custom_27 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_27", _custom_27);
                    _custom_27 = value;
                    OnPropertyChanged("Custom_27");
                }
            }
        }
        private string _custom_27;
    
        /// <summary>
        /// A case-only edit, "Yes" to "yes", is a real change here, recorded and notified, because
        /// no culture or case folding is applied.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_28
        {
            get
            {
                return _custom_28;
            }
            set
            {
                if (_custom_28 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_28", _custom_28);
                    _custom_28 = value;
                    OnPropertyChanged("Custom_28");
                }
            }
        }
        private string _custom_28;
    
        /// <summary>
        /// Setting the value from a background thread raises PropertyChanged on that same thread;
        /// this class does no marshalling to another thread.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_29
        {
            get
            {
                return _custom_29;
            }
            set
            {
                if (_custom_29 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_29", _custom_29);
                    _custom_29 = value;
                    OnPropertyChanged("Custom_29");
                }
            }
        }
        private string _custom_29;
    
        /// <summary>
        /// Declaration order does not set the data contract order. Members without an Order value
        /// are serialized alphabetically by name, after the base type's members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_30
        {
            get
            {
                return _custom_30;
            }
            set
            {
                if (_custom_30 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_30", _custom_30);
                    _custom_30 = value;
                    OnPropertyChanged("Custom_30");
                }
            }
        }
        private string _custom_30;
    
        /// <summary>
        /// Nullable and recorded, held separately from ReleaseId. Nothing here keeps the two equal,
        /// so either may be set without the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DisplayReleaseId
        {
            get
            {
                return _displayReleaseId;
            }
            set
            {
                // Null to 4 is a change that records null; 4 to 4 returns at once.
                if (_displayReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("DisplayReleaseId", _displayReleaseId);
                    _displayReleaseId = value;
                    OnPropertyChanged("DisplayReleaseId");
                }
            }
        }
        private global::System.Nullable<int> _displayReleaseId;
    
        /// <summary>
        /// Recorded text; unlike ProjectName, it is not key-guarded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TestConfigurationSetName
        {
            get
            {
                return _testConfigurationSetName;
            }
            set
            {
                if (_testConfigurationSetName != value)
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationSetName", _testConfigurationSetName);
                    _testConfigurationSetName = value;
                    OnPropertyChanged("TestConfigurationSetName");
                }
            }
        }
        private string _testConfigurationSetName;
    
        /// <summary>
        /// Custom_31 through Custom_99 follow the same record-and-notify pattern as the first
        /// block, again with no guard.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_31
        {
            get
            {
                return _custom_31;
            }
            set
            {
                if (_custom_31 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_31", _custom_31);
                    _custom_31 = value;
                    OnPropertyChanged("Custom_31");
                }
            }
        }
        private string _custom_31;
    
        /// <summary>
        /// The word "null" as text is not null: assigning the four-character string "null" to an
        /// unset slot is a change that records null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_32
        {
            get
            {
                return _custom_32;
            }
            set
            {
                if (_custom_32 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_32", _custom_32);
                    _custom_32 = value;
                    OnPropertyChanged("Custom_32");
                }
            }
        }
        private string _custom_32;
    
        /// <summary>
        /// Two quick assignments of the same text notify once, because the second finds the field
        /// equal and returns.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_33
        {
            get
            {
                return _custom_33;
            }
            set
            {
                if (_custom_33 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_33", _custom_33);
                    _custom_33 = value;
                    OnPropertyChanged("Custom_33");
                }
            }
        }
        private string _custom_33;
    
        /// <summary>
        /// The setter throws nothing of its own. Only a failure inside RecordOriginalValue, the
        /// state update or a subscriber can interrupt it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_34
        {
            get
            {
                return _custom_34;
            }
            set
            {
                // If this call throws, the assignment and notification below never run, and the
                // old text stays in place.
                if (_custom_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_34", _custom_34);
                    _custom_34 = value;
                    OnPropertyChanged("Custom_34");
                }
            }
        }
        private string _custom_34;
    
        /// <summary>
        /// Because OnPropertyChanged is virtual, a derived class can change what happens after this
        /// field is stored, including whether the state moves to Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_35
        {
            get
            {
                return _custom_35;
            }
            set
            {
                if (_custom_35 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_35", _custom_35);
                    _custom_35 = value;
                    OnPropertyChanged("Custom_35");
                }
            }
        }
        private string _custom_35;
    
        /// <summary>
        /// Text with different content but the same length is still a change; only full ordinal
        /// equality short-circuits.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_36
        {
            get
            {
                return _custom_36;
            }
            set
            {
                if (_custom_36 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_36", _custom_36);
                    _custom_36 = value;
                    OnPropertyChanged("Custom_36");
                }
            }
        }
        private string _custom_36;
    
        /// <summary>
        /// Trace on an Added object: null to "draft" records null, stores "draft" and raises the
        /// event, with the state left at Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_37
        {
            get
            {
                return _custom_37;
            }
            set
            {
                if (_custom_37 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_37", _custom_37);
                    _custom_37 = value;
                    OnPropertyChanged("Custom_37");
                }
            }
        }
        private string _custom_37;
    
        /// <summary>
        /// With a subscriber attached through INotifyPropertyChanged, "p" to "q" raises one event
        /// whose PropertyName is Custom_38 and whose sender is this instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_38
        {
            get
            {
                return _custom_38;
            }
            set
            {
                if (_custom_38 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_38", _custom_38);
                    _custom_38 = value;
                    OnPropertyChanged("Custom_38");
                }
            }
        }
        private string _custom_38;
    
        /// <summary>
        /// With no subscriber, the event step is skipped by the null check, and the value and state
        /// changes still happen.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_39
        {
            get
            {
                return _custom_39;
            }
            set
            {
                if (_custom_39 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_39", _custom_39);
                    _custom_39 = value;
                    OnPropertyChanged("Custom_39");
                }
            }
        }
        private string _custom_39;
    
        /// <summary>
        /// Listeners attached through INotifyPropertyChanged hear about this slot only when the
        /// text actually differs, because equal assignments raise nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_40
        {
            get
            {
                return _custom_40;
            }
            set
            {
                if (_custom_40 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_40", _custom_40);
                    _custom_40 = value;
                    OnPropertyChanged("Custom_40");
                }
            }
        }
        private string _custom_40;
    
        /// <summary>
        /// Reading the getter has no side effects; unlike the setter, it does not touch
        /// ChangeTracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_41
        {
            get
            {
                return _custom_41;
            }
            set
            {
                if (_custom_41 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_41", _custom_41);
                    _custom_41 = value;
                    OnPropertyChanged("Custom_41");
                }
            }
        }
        private string _custom_41;
    
        /// <summary>
        /// "a" to "b" on a tracked object whose state is Deleted stores "b" and notifies.
        /// HandleObjectStateChanging is not reached, because no move to Deleted happens here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_42
        {
            get
            {
                return _custom_42;
            }
            set
            {
                if (_custom_42 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_42", _custom_42);
                    _custom_42 = value;
                    OnPropertyChanged("Custom_42");
                }
            }
        }
        private string _custom_42;
    
        /// <summary>
        /// After the setter returns normally, the field equals the assigned value; this holds for
        /// every slot in this block.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_43
        {
            get
            {
                return _custom_43;
            }
            set
            {
                if (_custom_43 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_43", _custom_43);
                    _custom_43 = value;
                    OnPropertyChanged("Custom_43");
                }
            }
        }
        private string _custom_43;
    
        /// <summary>
        /// Characters outside the basic plane are stored as two chars each, and the ordinal
        /// comparison checks both, so any edit to them counts as a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_44
        {
            get
            {
                return _custom_44;
            }
            set
            {
                if (_custom_44 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_44", _custom_44);
                    _custom_44 = value;
                    OnPropertyChanged("Custom_44");
                }
            }
        }
        private string _custom_44;
    
        /// <summary>
        /// Clearing many slots one after another issues one RecordOriginalValue call and one
        /// notification for each slot that held text; slots already null are skipped.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_45
        {
            get
            {
                return _custom_45;
            }
            set
            {
                if (_custom_45 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_45", _custom_45);
                    _custom_45 = value;
                    OnPropertyChanged("Custom_45");
                }
            }
        }
        private string _custom_45;
    
        /// <summary>
        /// Reading ChangeTracker inside the setter guarantees that a tracker exists, because the
        /// getter creates one on demand, so RecordOriginalValue always has an instance to run on.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_46
        {
            get
            {
                return _custom_46;
            }
            set
            {
                if (_custom_46 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_46", _custom_46);
                    _custom_46 = value;
                    OnPropertyChanged("Custom_46");
                }
            }
        }
        private string _custom_46;
    
        /// <summary>
        /// Text that differs only by a zero-width or non-breaking space is a change, since those
        /// are ordinary chars to the ordinal comparison.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_47
        {
            get
            {
                return _custom_47;
            }
            set
            {
                if (_custom_47 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_47", _custom_47);
                    _custom_47 = value;
                    OnPropertyChanged("Custom_47");
                }
            }
        }
        private string _custom_47;
    
        /// <summary>
        /// The steps run in the order compare, record, assign, notify. Moving the notification
        /// above the assignment would let subscribers read the old text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_48
        {
            get
            {
                return _custom_48;
            }
            set
            {
                if (_custom_48 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_48", _custom_48);
                    _custom_48 = value;
                    OnPropertyChanged("Custom_48");
                }
            }
        }
        private string _custom_48;
    
        /// <summary>
        /// A value set before tracking is switched on still goes through RecordOriginalValue; what
        /// the tracker does with it then is up to ObjectChangeTracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_49
        {
            get
            {
                return _custom_49;
            }
            set
            {
                if (_custom_49 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_49", _custom_49);
                    _custom_49 = value;
                    OnPropertyChanged("Custom_49");
                }
            }
        }
        private string _custom_49;
    
        /// <summary>
        /// Two instances hold their Custom_50 text independently; each setter writes only to its
        /// own object's field and tracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_50
        {
            get
            {
                return _custom_50;
            }
            set
            {
                if (_custom_50 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_50", _custom_50);
                    _custom_50 = value;
                    OnPropertyChanged("Custom_50");
                }
            }
        }
        private string _custom_50;
    
        /// <summary>
        /// A subscriber removed through the interface before the change is not called; removal
        /// takes effect from the next notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_51
        {
            get
            {
                return _custom_51;
            }
            set
            {
                if (_custom_51 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_51", _custom_51);
                    _custom_51 = value;
                    OnPropertyChanged("Custom_51");
                }
            }
        }
        private string _custom_51;
    
        /// <summary>
        /// Trace with tracking disabled and state Modified: "x" to "y" records "x", keeps the state
        /// Modified and notifies, just as with tracking on, because only the key-guarded setters
        /// read ChangeTrackingEnabled.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_52
        {
            get
            {
                return _custom_52;
            }
            set
            {
                if (_custom_52 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_52", _custom_52);
                    _custom_52 = value;
                    OnPropertyChanged("Custom_52");
                }
            }
        }
        private string _custom_52;
    
        /// <summary>
        /// Culture plays no part: the dotted and dotless forms of i compare as different chars
        /// regardless of the current culture.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_53
        {
            get
            {
                return _custom_53;
            }
            set
            {
                if (_custom_53 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_53", _custom_53);
                    _custom_53 = value;
                    OnPropertyChanged("Custom_53");
                }
            }
        }
        private string _custom_53;
    
        /// <summary>
        /// Replacing the ChangeTracker instance between two edits sends the second
        /// RecordOriginalValue to the new tracker; the first tracker keeps whatever it had already
        /// received.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_54
        {
            get
            {
                return _custom_54;
            }
            set
            {
                if (_custom_54 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_54", _custom_54);
                    _custom_54 = value;
                    OnPropertyChanged("Custom_54");
                }
            }
        }
        private string _custom_54;
    
        /// <summary>
        /// An edit made while the object is Added leaves the state at Added, so the state alone
        /// cannot tell an edited Added object from an unedited one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_55
        {
            get
            {
                return _custom_55;
            }
            set
            {
                if (_custom_55 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_55", _custom_55);
                    _custom_55 = value;
                    OnPropertyChanged("Custom_55");
                }
            }
        }
        private string _custom_55;
    
        /// <summary>
        /// Repeating an identical assignment in a loop costs only a string comparison after the
        /// first pass, since later passes return at the equality check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_56
        {
            get
            {
                return _custom_56;
            }
            set
            {
                if (_custom_56 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_56", _custom_56);
                    _custom_56 = value;
                    OnPropertyChanged("Custom_56");
                }
            }
        }
        private string _custom_56;
    
        /// <summary>
        /// The getter returns the stored reference as it is; a slot never set returns null, not "".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_57
        {
            get
            {
                return _custom_57;
            }
            set
            {
                if (_custom_57 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_57", _custom_57);
                    _custom_57 = value;
                    OnPropertyChanged("Custom_57");
                }
            }
        }
        private string _custom_57;
    
        /// <summary>
        /// Setting "A", then "B", then "A" again notifies three times; subscribers that count
        /// events see every transition, not the net effect.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_58
        {
            get
            {
                return _custom_58;
            }
            set
            {
                if (_custom_58 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_58", _custom_58);
                    _custom_58 = value;
                    OnPropertyChanged("Custom_58");
                }
            }
        }
        private string _custom_58;
    
        /// <summary>
        /// There is no batching: each slot edit updates the state and notifies at once, so updating
        /// ten slots raises ten events.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_59
        {
            get
            {
                return _custom_59;
            }
            set
            {
                if (_custom_59 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_59", _custom_59);
                    _custom_59 = value;
                    OnPropertyChanged("Custom_59");
                }
            }
        }
        private string _custom_59;
    
        /// <summary>
        /// When Custom_60 is absent from deserialized input, the serializer does not call this
        /// setter, and the field stays null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_60
        {
            get
            {
                return _custom_60;
            }
            set
            {
                if (_custom_60 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_60", _custom_60);
                    _custom_60 = value;
                    OnPropertyChanged("Custom_60");
                }
            }
        }
        private string _custom_60;
    
        /// <summary>
        /// When Custom_61 is present in deserialized input, the serializer calls this setter. A
        /// non-null incoming value then records null as its prior value and goes through
        /// OnPropertyChanged before OnDeserializedMethod runs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_61
        {
            get
            {
                return _custom_61;
            }
            set
            {
                if (_custom_61 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_61", _custom_61);
                    _custom_61 = value;
                    OnPropertyChanged("Custom_61");
                }
            }
        }
        private string _custom_61;
    
        /// <summary>
        /// The comparison runs before any tracker call, so an equal assignment on a fresh instance
        /// does not even create the tracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_62
        {
            get
            {
                return _custom_62;
            }
            set
            {
                if (_custom_62 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_62", _custom_62);
                    _custom_62 = value;
                    OnPropertyChanged("Custom_62");
                }
            }
        }
        private string _custom_62;
    
        /// <summary>
        /// On a Modified object, "" to null is a change: the tracker receives "" and the field
        /// becomes null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_63
        {
            get
            {
                return _custom_63;
            }
            set
            {
                if (_custom_63 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_63", _custom_63);
                    _custom_63 = value;
                    OnPropertyChanged("Custom_63");
                }
            }
        }
        private string _custom_63;
    
        /// <summary>
        /// No separate event reports the tracker's state; subscribers learn of an edit only through
        /// the property name Custom_64.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_64
        {
            get
            {
                return _custom_64;
            }
            set
            {
                if (_custom_64 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_64", _custom_64);
                    _custom_64 = value;
                    OnPropertyChanged("Custom_64");
                }
            }
        }
        private string _custom_64;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_65
        {
            get
            {
                return _custom_65;
            }
            set
            {
                if (_custom_65 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_65", _custom_65);
                    _custom_65 = value;
                    OnPropertyChanged("Custom_65");
                }
            }
        }
        private string _custom_65;
    
        /// <summary>
        /// Length is unchecked, so a very long string is stored and notified like a short one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_66
        {
            get
            {
                return _custom_66;
            }
            set
            {
                if (_custom_66 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_66", _custom_66);
                    _custom_66 = value;
                    OnPropertyChanged("Custom_66");
                }
            }
        }
        private string _custom_66;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_67
        {
            get
            {
                return _custom_67;
            }
            set
            {
                if (_custom_67 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_67", _custom_67);
                    _custom_67 = value;
                    OnPropertyChanged("Custom_67");
                }
            }
        }
        private string _custom_67;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_68
        {
            get
            {
                return _custom_68;
            }
            set
            {
                if (_custom_68 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_68", _custom_68);
                    _custom_68 = value;
                    OnPropertyChanged("Custom_68");
                }
            }
        }
        private string _custom_68;
    
        /// <summary>
        /// A handler that reads another slot sees that slot's current value; slots are independent
        /// and are never updated together.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_69
        {
            get
            {
                return _custom_69;
            }
            set
            {
                if (_custom_69 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_69", _custom_69);
                    _custom_69 = value;
                    OnPropertyChanged("Custom_69");
                }
            }
        }
        private string _custom_69;
    
        /// <summary>
        /// Trace on an Added object with no subscribers: null to "r" records null and stores "r",
        /// the state stays Added, and no event is raised.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_70
        {
            get
            {
                return _custom_70;
            }
            set
            {
                if (_custom_70 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_70", _custom_70);
                    _custom_70 = value;
                    OnPropertyChanged("Custom_70");
                }
            }
        }
        private string _custom_70;
    
        /// <summary>
        /// Setting the property through PropertyInfo.SetValue runs this same setter, so comparison,
        /// recording and notification all apply. Writing the field directly would skip them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_71
        {
            get
            {
                return _custom_71;
            }
            set
            {
                if (_custom_71 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_71", _custom_71);
                    _custom_71 = value;
                    OnPropertyChanged("Custom_71");
                }
            }
        }
        private string _custom_71;
    
        /// <summary>
        /// A fresh PropertyChangedEventArgs is built for each notification; it carries only the
        /// name Custom_72, not the old or new text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_72
        {
            get
            {
                return _custom_72;
            }
            set
            {
                if (_custom_72 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_72", _custom_72);
                    _custom_72 = value;
                    OnPropertyChanged("Custom_72");
                }
            }
        }
        private string _custom_72;
    
        /// <summary>
        /// PropertyChangedEventArgs carries no prior value, so only RecordOriginalValue sees the
        /// text being replaced.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_73
        {
            get
            {
                return _custom_73;
            }
            set
            {
                if (_custom_73 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_73", _custom_73);
                    _custom_73 = value;
                    OnPropertyChanged("Custom_73");
                }
            }
        }
        private string _custom_73;
    
        /// <summary>
        /// Empty to empty and null to null both return early; only a move between distinct strings,
        /// or between null and text, goes on.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_74
        {
            get
            {
                return _custom_74;
            }
            set
            {
                if (_custom_74 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_74", _custom_74);
                    _custom_74 = value;
                    OnPropertyChanged("Custom_74");
                }
            }
        }
        private string _custom_74;
    
        /// <summary>
        /// The property is not virtual, so a derived class cannot alter the comparison or the
        /// recording for this slot, only what OnPropertyChanged does afterwards.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_75
        {
            get
            {
                return _custom_75;
            }
            set
            {
                if (_custom_75 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_75", _custom_75);
                    _custom_75 = value;
                    OnPropertyChanged("Custom_75");
                }
            }
        }
        private string _custom_75;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_76
        {
            get
            {
                return _custom_76;
            }
            set
            {
                if (_custom_76 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_76", _custom_76);
                    _custom_76 = value;
                    OnPropertyChanged("Custom_76");
                }
            }
        }
        private string _custom_76;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_77
        {
            get
            {
                return _custom_77;
            }
            set
            {
                if (_custom_77 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_77", _custom_77);
                    _custom_77 = value;
                    OnPropertyChanged("Custom_77");
                }
            }
        }
        private string _custom_77;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_78
        {
            get
            {
                return _custom_78;
            }
            set
            {
                if (_custom_78 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_78", _custom_78);
                    _custom_78 = value;
                    OnPropertyChanged("Custom_78");
                }
            }
        }
        private string _custom_78;
    
        /// <summary>
        /// Assigning a value that was read back from the getter is equal by reference and by
        /// content, so it returns without recording.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_79
        {
            get
            {
                return _custom_79;
            }
            set
            {
                if (_custom_79 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_79", _custom_79);
                    _custom_79 = value;
                    OnPropertyChanged("Custom_79");
                }
            }
        }
        private string _custom_79;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_80
        {
            get
            {
                return _custom_80;
            }
            set
            {
                if (_custom_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_80", _custom_80);
                    _custom_80 = value;
                    OnPropertyChanged("Custom_80");
                }
            }
        }
        private string _custom_80;
    
        /// <summary>
        /// Recorded with the literal name Custom_81; the tracker has no other link between that
        /// name and this field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_81
        {
            get
            {
                return _custom_81;
            }
            set
            {
                if (_custom_81 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_81", _custom_81);
                    _custom_81 = value;
                    OnPropertyChanged("Custom_81");
                }
            }
        }
        private string _custom_81;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_82
        {
            get
            {
                return _custom_82;
            }
            set
            {
                if (_custom_82 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_82", _custom_82);
                    _custom_82 = value;
                    OnPropertyChanged("Custom_82");
                }
            }
        }
        private string _custom_82;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_83
        {
            get
            {
                return _custom_83;
            }
            set
            {
                if (_custom_83 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_83", _custom_83);
                    _custom_83 = value;
                    OnPropertyChanged("Custom_83");
                }
            }
        }
        private string _custom_83;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_84
        {
            get
            {
                return _custom_84;
            }
            set
            {
                if (_custom_84 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_84", _custom_84);
                    _custom_84 = value;
                    OnPropertyChanged("Custom_84");
                }
            }
        }
        private string _custom_84;
    
        /// <summary>
        /// Trace on a tracked object in state Modified: null to "z" records null, stores "z" and
        /// keeps Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_85
        {
            get
            {
                return _custom_85;
            }
            set
            {
                if (_custom_85 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_85", _custom_85);
                    _custom_85 = value;
                    OnPropertyChanged("Custom_85");
                }
            }
        }
        private string _custom_85;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_86
        {
            get
            {
                return _custom_86;
            }
            set
            {
                if (_custom_86 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_86", _custom_86);
                    _custom_86 = value;
                    OnPropertyChanged("Custom_86");
                }
            }
        }
        private string _custom_86;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_87
        {
            get
            {
                return _custom_87;
            }
            set
            {
                if (_custom_87 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_87", _custom_87);
                    _custom_87 = value;
                    OnPropertyChanged("Custom_87");
                }
            }
        }
        private string _custom_87;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_88
        {
            get
            {
                return _custom_88;
            }
            set
            {
                if (_custom_88 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_88", _custom_88);
                    _custom_88 = value;
                    OnPropertyChanged("Custom_88");
                }
            }
        }
        private string _custom_88;
    
        /// <summary>
        /// Concatenating onto the current value, such as "a" plus "b", yields new text "ab" that
        /// differs from "a", so it is recorded and notified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_89
        {
            get
            {
                return _custom_89;
            }
            set
            {
                if (_custom_89 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_89", _custom_89);
                    _custom_89 = value;
                    OnPropertyChanged("Custom_89");
                }
            }
        }
        private string _custom_89;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_90
        {
            get
            {
                return _custom_90;
            }
            set
            {
                if (_custom_90 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_90", _custom_90);
                    _custom_90 = value;
                    OnPropertyChanged("Custom_90");
                }
            }
        }
        private string _custom_90;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_91
        {
            get
            {
                return _custom_91;
            }
            set
            {
                if (_custom_91 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_91", _custom_91);
                    _custom_91 = value;
                    OnPropertyChanged("Custom_91");
                }
            }
        }
        private string _custom_91;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_92
        {
            get
            {
                return _custom_92;
            }
            set
            {
                if (_custom_92 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_92", _custom_92);
                    _custom_92 = value;
                    OnPropertyChanged("Custom_92");
                }
            }
        }
        private string _custom_92;
    
        /// <summary>
        /// Assigning "" over text clears it but keeps it non-null; a later null assignment is then
        /// a second, separate change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_93
        {
            get
            {
                return _custom_93;
            }
            set
            {
                if (_custom_93 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_93", _custom_93);
                    _custom_93 = value;
                    OnPropertyChanged("Custom_93");
                }
            }
        }
        private string _custom_93;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_94
        {
            get
            {
                return _custom_94;
            }
            set
            {
                if (_custom_94 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_94", _custom_94);
                    _custom_94 = value;
                    OnPropertyChanged("Custom_94");
                }
            }
        }
        private string _custom_94;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_95
        {
            get
            {
                return _custom_95;
            }
            set
            {
                if (_custom_95 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_95", _custom_95);
                    _custom_95 = value;
                    OnPropertyChanged("Custom_95");
                }
            }
        }
        private string _custom_95;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_96
        {
            get
            {
                return _custom_96;
            }
            set
            {
                if (_custom_96 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_96", _custom_96);
                    _custom_96 = value;
                    OnPropertyChanged("Custom_96");
                }
            }
        }
        private string _custom_96;
    
        /// <summary>
        /// The notification uses the same name as the property, so a binding on Custom_97
        /// refreshes, and bindings on other slots do not.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_97
        {
            get
            {
                return _custom_97;
            }
            set
            {
                if (_custom_97 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_97", _custom_97);
                    _custom_97 = value;
                    OnPropertyChanged("Custom_97");
                }
            }
        }
        private string _custom_97;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_98
        {
            get
            {
                return _custom_98;
            }
            set
            {
                if (_custom_98 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_98", _custom_98);
                    _custom_98 = value;
                    OnPropertyChanged("Custom_98");
                }
            }
        }
        private string _custom_98;
    
        /// <summary>
        /// The last slot: Custom_99 behaves like every other Custom_ property, and no code here
        /// treats the final slot differently.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_99
        {
            get
            {
                return _custom_99;
            }
            set
            {
                if (_custom_99 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_99", _custom_99);
                    _custom_99 = value;
                    OnPropertyChanged("Custom_99");
                }
            }
        }
        private string _custom_99;

        #endregion
        #region Change Tracking
    
        /// <summary>
        /// Called by every property setter after the field is stored. It updates the tracker state
        /// first and notifies second, so handlers observe the new state: Added stays Added, Deleted
        /// stays Deleted, and any other state becomes Modified. An override that skips the base
        /// call would leave the state unchanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // ChangeTrackingEnabled is not checked here, so even an untracked object is marked
            // Modified by any edit unless it is Added or Deleted.
            if (ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Added && ChangeTracker.State != global::Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                // Assigning Modified when the state is already Modified sets the same state again.
                // HandleObjectStateChanging ignores any new state other than Deleted, so this step
                // never clears navigation properties.
                ChangeTracker.State = global::Branonor.ElsaLix.DataModel.ObjectState.Modified;
            }
            // Skips the notification when nobody has subscribed through the interface.
            if (_propertyChanged != null)
            {
                // Handlers run synchronously on the caller's thread, with this instance as the
                // sender.
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the same notification as OnPropertyChanged but leaves ChangeTracker.State alone,
        /// so a call through it notifies without marking the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference; add and remove forward straight to the private _propertyChanged delegate.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                // Adding the same handler twice makes it run twice per change; each remove takes
                // away one registration.
                _propertyChanged += value;
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged and raises no
                // error.
                _propertyChanged -= value;
            }
        }
        /// <summary>
        /// Private backing delegate, null when there are no subscribers, which is why both raisers
        /// test it first. It carries no data member attribute, so subscriptions are not serialized.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Serialized with the entity, so a deserialized copy carries its tracking information; the
        /// getter never returns null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Branonor.ElsaLix.DataModel.ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read from a setter, from OnPropertyChanged or from
                // OnDeserializedMethod builds a tracker, so callers never have to set one up.
                if (_changeTracker == null)
                {
                    _changeTracker = new global::Branonor.ElsaLix.DataModel.ObjectChangeTracker();
                    // Subscribing straight away means that a later move to Deleted reaches
                    // ClearNavigationProperties, even for a tracker created on demand.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set 
            {
                // Detaches from the outgoing tracker first, so a replaced tracker no longer calls
                // back into this object when its state changes.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted; the next read of ChangeTracker then creates a fresh tracker.
                _changeTracker = value;
                // Hooks the incoming tracker, including one the serializer assigns while reading
                // the ChangeTracker member.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Carries no data member attribute itself; serialization goes through the ChangeTracker
        /// property and its setter.
        /// </summary>
        private global::Branonor.ElsaLix.DataModel.ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// Attached to the tracker's ObjectStateChanging event, it runs whenever that tracker
        /// signals a state change, whoever set the state. It reacts only to a pending move to
        /// Deleted and ignores every other new state.
        /// </summary>
        private void HandleObjectStateChanging(object sender, global::Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs e)
        {
            if (e.NewState == global::Branonor.ElsaLix.DataModel.ObjectState.Deleted)
            {
                // ClearNavigationProperties has an empty body in this class, so a move to Deleted
                // does nothing here unless a derived class overrides it.
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between the two serialization callbacks. No setter in this class reads it, but
        /// derived code can, since it is protected.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// Runs before the serializer fills any member and marks the window in which incoming
        /// values are applied.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        /// <summary>
        /// Runs after all members have been filled.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Clears the flag before tracking is switched on.
            IsDeserializing = false;
            // Reads ChangeTracker, so if the stream carried no tracker, a new one is created here
            // and then enabled. From then on, key-guarded setters throw on real changes unless the
            // state is Added; for example, changing TestSetId from 5 to 6 on a deserialized copy
            // whose state is Modified throws.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Hook called when the tracker moves to Deleted. It is empty here, and derived classes can
        /// override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    
    	/// <summary>
    	/// Fixed two-letter prefix that ArtifactToken places before TestSetId.
    	/// </summary>
    	public override string ArtifactPrefix
    	{
    		get
    		{
    			// A constant, so every instance reports the same prefix whatever its property
    			// values.
    			return "TX";
    		}
    	}
    
    	/// <summary>
    	/// Reports the TestSet member of Artifact.ArtifactTypeEnum regardless of any property
    	/// value.
    	/// </summary>
    	public override Artifact.ArtifactTypeEnum ArtifactType
    	{
    		get
    		{
    			 return Artifact.ArtifactTypeEnum.TestSet;
    		}
    	}
    
    
    	/// <summary>
    	/// Built on every read, so it always reflects the current TestSetId.
    	/// </summary>
    	public override string ArtifactToken
    	{
    		get
    		{
    			 // Joins prefix, colon and id: a TestSetId of 42 gives "TX:42", and a fresh
    			 // instance with 0 gives "TX:0". The prefix is read through the property, so a
    			 // derived override of ArtifactPrefix changes the token.
    			 return this.ArtifactPrefix + ":" + this.TestSetId.ToString();
    		}
    	}
    
    	/// <summary>
    	/// Mirrors TestSetId with no conversion. Because TestSetId is key-guarded, the id reported
    	/// by a tracked object that is not Added cannot change through the setter.
    	/// </summary>
    	public override int ArtifactId
    	{
    		get
    		{
    			 return this.TestSetId;
    		}
    	}
    }
}
