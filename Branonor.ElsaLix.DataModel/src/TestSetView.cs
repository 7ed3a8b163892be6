/*
 * Stores the fields of a single test set as a serializable object that records its own edits. The
 * fields include identifiers, names, dates, result counters, numbered custom text fields, a rank
 * and tags. Each data property from TestSetId to Tags has one of two setter shapes. Guarded
 * members throw on a new value while tracking is enabled and the tracker state is not Added. The
 * other members pass their old value to ChangeTracker.RecordOriginalValue before storing the new
 * one. Both shapes then call OnPropertyChanged, which moves the shared tracker to Modified unless
 * it is Added or Deleted, and then raises PropertyChanged. The tracker is created on first read
 * and re-hooked whenever it is assigned, and OnDeserializedMethod switches tracking on once
 * DataContract deserialization has filled the members.
 */
namespace Branonor.ElsaLix.DataModel {
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes DataContractSerializer write each instance once and point back to it
    /// later, so shared or cyclic references survive a round-trip. The DataMember attributes sit on
    /// properties, so deserialization assigns values through the setters below, and their guard and
    /// tracking logic runs then as well.
    /// </summary>
    [DataContract(IsReference=true)]
    public class TestSetView:Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// This is the first key-guarded member. Once tracking is enabled and the state is anything
        /// other than Added, a different value throws instead of being stored. ArtifactId and
        /// ArtifactToken both read this value, so it also identifies the instance outside this
        /// class.
        /// </summary>
        [DataMember]
        public int TestSetId
        {
            get { return _testSetId; }
            set
            {
                // Assigning the value already held does nothing. No exception is thrown, the
                // tracker is not touched, and no notification is raised, even on a tracked
                // instance that is not Added.
                if (_testSetId != value)
                {
                    // Both conditions must hold for the throw. With tracking enabled and the state
                    // Added, 5 can become 6. With tracking disabled, the value changes in any
                    // state. With tracking enabled and any other state, the setter throws before
                    // the field is written.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the unguarded members, this setter hands no original value to the
                    // tracker, so it does not keep the previous key anywhere.
                    _testSetId = value;
                    // This call comes after the write, so a handler that reads TestSetId during
                    // the event sees the new value rather than the old one.
                    OnPropertyChanged("TestSetId");
                }
            }
        }
        /// <summary>
        /// Serialization goes through the property rather than this field, so the guard above also
        /// applies to values being read back.
        /// </summary>
        private int _testSetId;
    
        /// <summary>
        /// Guarded the same way as TestSetId. The exception text names ProjectId, so the message
        /// alone identifies which member was rejected.
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                // The comparison is plain int equality, and no range is checked. Zero and negative
                // values are stored as given, as long as the guard allows the change.
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;
    
        /// <summary>
        /// This is the first of the nullable members with no guard. Nothing here rejects a change,
        /// and the prior value is reported to the tracker before it is overwritten.
        /// </summary>
        [DataMember]
        public Nullable<int> ReleaseId
        {
            get { return _releaseId; }
            set
            {
                // This is a lifted Nullable comparison. Null against null counts as equal and
                // skips the whole block. Null against 7, or 7 against 8, counts as a change.
                if (_releaseId != value)
                {
                    // This line must stay before the assignment below; swapping them would pass
                    // the new value as the original. Example: changing 3 to 9 records 3 under
                    // "ReleaseId".
                    ChangeTracker.RecordOriginalValue("ReleaseId", _releaseId);
                    _releaseId = value;
                    // The literal has to match the property name exactly, because it becomes
                    // PropertyChangedEventArgs.PropertyName and listeners match on that string.
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private Nullable<int> _releaseId;
    
        /// <summary>
        /// A status identifier that still uses the key guard. On a tracked instance that is not
        /// Added, it can only be changed while tracking is disabled.
        /// </summary>
        [DataMember]
        public int TestSetStatusId
        {
            get { return _testSetStatusId; }
            set
            {
                // When the value is unchanged, the guard below is never reached. Re-assigning the
                // current status on a tracked instance is therefore harmless and raises no
                // notification.
                if (_testSetStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TestSetStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testSetStatusId = value;
                    OnPropertyChanged("TestSetStatusId");
                }
            }
        }
        private int _testSetStatusId;
    
        /// <summary>
        /// Guarded, unlike OwnerId and CreatorName. On a tracked instance outside Added, the
        /// creator can change neither by id nor by name through the key path, although CreatorName
        /// itself stays editable.
        /// </summary>
        [DataMember]
        public int CreatorId
        {
            get { return _creatorId; }
            set
            {
                if (_creatorId != value)
                {
                    // The guard reads ChangeTracker, which creates and hooks a tracker the first
                    // time any value is actually changed on a fresh instance.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CreatorId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;
    
        /// <summary>
        /// Nullable and freely editable, whereas CreatorId beside it is guarded. No link to
        /// OwnerName is kept, so setting one leaves the other as it was.
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId
        {
            get { return _ownerId; }
            set
            {
                if (_ownerId != value)
                {
                    // Null is recorded as the original when an unset owner is first assigned.
                    // Example: changing null to 14 records null under "OwnerId".
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private Nullable<int> _ownerId;
    
        /// <summary>
        /// Same unguarded nullable shape as ReleaseId. Clearing it to null is an ordinary change
        /// that records the previous id and raises a notification.
        /// </summary>
        [DataMember]
        public Nullable<int> AutomationHostId
        {
            get { return _automationHostId; }
            set
            {
                if (_automationHostId != value)
                {
                    // The original is recorded on every change, not only the first. Example: 2 to
                    // 5 and then 5 to 8 produces two calls, with 2 and then 5.
                    ChangeTracker.RecordOriginalValue("AutomationHostId", _automationHostId);
                    _automationHostId = value;
                    OnPropertyChanged("AutomationHostId");
                }
            }
        }
        private Nullable<int> _automationHostId;
    
        /// <summary>
        /// Nullable id with no guard. Nothing here ties it to TestRunTypeName, and each is set and
        /// reported independently.
        /// </summary>
        [DataMember]
        public Nullable<int> TestRunTypeId
        {
            get { return _testRunTypeId; }
            set
            {
                if (_testRunTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunTypeId", _testRunTypeId);
                    _testRunTypeId = value;
                    OnPropertyChanged("TestRunTypeId");
                }
            }
        }
        private Nullable<int> _testRunTypeId;
    
        /// <summary>
        /// Nullable id with no guard. RecurrenceName is a separate string and is not updated when
        /// this value changes.
        /// </summary>
        [DataMember]
        public Nullable<int> RecurrenceId
        {
            get { return _recurrenceId; }
            set
            {
                if (_recurrenceId != value)
                {
                    // The call happens before the field write even when the new value is null. The
                    // tracker therefore always receives the value being replaced, never the
                    // incoming one.
                    ChangeTracker.RecordOriginalValue("RecurrenceId", _recurrenceId);
                    _recurrenceId = value;
                    OnPropertyChanged("RecurrenceId");
                }
            }
        }
        private Nullable<int> _recurrenceId;
    
        /// <summary>
        /// Nullable folder id with no guard. A null value is accepted and is treated as a change
        /// from any non-null id.
        /// </summary>
        [DataMember]
        public Nullable<int> TestSetFolderId
        {
            get { return _testSetFolderId; }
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
        private Nullable<int> _testSetFolderId;
    
        /// <summary>
        /// A string under the key guard, so renaming a tracked instance outside Added throws. The
        /// string comparison is ordinal and case-sensitive: "Smoke" to "smoke" counts as a change
        /// and triggers the check.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // Null and the empty string compare as different, so replacing null with "" on a
                // tracked instance outside Added also throws.
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Name' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // No trimming or length check is applied; whatever string passes the guard is
                    // stored unchanged, null included.
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        /// <summary>
        /// Free text with no null or length check. The previous text, possibly null, is recorded
        /// first and then replaced.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                // Whitespace counts as content, so "a" and "a " differ, and an edit that only adds
                // a trailing space records the old text and raises a notification.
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
        /// DateTime inequality compares ticks only and ignores Kind. A Utc value and a Local value
        /// with the same ticks are treated as equal, so they neither throw nor notify.
        /// </summary>
        [DataMember]
        public System.DateTime CreationDate
        {
            get { return _creationDate; }
            set
            {
                if (_creationDate != value)
                {
                    // Guarded like the id members. A tracked instance outside Added cannot have
                    // its creation date rewritten here while tracking is enabled.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CreationDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        /// <summary>
        /// The field starts at default(DateTime), which is DateTime.MinValue, until a value is
        /// assigned or deserialized.
        /// </summary>
        private System.DateTime _creationDate;
    
        /// <summary>
        /// Nullable date with no guard. Setting it to null is allowed and is recorded like any
        /// other change.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> PlannedDate
        {
            get { return _plannedDate; }
            set
            {
                // This is a lifted comparison over DateTime. Null to any date is a change. Two
                // dates with equal ticks are not a change, whatever their Kind.
                if (_plannedDate != value)
                {
                    // The date is boxed into the tracker call as a Nullable. When the previous
                    // value was null, the recorded original is null.
                    ChangeTracker.RecordOriginalValue("PlannedDate", _plannedDate);
                    _plannedDate = value;
                    OnPropertyChanged("PlannedDate");
                }
            }
        }
        private Nullable<System.DateTime> _plannedDate;
    
        /// <summary>
        /// Guarded, so while tracking is enabled, this timestamp cannot be refreshed through the
        /// setter on an instance that is not Added.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set
            {
                if (_lastUpdateDate != value)
                {
                    // The state check reads the shared tracker rather than a copy, so a state
                    // change made elsewhere takes effect on the next write here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'LastUpdateDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// A bool under the key guard. Flipping it on a tracked instance outside Added throws, even
        /// though it is only a flag.
        /// </summary>
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IsAttachments' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        private bool _isAttachments;
    
        /// <summary>
        /// Guarded like the other flags. Setting it changes nothing about ObjectState. On a
        /// permitted change, OnPropertyChanged moves the tracker to Modified, not to Deleted, so
        /// this flag and the tracker's Deleted state are independent.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    // While tracking is enabled, the flag can only be toggled in the Added state.
                    // On a tracked instance in any other state, setting true throws before the
                    // field changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IsDeleted' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        /// <summary>
        /// Guarded. As with the other dates, only ticks are compared, so re-sending the same
        /// instant with a different Kind is skipped.
        /// </summary>
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
                    // A different value here on a tracked instance outside Added throws
                    // InvalidOperationException, and the old date stays in place.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ConcurrencyDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private System.DateTime _concurrencyDate;
    
        /// <summary>
        /// Nullable int with no range check. Zero or negative intervals are stored as given.
        /// </summary>
        [DataMember]
        public Nullable<int> BuildExecuteTimeInterval
        {
            get { return _buildExecuteTimeInterval; }
            set
            {
                if (_buildExecuteTimeInterval != value)
                {
                    ChangeTracker.RecordOriginalValue("BuildExecuteTimeInterval", _buildExecuteTimeInterval);
                    _buildExecuteTimeInterval = value;
                    OnPropertyChanged("BuildExecuteTimeInterval");
                }
            }
        }
        private Nullable<int> _buildExecuteTimeInterval;
    
        /// <summary>
        /// Nullable int with no guard and no bounds. Nothing here relates it to ActualDuration or
        /// checks one against the other.
        /// </summary>
        [DataMember]
        public Nullable<int> EstimatedDuration
        {
            get { return _estimatedDuration; }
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
        private Nullable<int> _estimatedDuration;
    
        /// <summary>
        /// Nullable int with no guard, kept separately from EstimatedDuration. Each change records
        /// its own original value.
        /// </summary>
        [DataMember]
        public Nullable<int> ActualDuration
        {
            get { return _actualDuration; }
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
        private Nullable<int> _actualDuration;
    
        /// <summary>
        /// First of the guarded result counters. No total is kept in step with them: each counter
        /// is set on its own and notifies only for itself.
        /// </summary>
        [DataMember]
        public int CountPassed
        {
            get { return _countPassed; }
            set
            {
                if (_countPassed != value)
                {
                    // Counters accept any int, including negatives. Once tracking is enabled
                    // outside Added, a different count throws instead of being stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountPassed' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countPassed = value;
                    OnPropertyChanged("CountPassed");
                }
            }
        }
        private int _countPassed;
    
        /// <summary>
        /// Guarded counter. Changing it does not adjust CountPassed or any other counter.
        /// </summary>
        [DataMember]
        public int CountFailed
        {
            get { return _countFailed; }
            set
            {
                if (_countFailed != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountFailed' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countFailed = value;
                    OnPropertyChanged("CountFailed");
                }
            }
        }
        private int _countFailed;
    
        /// <summary>
        /// Guarded counter with the same shape as CountPassed. A value of -1 would be stored
        /// unchecked while the guard permits changes.
        /// </summary>
        [DataMember]
        public int CountCaution
        {
            get { return _countCaution; }
            set
            {
                if (_countCaution != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountCaution' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countCaution = value;
                    OnPropertyChanged("CountCaution");
                }
            }
        }
        private int _countCaution;
    
        /// <summary>
        /// Guarded counter. Updating several counters in sequence produces one notification for
        /// each counter that actually changed.
        /// </summary>
        [DataMember]
        public int CountBlocked
        {
            get { return _countBlocked; }
            set
            {
                if (_countBlocked != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountBlocked' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countBlocked = value;
                    OnPropertyChanged("CountBlocked");
                }
            }
        }
        private int _countBlocked;
    
        /// <summary>
        /// Guarded counter. An equal value skips the guard, so writing the same count again never
        /// throws, even on a tracked instance.
        /// </summary>
        [DataMember]
        public int CountNotRun
        {
            get { return _countNotRun; }
            set
            {
                if (_countNotRun != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountNotRun' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countNotRun = value;
                    OnPropertyChanged("CountNotRun");
                }
            }
        }
        private int _countNotRun;
    
        /// <summary>
        /// The last guarded counter. The exception text names CountNotApplicable, which separates
        /// it from the other counter messages.
        /// </summary>
        [DataMember]
        public int CountNotApplicable
        {
            get { return _countNotApplicable; }
            set
            {
                if (_countNotApplicable != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CountNotApplicable' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _countNotApplicable = value;
                    OnPropertyChanged("CountNotApplicable");
                }
            }
        }
        private int _countNotApplicable;
    
        /// <summary>
        /// Nullable date with no guard. It is compared by ticks when both sides have a value, and
        /// null counts as different from any date.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ExecutionDate
        {
            get { return _executionDate; }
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
        private Nullable<System.DateTime> _executionDate;
    
        /// <summary>
        /// Version text with no guard. Nothing keeps it consistent with ReleaseId, so changing one
        /// leaves the other untouched.
        /// </summary>
        [DataMember]
        public string ReleaseVersionNumber
        {
            get { return _releaseVersionNumber; }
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
        /// A name string that is guarded, like ProjectId. On a tracked instance outside Added,
        /// neither can be changed while tracking is enabled.
        /// </summary>
        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
                    // Because this is a string comparison, a case-only rename is a real change and
                    // runs into the guard.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ProjectName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectName = value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }
        private string _projectName;
    
        /// <summary>
        /// Not guarded, although TestSetStatusId is. On a tracked instance, the name can therefore
        /// change while the id cannot, and the two may disagree.
        /// </summary>
        [DataMember]
        public string TestSetStatusName
        {
            get { return _testSetStatusName; }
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
        /// Not guarded, although CreatorId is. The text can be edited freely and is recorded, while
        /// the id stays fixed once tracking is on.
        /// </summary>
        [DataMember]
        public string CreatorName
        {
            get { return _creatorName; }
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
        /// Unguarded text, set independently of OwnerId. Null is accepted.
        /// </summary>
        [DataMember]
        public string OwnerName
        {
            get { return _ownerName; }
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
        /// A guarded flag. Toggling it on a tracked instance that is not Added throws.
        /// </summary>
        [DataMember]
        public bool IsProjectActive
        {
            get { return _isProjectActive; }
            set
            {
                if (_isProjectActive != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IsProjectActive' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isProjectActive = value;
                    OnPropertyChanged("IsProjectActive");
                }
            }
        }
        private bool _isProjectActive;
    
        /// <summary>
        /// Unguarded text paired with AutomationHostId. Neither setter updates the other.
        /// </summary>
        [DataMember]
        public string AutomationHostName
        {
            get { return _automationHostName; }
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
        /// Unguarded text. A change records the old name under "TestRunTypeName" and then notifies.
        /// </summary>
        [DataMember]
        public string TestRunTypeName
        {
            get { return _testRunTypeName; }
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
        /// Unguarded text, independent of RecurrenceId.
        /// </summary>
        [DataMember]
        public string RecurrenceName
        {
            get { return _recurrenceName; }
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
        /// First of the numbered custom text members. Each uses the same unguarded shape, so
        /// copying a block means editing the name literal in both calls along with the member name.
        /// </summary>
        [DataMember]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
                if (_custom_01 != value)
                {
                    // Example: changing "A" to null records "A" under "Custom_01" and then raises
                    // PropertyChanged for Custom_01.
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
        /// <summary>
        /// The field starts null. On a fresh instance, assigning null is skipped entirely and does
        /// not even create a tracker.
        /// </summary>
        private string _custom_01;
    
        [DataMember]
        public string Custom_02
        {
            get { return _custom_02; }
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
    
        [DataMember]
        public string Custom_03
        {
            get { return _custom_03; }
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
        /// No length limit or trimming is applied. Example: "x" to "x " is a change and records
        /// "x".
        /// </summary>
        [DataMember]
        public string Custom_04
        {
            get { return _custom_04; }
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
    
        [DataMember]
        public string Custom_05
        {
            get { return _custom_05; }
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
    
        [DataMember]
        public string Custom_06
        {
            get { return _custom_06; }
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
        /// Each custom field notifies on its own. Setting several in a row gives one
        /// RecordOriginalValue call and one PropertyChanged for each field whose value differed.
        /// </summary>
        [DataMember]
        public string Custom_07
        {
            get { return _custom_07; }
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
    
        [DataMember]
        public string Custom_08
        {
            get { return _custom_08; }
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
    
        [DataMember]
        public string Custom_09
        {
            get { return _custom_09; }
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
    
        [DataMember]
        public string Custom_10
        {
            get { return _custom_10; }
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
        /// On an Added instance the original value is still recorded. Only the move to Modified in
        /// OnPropertyChanged is skipped for Added.
        /// </summary>
        [DataMember]
        public string Custom_11
        {
            get { return _custom_11; }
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
    
        [DataMember]
        public string Custom_12
        {
            get { return _custom_12; }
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
    
        [DataMember]
        public string Custom_13
        {
            get { return _custom_13; }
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
    
        [DataMember]
        public string Custom_14
        {
            get { return _custom_14; }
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
    
        [DataMember]
        public string Custom_15
        {
            get { return _custom_15; }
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
        /// Edits on a Deleted instance are accepted as well. No guard stops them, the original is
        /// recorded, and OnPropertyChanged leaves the state at Deleted.
        /// </summary>
        [DataMember]
        public string Custom_16
        {
            get { return _custom_16; }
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
    
        [DataMember]
        public string Custom_17
        {
            get { return _custom_17; }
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
    
        [DataMember]
        public string Custom_18
        {
            get { return _custom_18; }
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
    
        [DataMember]
        public string Custom_19
        {
            get { return _custom_19; }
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
        /// Returning to an earlier value is still a change from the current one. "a" to "b" and
        /// back to "a" makes two recordings and two notifications.
        /// </summary>
        [DataMember]
        public string Custom_20
        {
            get { return _custom_20; }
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
    
        [DataMember]
        public string Custom_21
        {
            get { return _custom_21; }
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
    
        [DataMember]
        public string Custom_22
        {
            get { return _custom_22; }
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
    
        [DataMember]
        public string Custom_23
        {
            get { return _custom_23; }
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
    
        [DataMember]
        public string Custom_24
        {
            get { return _custom_24; }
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
        /// The comparison is on string content, not on reference, so assigning an equal string
        /// built elsewhere is skipped.
        /// </summary>
        [DataMember]
        public string Custom_25
        {
            get { return _custom_25; }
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
    
        [DataMember]
        public string Custom_26
        {
            get { return _custom_26; }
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
    
        [DataMember]
        public string Custom_27
        {
            get { return _custom_27; }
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
    
        [DataMember]
        public string Custom_28
        {
            get { return _custom_28; }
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
    
        [DataMember]
        public string Custom_29
        {
            get { return _custom_29; }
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
        /// The numbered series stops here for IsDynamic, IsAutoScheduled and the test configuration
        /// pair, and continues at Custom_31.
        /// </summary>
        [DataMember]
        public string Custom_30
        {
            get { return _custom_30; }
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
        /// A guarded flag. On a tracked instance outside Added, it cannot change while tracking is
        /// enabled.
        /// </summary>
        [DataMember]
        public bool IsDynamic
        {
            get { return _isDynamic; }
            set
            {
                if (_isDynamic != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IsDynamic' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDynamic = value;
                    OnPropertyChanged("IsDynamic");
                }
            }
        }
        private bool _isDynamic;
    
        /// <summary>
        /// Query text stored as given, with no parsing or validation here. IsDynamic is guarded and
        /// this member is not, so the text can change on a tracked instance whose flag cannot.
        /// </summary>
        [DataMember]
        public string DynamicQuery
        {
            get { return _dynamicQuery; }
            set
            {
                if (_dynamicQuery != value)
                {
                    // The previous query, possibly null, is recorded before it is replaced, so the
                    // tracker sees the text as it was before this edit.
                    ChangeTracker.RecordOriginalValue("DynamicQuery", _dynamicQuery);
                    _dynamicQuery = value;
                    OnPropertyChanged("DynamicQuery");
                }
            }
        }
        private string _dynamicQuery;
    
        /// <summary>
        /// A guarded flag. The same rule as IsDynamic applies: changes are allowed only while
        /// untracked or Added.
        /// </summary>
        [DataMember]
        public bool IsAutoScheduled
        {
            get { return _isAutoScheduled; }
            set
            {
                if (_isAutoScheduled != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IsAutoScheduled' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAutoScheduled = value;
                    OnPropertyChanged("IsAutoScheduled");
                }
            }
        }
        private bool _isAutoScheduled;
    
        /// <summary>
        /// Nullable id with no guard. Its name partner below is set separately and is not updated
        /// from here.
        /// </summary>
        [DataMember]
        public Nullable<int> TestConfigurationSetId
        {
            get { return _testConfigurationSetId; }
            set
            {
                if (_testConfigurationSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationSetId", _testConfigurationSetId);
                    _testConfigurationSetId = value;
                    OnPropertyChanged("TestConfigurationSetId");
                }
            }
        }
        private Nullable<int> _testConfigurationSetId;
    
        /// <summary>
        /// Unguarded text. Nothing checks it against TestConfigurationSetId.
        /// </summary>
        [DataMember]
        public string TestConfigurationSetName
        {
            get { return _testConfigurationSetName; }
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
        /// Numbering resumes here. Declaration order does not set the DataContract member order,
        /// which defaults to alphabetical after any base-class members.
        /// </summary>
        [DataMember]
        public string Custom_31
        {
            get { return _custom_31; }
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
    
        [DataMember]
        public string Custom_32
        {
            get { return _custom_32; }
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
    
        [DataMember]
        public string Custom_33
        {
            get { return _custom_33; }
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
    
        [DataMember]
        public string Custom_34
        {
            get { return _custom_34; }
            set
            {
                if (_custom_34 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_34", _custom_34);
                    _custom_34 = value;
                    OnPropertyChanged("Custom_34");
                }
            }
        }
        private string _custom_34;
    
        [DataMember]
        public string Custom_35
        {
            get { return _custom_35; }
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
    
        [DataMember]
        public string Custom_36
        {
            get { return _custom_36; }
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
    
        [DataMember]
        public string Custom_37
        {
            get { return _custom_37; }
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
    
        [DataMember]
        public string Custom_38
        {
            get { return _custom_38; }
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
    
        [DataMember]
        public string Custom_39
        {
            get { return _custom_39; }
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
    
        [DataMember]
        public string Custom_40
        {
            get { return _custom_40; }
            set
            {
                if (_custom_40 != value)
                {
                    // The literal is the only link between a recorded value and its property.
                    // Passing "Custom_39" here would file the original under the wrong member.
                    ChangeTracker.RecordOriginalValue("Custom_40", _custom_40);
                    _custom_40 = value;
                    OnPropertyChanged("Custom_40");
                }
            }
        }
        private string _custom_40;
    
        [DataMember]
        public string Custom_41
        {
            get { return _custom_41; }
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
    
        [DataMember]
        public string Custom_42
        {
            get { return _custom_42; }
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
    
        [DataMember]
        public string Custom_43
        {
            get { return _custom_43; }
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
    
        [DataMember]
        public string Custom_44
        {
            get { return _custom_44; }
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
    
        [DataMember]
        public string Custom_45
        {
            get { return _custom_45; }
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
    
        [DataMember]
        public string Custom_46
        {
            get { return _custom_46; }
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
    
        [DataMember]
        public string Custom_47
        {
            get { return _custom_47; }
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
    
        [DataMember]
        public string Custom_48
        {
            get { return _custom_48; }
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
    
        [DataMember]
        public string Custom_49
        {
            get { return _custom_49; }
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
    
        [DataMember]
        public string Custom_50
        {
            // Reading never touches the tracker. Only the setter does, and only when the value
            // actually differs.
            get { return _custom_50; }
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
    
        [DataMember]
        public string Custom_51
        {
            get { return _custom_51; }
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
    
        [DataMember]
        public string Custom_52
        {
            get { return _custom_52; }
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
    
        [DataMember]
        public string Custom_53
        {
            get { return _custom_53; }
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
    
        [DataMember]
        public string Custom_54
        {
            get { return _custom_54; }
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
    
        [DataMember]
        public string Custom_55
        {
            get { return _custom_55; }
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
    
        [DataMember]
        public string Custom_56
        {
            get { return _custom_56; }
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
    
        [DataMember]
        public string Custom_57
        {
            get { return _custom_57; }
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
    
        [DataMember]
        public string Custom_58
        {
            get { return _custom_58; }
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
    
        [DataMember]
        public string Custom_59
        {
            get { return _custom_59; }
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
    
        [DataMember]
        public string Custom_60
        {
            get { return _custom_60; }
            set
            {
                if (_custom_60 != value)
                {
                    // Because the tracker is read inside this block, the first real change to any
                    // property, this one included, creates and hooks a tracker if none exists yet.
                    ChangeTracker.RecordOriginalValue("Custom_60", _custom_60);
                    _custom_60 = value;
                    OnPropertyChanged("Custom_60");
                }
            }
        }
        private string _custom_60;
    
        [DataMember]
        public string Custom_61
        {
            get { return _custom_61; }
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
    
        [DataMember]
        public string Custom_62
        {
            get { return _custom_62; }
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
    
        [DataMember]
        public string Custom_63
        {
            get { return _custom_63; }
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
    
        [DataMember]
        public string Custom_64
        {
            get { return _custom_64; }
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
    
        [DataMember]
        public string Custom_65
        {
            get { return _custom_65; }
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
    
        [DataMember]
        public string Custom_66
        {
            get { return _custom_66; }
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
    
        [DataMember]
        public string Custom_67
        {
            get { return _custom_67; }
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
    
        [DataMember]
        public string Custom_68
        {
            get { return _custom_68; }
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
    
        [DataMember]
        public string Custom_69
        {
            get { return _custom_69; }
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
    
        [DataMember]
        public string Custom_70
        {
            get { return _custom_70; }
            set
            {
                if (_custom_70 != value)
                {
                    // Handlers receive only "Custom_70" as the property name. The event carries
                    // neither the old nor the new value, so a handler must read the property to
                    // get the new one.
                    ChangeTracker.RecordOriginalValue("Custom_70", _custom_70);
                    _custom_70 = value;
                    OnPropertyChanged("Custom_70");
                }
            }
        }
        private string _custom_70;
    
        [DataMember]
        public string Custom_71
        {
            get { return _custom_71; }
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
    
        [DataMember]
        public string Custom_72
        {
            get { return _custom_72; }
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
    
        [DataMember]
        public string Custom_73
        {
            get { return _custom_73; }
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
    
        [DataMember]
        public string Custom_74
        {
            get { return _custom_74; }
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
    
        [DataMember]
        public string Custom_75
        {
            get { return _custom_75; }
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
    
        [DataMember]
        public string Custom_76
        {
            get { return _custom_76; }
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
    
        [DataMember]
        public string Custom_77
        {
            get { return _custom_77; }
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
    
        [DataMember]
        public string Custom_78
        {
            get { return _custom_78; }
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
    
        [DataMember]
        public string Custom_79
        {
            get { return _custom_79; }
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
    
        [DataMember]
        public string Custom_80
        {
            get { return _custom_80; }
            set
            {
                // The equality check comes before any tracker access, so writing an equal value to
                // a fresh instance creates no tracker.
                if (_custom_80 != value)
                {
                    ChangeTracker.RecordOriginalValue("Custom_80", _custom_80);
                    _custom_80 = value;
                    OnPropertyChanged("Custom_80");
                }
            }
        }
        private string _custom_80;
    
        [DataMember]
        public string Custom_81
        {
            get { return _custom_81; }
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
    
        [DataMember]
        public string Custom_82
        {
            get { return _custom_82; }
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
    
        [DataMember]
        public string Custom_83
        {
            get { return _custom_83; }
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
    
        [DataMember]
        public string Custom_84
        {
            get { return _custom_84; }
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
    
        [DataMember]
        public string Custom_85
        {
            get { return _custom_85; }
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
    
        [DataMember]
        public string Custom_86
        {
            get { return _custom_86; }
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
    
        [DataMember]
        public string Custom_87
        {
            get { return _custom_87; }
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
    
        [DataMember]
        public string Custom_88
        {
            get { return _custom_88; }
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
    
        [DataMember]
        public string Custom_89
        {
            get { return _custom_89; }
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
    
        [DataMember]
        public string Custom_90
        {
            get { return _custom_90; }
            set
            {
                if (_custom_90 != value)
                {
                    // Example on a Modified instance: "x" to "y" records "x", Modified is assigned
                    // again, and listeners get "Custom_90".
                    ChangeTracker.RecordOriginalValue("Custom_90", _custom_90);
                    _custom_90 = value;
                    OnPropertyChanged("Custom_90");
                }
            }
        }
        private string _custom_90;
    
        [DataMember]
        public string Custom_91
        {
            get { return _custom_91; }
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
    
        [DataMember]
        public string Custom_92
        {
            get { return _custom_92; }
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
    
        [DataMember]
        public string Custom_93
        {
            get { return _custom_93; }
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
    
        [DataMember]
        public string Custom_94
        {
            get { return _custom_94; }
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
    
        [DataMember]
        public string Custom_95
        {
            get { return _custom_95; }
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
    
        [DataMember]
        public string Custom_96
        {
            get { return _custom_96; }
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
    
        [DataMember]
        public string Custom_97
        {
            get { return _custom_97; }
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
    
        [DataMember]
        public string Custom_98
        {
            get { return _custom_98; }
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
    
        [DataMember]
        public string Custom_99
        {
            get { return _custom_99; }
            set
            {
                if (_custom_99 != value)
                {
                    // The last numbered custom field. Rank and Tags follow with the same unguarded
                    // shape.
                    ChangeTracker.RecordOriginalValue("Custom_99", _custom_99);
                    _custom_99 = value;
                    OnPropertyChanged("Custom_99");
                }
            }
        }
        private string _custom_99;
    
        /// <summary>
        /// Nullable int with no bounds check. Null, zero and negative ranks are all stored as
        /// given.
        /// </summary>
        [DataMember]
        public Nullable<int> Rank
        {
            get { return _rank; }
            set
            {
                if (_rank != value)
                {
                    // Example: changing rank 4 to null records 4 under "Rank" and then notifies.
                    ChangeTracker.RecordOriginalValue("Rank", _rank);
                    _rank = value;
                    OnPropertyChanged("Rank");
                }
            }
        }
        private Nullable<int> _rank;
    
        /// <summary>
        /// A single string. Any separators are kept as part of the text, and nothing here splits or
        /// normalises it.
        /// </summary>
        [DataMember]
        public string Tags
        {
            get { return _tags; }
            set
            {
                // The whole tag string is compared as one value. Reordering the same tags produces
                // a different string and so counts as a change.
                if (_tags != value)
                {
                    ChangeTracker.RecordOriginalValue("Tags", _tags);
                    _tags = value;
                    OnPropertyChanged("Tags");
                }
            }
        }
        private string _tags;
    
        #endregion


        #region Extended Tracking Changes

        /// <summary>
        /// Called by every data setter after the field write. It first assigns Modified to the
        /// shared tracker unless the state is Added or Deleted, then raises PropertyChanged. Added
        /// stays Added, Deleted stays Deleted, and any other state is set to Modified.
        /// ChangeTrackingEnabled is not consulted, so the state assignment also happens while
        /// tracking is off.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The Added check keeps a new instance from being marked Modified. The Deleted check
            // stops a later edit from switching a deleted instance back to Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The field is null when nobody has subscribed. It is also null on a deserialized
            // copy, because it is not a DataMember and formatters that honour NonSerialized skip
            // it.
            if (_propertyChanged != null)
            {
                // The event is raised synchronously. A handler that throws escapes from the
                // property setter after the field and the tracker state have already changed.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Notification-only counterpart of OnPropertyChanged. It raises PropertyChanged but leaves
        /// the tracker state alone, so a change reported this way does not mark the instance
        /// Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The field: target places the attribute on the event's backing delegate field, so
        /// formatters that honour it skip subscribers rather than trying to serialize them.
        /// </summary>
        [field: NonSerialized]
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit interface implementation, so callers subscribe through an
        /// INotifyPropertyChanged reference, for example
        /// ((INotifyPropertyChanged)view).PropertyChanged += handler. Binding code reaches it
        /// through the interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                // Delegate combination. Adding the same handler twice makes it run twice per
                // change, and each removal below takes away one copy.
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
    
        /// <summary>
        /// The tracker is serialized alongside the data, so its state travels with the instance.
        /// The getter never returns null: it builds and hooks a tracker on first read, and any
        /// setter that sees a real change reads it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // DataContractSerializer runs no constructors or field initializers, so a
                // deserialized instance also reaches this branch the first time the tracker is
                // read.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // This subscription is what connects a move to Deleted with
                    // ClearNavigationProperties. A tracker hooked without it would change state
                    // without that cleanup.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the outgoing tracker stops it from calling back into this
                // instance, and it no longer holds this object through the handler.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Assigning null is allowed. The next read of the getter builds a fresh tracker,
                // and whatever the discarded tracker held is not carried over.
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    // Re-assigning the tracker already in place first removes the handler and then
                    // adds it back, leaving exactly one subscription.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

	    private ObjectChangeTracker _changeTracker;
	
	    /// <summary>
	    /// Runs whenever the tracker raises ObjectStateChanging. Only a new state of Deleted
	    /// triggers any work, which is clearing navigation properties through the virtual hook;
	    /// moves to other states are ignored.
	    /// </summary>
	    private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
		    if (e.NewState == ObjectState.Deleted) {
			    ClearNavigationProperties();
		    }
	    }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. If deserialization
        /// fails part way through, the partly built object keeps the value true.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer invokes this before reading any member back.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context) 
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// The serializer invokes this after all members are set. Tracking is switched on only at
        /// this point, so the key guards in the setters apply from here on, whatever the tracker
        /// held while members were being read.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)  
        {
            IsDeserializing = false;
            // Reading ChangeTracker here creates and hooks a tracker if none was deserialized, so
            // tracking ends up enabled even when no tracker came through.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        // This entity type is not part of a custom code generation group so no code gen is performed.
        protected virtual void ClearNavigationProperties() {
        }

        #endregion


        #region Artifact Interface Members

        /// <summary>
        /// The artifact's prefix used in URLs, etc.
        /// </summary>
        public override string ArtifactPrefix
        {
            // A fixed prefix. ArtifactToken is built from it, so changing it changes every token
            // this type produces.
            get
            {
                return "TX";
            }
        }

        /// <summary>
        /// The string name of the artifact type (e.g. requirement, test case, incident)
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            // The value is constant and does not depend on any field.
            get
            {
                return Artifact.ArtifactTypeEnum.TestSet;
            }
        }

        /// <summary>
        /// The token representing the artifact ID that can be used to uniquely identify the artifact
        /// in the software system (e.g. RQ:123, IN:456, etc.)
        /// </summary>
        public override string ArtifactToken
        {
            // Example: TestSetId 42 gives "TX:42", and an unset TestSetId of 0 gives "TX:0". The
            // token is rebuilt on every read, so it follows any key change the guard has allowed.
            get
            {
                return this.ArtifactPrefix + ":" + this.TestSetId.ToString();
            }
        }

        /// <summary>
        /// The ID of the artifact
        /// </summary>
        public override int ArtifactId
        {
            // Returns TestSetId directly; no separate artifact id is stored.
            get
            {
                return this.TestSetId;
            }
        }

        #endregion

        #region ExecutionStatusId
        /// <summary>
        /// Added for TestSetHierarchyRow
        /// </summary>
        public int ExecutionStatusId { get; set; }
        #endregion
    }
}
