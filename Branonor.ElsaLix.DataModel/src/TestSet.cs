/*
 * Holds a test set's scalar fields, foreign keys and links to related entities, and records its
 * own edits so the object graph can be serialized with DataContract and its changes applied later.
 * Each scalar setter hands the old value to the ObjectChangeTracker and marks the object Modified;
 * each foreign-key setter also detaches a loaded related object whose key no longer matches the
 * new value. Each reference setter calls a Fixup method that moves this test set from the old
 * related object's collection to the new one's, copies the related key, and records or cancels the
 * original reference. Collection properties route CollectionChanged to Fixup handlers that set
 * each child's back reference, record additions and removals, and for some children chain cascade
 * deletion to this set's tracker. While deserializing, every fixup and key check is skipped, and
 * tracking is switched on once deserialization ends.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference = true makes the DataContract serializer keep object identity, so the two-way
    /// links built by the fixups, such as this set inside Project.TestSets and that Project on this
    /// set, are written once and referenced instead of recursing without end. The KnownType list
    /// names the related types that can appear in the serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.AutomationHost))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.Project))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.Recurrence))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.Release))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.ReleaseTestSet))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestRun))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestRunType))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestRunsPending))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestSetFolder))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestSetStatus))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestSetDiscussion))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestSetParameter))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestSetTestCase))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.User))]
    [KnownType(typeof(Branonor.ElsaLix.DataModel.TestConfigurationSet))]
    public class TestSet : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Enums
        /// <summary>
        /// Named values start at 1, so a default or zero value of this enum matches no named
        /// member. Nothing in this class converts between this enum and RecurrenceId or the
        /// Recurrence reference.
        /// </summary>
        public enum RecurrenceEnum
        {
            Hourly = 1,
            Daily = 2,
            Weekly = 3,
            Monthly = 4,
            Quarterly = 5,
            Yearly = 6
        }
        /// <summary>
        /// Numbered from 1 like RecurrenceEnum, so zero matches no member. The class stores status
        /// only through TestSetStatusId and the Status reference, and nothing here maps either of
        /// them to these members.
        /// </summary>
        public enum TestSetStatusEnum
        {
            NotStarted = 1,
            InProgress = 2,
            Completed = 3,
            Blocked = 4,
            Deferred = 5
        }
        #endregion
        
        #region Primitive Properties
        /// <summary>
        /// Returned by ArtifactPrefix and so used by ArtifactToken, which for TestSetId 42 yields
        /// "TX:42".
        /// </summary>
        public const String ARTIFACT_PREFIX = "TX";
        
        /// <summary>
        /// Primary key, also returned as ArtifactId. Once tracking is enabled the key may change
        /// only while the state is Added; for any other state a different value throws
        /// InvalidOperationException. Assigning the current value is a no-op that never reaches the
        /// check. Unlike the other scalars it calls no RecordOriginalValue, so no earlier key is
        /// kept.
        /// </summary>
        [DataMember]
        public int TestSetId
        {
            get
            {
                return _testSetId;
            }
            set
            {
                if (_testSetId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'TestSetId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _testSetId = value;
                    OnPropertyChanged("TestSetId");
                }
            }
        }
        private int _testSetId;
        
        /// <summary>
        /// Non-nullable foreign key for Project. The old value is recorded before the change.
        /// Outside deserialization, a loaded Project whose ProjectId differs from the new value is
        /// detached by setting Project to null, whose fixup removes this set from that project's
        /// TestSets. Because this key cannot be null, FixupProject does not write it back during
        /// that detach, and the new value is then stored.
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    // Keys and references arrive from the serializer in no guaranteed order, so no
                    // reference is detached while the graph is still being filled in.
                    if (!IsDeserializing)
                    {
                        if (Project != null && Project.ProjectId != value)
                        {
                            Project = null;
                        }
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;
        
        /// <summary>
        /// Nullable key for Release; comparisons are lifted, so null to null is no change and 5 to
        /// null is one. Trace of ReleaseId = 7 while Release has ReleaseId 5: Release is set to
        /// null, FixupRelease runs with skipKeys false and assigns ReleaseId = null through this
        /// same setter, which records 5 and raises a change, then control returns here and
        /// _releaseId becomes 7, so the outer assignment wins.
        /// </summary>
        [DataMember]
        public Nullable<int> ReleaseId
        {
            get
            {
                return _releaseId;
            }
            set
            {
                if (_releaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("ReleaseId", _releaseId);
                    if (!IsDeserializing)
                    {
                        if (Release != null && Release.ReleaseId != value)
                        {
                            Release = null;
                        }
                    }
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private Nullable<int> _releaseId;
        
        /// <summary>
        /// Non-nullable key for Status, compared with Status.TestSetStatusId. A mismatching loaded
        /// Status is detached, and FixupStatus leaves this key as it is when Status becomes null.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("TestSetStatusId", _testSetStatusId);
                    if (!IsDeserializing)
                    {
                        if (Status != null && Status.TestSetStatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _testSetStatusId = value;
                    OnPropertyChanged("TestSetStatusId");
                }
            }
        }
        private int _testSetStatusId;
        
        /// <summary>
        /// Non-nullable key for Creator, compared with Creator.UserId rather than a property named
        /// CreatorId. Detaching a mismatching Creator removes this set from that user's
        /// CreatedTestSets; the key itself is never cleared by FixupCreator.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CreatorId", _creatorId);
                    if (!IsDeserializing)
                    {
                        if (Creator != null && Creator.UserId != value)
                        {
                            Creator = null;
                        }
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;
        
        /// <summary>
        /// Nullable key for Owner, matched against Owner.UserId. Unlike CreatorId, clearing Owner
        /// through FixupOwner also sets this key to null, following the same re-entrant path traced
        /// for ReleaseId.
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    if (!IsDeserializing)
                    {
                        if (Owner != null && Owner.UserId != value)
                        {
                            Owner = null;
                        }
                    }
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private Nullable<int> _ownerId;
        
        /// <summary>
        /// Nullable key for AutomationHost, kept in step with the reference by FixupAutomationHost
        /// in both directions, with the same re-entrant clearing as ReleaseId when a mismatching
        /// host is detached.
        /// </summary>
        [DataMember]
        public Nullable<int> AutomationHostId
        {
            get
            {
                return _automationHostId;
            }
            set
            {
                if (_automationHostId != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationHostId", _automationHostId);
                    if (!IsDeserializing)
                    {
                        if (AutomationHost != null && AutomationHost.AutomationHostId != value)
                        {
                            AutomationHost = null;
                        }
                    }
                    _automationHostId = value;
                    OnPropertyChanged("AutomationHostId");
                }
            }
        }
        private Nullable<int> _automationHostId;
        
        /// <summary>
        /// Nullable key for TestRunType; a loaded TestRunType with a different TestRunTypeId is
        /// detached before the new value is stored.
        /// </summary>
        [DataMember]
        public Nullable<int> TestRunTypeId
        {
            get
            {
                return _testRunTypeId;
            }
            set
            {
                if (_testRunTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunTypeId", _testRunTypeId);
                    if (!IsDeserializing)
                    {
                        if (TestRunType != null && TestRunType.TestRunTypeId != value)
                        {
                            TestRunType = null;
                        }
                    }
                    _testRunTypeId = value;
                    OnPropertyChanged("TestRunTypeId");
                }
            }
        }
        private Nullable<int> _testRunTypeId;
        
        /// <summary>
        /// Nullable key for Recurrence. It is not tied to IsAutoScheduled or to RecurrenceEnum by
        /// anything in this class.
        /// </summary>
        [DataMember]
        public Nullable<int> RecurrenceId
        {
            get
            {
                return _recurrenceId;
            }
            set
            {
                if (_recurrenceId != value)
                {
                    ChangeTracker.RecordOriginalValue("RecurrenceId", _recurrenceId);
                    if (!IsDeserializing)
                    {
                        if (Recurrence != null && Recurrence.RecurrenceId != value)
                        {
                            Recurrence = null;
                        }
                    }
                    _recurrenceId = value;
                    OnPropertyChanged("RecurrenceId");
                }
            }
        }
        private Nullable<int> _recurrenceId;
        
        /// <summary>
        /// Nullable key whose reference property is named Folder; a mismatching Folder is detached,
        /// which removes this set from that folder's TestSets.
        /// </summary>
        [DataMember]
        public Nullable<int> TestSetFolderId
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
                    if (!IsDeserializing)
                    {
                        if (Folder != null && Folder.TestSetFolderId != value)
                        {
                            Folder = null;
                        }
                    }
                    _testSetFolderId = value;
                    OnPropertyChanged("TestSetFolderId");
                }
            }
        }
        private Nullable<int> _testSetFolderId;
        
        /// <summary>
        /// Plain tracked scalar. String != compares content, so assigning an equal string records
        /// nothing and raises no event. A real change records the old value, then OnPropertyChanged
        /// marks the object Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
        
        /// <summary>
        /// Tracked the same way as Name. Null and the empty string are different values here, so
        /// switching between them counts as a change.
        /// </summary>
        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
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
        /// DateTime equality compares ticks only, so a value that differs just in Kind is treated
        /// as unchanged, is not stored, and the old Kind stays.
        /// </summary>
        [DataMember]
        public System.DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                if (_creationDate != value)
                {
                    ChangeTracker.RecordOriginalValue("CreationDate", _creationDate);
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        private System.DateTime _creationDate;
        
        /// <summary>
        /// Nullable date; two nulls compare equal, while moving between null and a date is a
        /// tracked change.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> PlannedDate
        {
            get
            {
                return _plannedDate;
            }
            set
            {
                if (_plannedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("PlannedDate", _plannedDate);
                    _plannedDate = value;
                    OnPropertyChanged("PlannedDate");
                }
            }
        }
        private Nullable<System.DateTime> _plannedDate;
        
        /// <summary>
        /// Nothing in this class refreshes this date when other properties change; it changes only
        /// when assigned.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get
            {
                return _lastUpdateDate;
            }
            set
            {
                if (_lastUpdateDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastUpdateDate", _lastUpdateDate);
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private System.DateTime _lastUpdateDate;
        
        /// <summary>
        /// Stored as given; the class does not check it against any attachment data.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("IsAttachments", _isAttachments);
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        private bool _isAttachments;
        
        /// <summary>
        /// Setting this only marks the object Modified through OnPropertyChanged. It does not move
        /// ChangeTracker.State to Deleted, so HandleObjectStateChanging, ClearNavigationProperties
        /// and child cascade deletion are not triggered by it.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("IsDeleted", _isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
        
        /// <summary>
        /// Tracked like any scalar, with its old value recorded; no code in this class compares it
        /// or sets it on its own.
        /// </summary>
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get
            {
                return _concurrencyDate;
            }
            set
            {
                if (_concurrencyDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ConcurrencyDate", _concurrencyDate);
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private System.DateTime _concurrencyDate;
        
        /// <summary>
        /// Nullable integer stored as given; no range is enforced, so zero or negative values are
        /// accepted.
        /// </summary>
        [DataMember]
        public Nullable<int> BuildExecuteTimeInterval
        {
            get
            {
                return _buildExecuteTimeInterval;
            }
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
        /// EstimatedDuration and ActualDuration are independent here: neither is derived from the
        /// other or from the counters, and null is distinct from 0.
        /// </summary>
        [DataMember]
        public Nullable<int> EstimatedDuration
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
        private Nullable<int> _estimatedDuration;
        
        [DataMember]
        public Nullable<int> ActualDuration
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
        private Nullable<int> _actualDuration;
        
        /// <summary>
        /// First of the six result counters summed by TestCaseCount. Counters are stored as given,
        /// with no check against negative values or against the number of items in
        /// TestSetTestCases.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountPassed", _countPassed);
                    _countPassed = value;
                    OnPropertyChanged("CountPassed");
                }
            }
        }
        private int _countPassed;
        
        /// <summary>
        /// Counter included in TestCaseCount; changing it records the old value and marks the
        /// object Modified like any scalar.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountFailed", _countFailed);
                    _countFailed = value;
                    OnPropertyChanged("CountFailed");
                }
            }
        }
        private int _countFailed;
        
        /// <summary>
        /// Counter included in TestCaseCount.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountCaution", _countCaution);
                    _countCaution = value;
                    OnPropertyChanged("CountCaution");
                }
            }
        }
        private int _countCaution;
        
        /// <summary>
        /// Counter included in TestCaseCount.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountBlocked", _countBlocked);
                    _countBlocked = value;
                    OnPropertyChanged("CountBlocked");
                }
            }
        }
        private int _countBlocked;
        
        /// <summary>
        /// Counter included in TestCaseCount.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountNotRun", _countNotRun);
                    _countNotRun = value;
                    OnPropertyChanged("CountNotRun");
                }
            }
        }
        private int _countNotRun;
        
        /// <summary>
        /// Last of the six counters; a new outcome counter would also have to be added to the sum
        /// in TestCaseCount to be counted there.
        /// </summary>
        [DataMember]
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
                    ChangeTracker.RecordOriginalValue("CountNotApplicable", _countNotApplicable);
                    _countNotApplicable = value;
                    OnPropertyChanged("CountNotApplicable");
                }
            }
        }
        private int _countNotApplicable;
        
        /// <summary>
        /// Nullable date set only by assignment; adding items to TestRuns does not update it in
        /// this class.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ExecutionDate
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
        private Nullable<System.DateTime> _executionDate;
        
        /// <summary>
        /// Not tied to DynamicQuery by this class; either can be set without the other.
        /// </summary>
        [DataMember]
        public bool IsDynamic
        {
            get
            {
                return _isDynamic;
            }
            set
            {
                if (_isDynamic != value)
                {
                    ChangeTracker.RecordOriginalValue("IsDynamic", _isDynamic);
                    _isDynamic = value;
                    OnPropertyChanged("IsDynamic");
                }
            }
        }
        private bool _isDynamic;
        
        /// <summary>
        /// Stored verbatim as a string; nothing here parses or runs it.
        /// </summary>
        [DataMember]
        public string DynamicQuery
        {
            get
            {
                return _dynamicQuery;
            }
            set
            {
                if (_dynamicQuery != value)
                {
                    ChangeTracker.RecordOriginalValue("DynamicQuery", _dynamicQuery);
                    _dynamicQuery = value;
                    OnPropertyChanged("DynamicQuery");
                }
            }
        }
        private string _dynamicQuery;
        
        /// <summary>
        /// Independent of RecurrenceId and Recurrence in this class; it can be true with no
        /// recurrence set.
        /// </summary>
        [DataMember]
        public bool IsAutoScheduled
        {
            get
            {
                return _isAutoScheduled;
            }
            set
            {
                if (_isAutoScheduled != value)
                {
                    ChangeTracker.RecordOriginalValue("IsAutoScheduled", _isAutoScheduled);
                    _isAutoScheduled = value;
                    OnPropertyChanged("IsAutoScheduled");
                }
            }
        }
        private bool _isAutoScheduled;
        
        /// <summary>
        /// Nullable key for TestConfigurationSet, handled like ReleaseId, including being cleared
        /// by FixupTestConfigurationSet when the reference becomes null.
        /// </summary>
        [DataMember]
        public Nullable<int> TestConfigurationSetId
        {
            get
            {
                return _testConfigurationSetId;
            }
            set
            {
                if (_testConfigurationSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationSetId", _testConfigurationSetId);
                    if (!IsDeserializing)
                    {
                        if (TestConfigurationSet != null && TestConfigurationSet.TestConfigurationSetId != value)
                        {
                            TestConfigurationSet = null;
                        }
                    }
                    _testConfigurationSetId = value;
                    OnPropertyChanged("TestConfigurationSetId");
                }
            }
        }
        private Nullable<int> _testConfigurationSetId;
        
        /// <summary>
        /// Nullable ordering value; null and 0 are distinct, and no uniqueness among sets is
        /// enforced here.
        /// </summary>
        [DataMember]
        public Nullable<int> Rank
        {
            get
            {
                return _rank;
            }
            set
            {
                if (_rank != value)
                {
                    ChangeTracker.RecordOriginalValue("Rank", _rank);
                    _rank = value;
                    OnPropertyChanged("Rank");
                }
            }
        }
        private Nullable<int> _rank;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Reference setters compare by reference, so assigning a different instance with the same
        /// key still runs fixup. The old value is captured before the field is overwritten because
        /// FixupAutomationHost needs it to remove this set from the old host's TestSets.
        /// OnNavigationPropertyChanged raises the event without touching object state; the object
        /// becomes Modified only through the key setter the fixup calls.
        /// </summary>
        [DataMember]
        public AutomationHost AutomationHost
        {
            get
            {
                return _automationHost;
            }
            set
            {
                if (!ReferenceEquals(_automationHost, value))
                {
                    var previousValue = _automationHost;
                    _automationHost = value;
                    FixupAutomationHost(previousValue);
                    OnNavigationPropertyChanged("AutomationHost");
                }
            }
        }
        private AutomationHost _automationHost;
        
        /// <summary>
        /// FixupProject moves this set between the projects' TestSets and copies ProjectId. Setting
        /// Project to null keeps the previous ProjectId, since that key cannot be null.
        /// </summary>
        [DataMember]
        public Project Project
        {
            get
            {
                return _project;
            }
            set
            {
                if (!ReferenceEquals(_project, value))
                {
                    var previousValue = _project;
                    _project = value;
                    FixupProject(previousValue);
                    OnNavigationPropertyChanged("Project");
                }
            }
        }
        private Project _project;
        
        /// <summary>
        /// Reference side of RecurrenceId; FixupRecurrence keeps both in step and clears the key
        /// when this becomes null.
        /// </summary>
        [DataMember]
        public Recurrence Recurrence
        {
            get
            {
                return _recurrence;
            }
            set
            {
                if (!ReferenceEquals(_recurrence, value))
                {
                    var previousValue = _recurrence;
                    _recurrence = value;
                    FixupRecurrence(previousValue);
                    OnNavigationPropertyChanged("Recurrence");
                }
            }
        }
        private Recurrence _recurrence;
        
        /// <summary>
        /// Reference side of ReleaseId. This single link is separate from ReleasesExecutionData,
        /// and neither updates the other here.
        /// </summary>
        [DataMember]
        public Release Release
        {
            get
            {
                return _release;
            }
            set
            {
                if (!ReferenceEquals(_release, value))
                {
                    var previousValue = _release;
                    _release = value;
                    FixupRelease(previousValue);
                    OnNavigationPropertyChanged("Release");
                }
            }
        }
        private Release _release;
        
        /// <summary>
        /// Created on first read with its CollectionChanged handler attached, so reads never return
        /// null. Replacing the whole collection is allowed only while tracking is off; once
        /// tracking is on the setter throws, and callers must add or remove items instead.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReleaseTestSet> ReleasesExecutionData
        {
            get
            {
                if (_releasesExecutionData == null)
                {
                    _releasesExecutionData = new TrackableCollection<ReleaseTestSet>();
                    _releasesExecutionData.CollectionChanged += FixupReleasesExecutionData;
                }
                return _releasesExecutionData;
            }
            set
            {
                if (!ReferenceEquals(_releasesExecutionData, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    // Handlers move from the old collection to the new one: the old collection
                    // stops driving fixup and its items stop listening for this set's deletion,
                    // while every item already in the new collection is hooked for cascade delete.
                    // No CollectionChanged event fires for items already inside the new
                    // collection, so their TestSet back reference is not set by this setter.
                    if (_releasesExecutionData != null)
                    {
                        _releasesExecutionData.CollectionChanged -= FixupReleasesExecutionData;
                        foreach (var item in _releasesExecutionData)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _releasesExecutionData = value;
                    if (_releasesExecutionData != null)
                    {
                        _releasesExecutionData.CollectionChanged += FixupReleasesExecutionData;
                        foreach (var item in _releasesExecutionData)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("ReleasesExecutionData");
                }
            }
        }
        private TrackableCollection<ReleaseTestSet> _releasesExecutionData;
        
        /// <summary>
        /// Lazily created and swapped under the same rules as ReleasesExecutionData, but its items
        /// are never hooked to HandleCascadeDelete, so this class does not mark runs deleted when
        /// the set is deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestRun> TestRuns
        {
            get
            {
                if (_testRuns == null)
                {
                    _testRuns = new TrackableCollection<TestRun>();
                    _testRuns.CollectionChanged += FixupTestRuns;
                }
                return _testRuns;
            }
            set
            {
                if (!ReferenceEquals(_testRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged -= FixupTestRuns;
                    }
                    _testRuns = value;
                    if (_testRuns != null)
                    {
                        _testRuns.CollectionChanged += FixupTestRuns;
                    }
                    OnNavigationPropertyChanged("TestRuns");
                }
            }
        }
        private TrackableCollection<TestRun> _testRuns;
        
        /// <summary>
        /// Reference side of TestRunTypeId, with the nullable-key clearing behavior of
        /// FixupTestRunType.
        /// </summary>
        [DataMember]
        public TestRunType TestRunType
        {
            get
            {
                return _testRunType;
            }
            set
            {
                if (!ReferenceEquals(_testRunType, value))
                {
                    var previousValue = _testRunType;
                    _testRunType = value;
                    FixupTestRunType(previousValue);
                    OnNavigationPropertyChanged("TestRunType");
                }
            }
        }
        private TestRunType _testRunType;
        
        /// <summary>
        /// Same lazy creation and swap rule as TestRuns, and likewise no cascade hooks for its
        /// items.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestRunsPending> PendingTestRuns
        {
            get
            {
                if (_pendingTestRuns == null)
                {
                    _pendingTestRuns = new TrackableCollection<TestRunsPending>();
                    _pendingTestRuns.CollectionChanged += FixupPendingTestRuns;
                }
                return _pendingTestRuns;
            }
            set
            {
                if (!ReferenceEquals(_pendingTestRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    if (_pendingTestRuns != null)
                    {
                        _pendingTestRuns.CollectionChanged -= FixupPendingTestRuns;
                    }
                    _pendingTestRuns = value;
                    if (_pendingTestRuns != null)
                    {
                        _pendingTestRuns.CollectionChanged += FixupPendingTestRuns;
                    }
                    OnNavigationPropertyChanged("PendingTestRuns");
                }
            }
        }
        private TrackableCollection<TestRunsPending> _pendingTestRuns;
        
        /// <summary>
        /// Reference to the containing folder; its key is TestSetFolderId, and FixupFolder keeps
        /// the folder's TestSets in step.
        /// </summary>
        [DataMember]
        public TestSetFolder Folder
        {
            get
            {
                return _folder;
            }
            set
            {
                if (!ReferenceEquals(_folder, value))
                {
                    var previousValue = _folder;
                    _folder = value;
                    FixupFolder(previousValue);
                    OnNavigationPropertyChanged("Folder");
                }
            }
        }
        private TestSetFolder _folder;
        
        /// <summary>
        /// Status reference; FixupStatus copies TestSetStatusId but, as that key is non-nullable,
        /// leaves it untouched when Status is cleared.
        /// </summary>
        [DataMember]
        public TestSetStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (!ReferenceEquals(_status, value))
                {
                    var previousValue = _status;
                    _status = value;
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }
        private TestSetStatus _status;
        
        /// <summary>
        /// Its items are hooked to cascade deletion both when added through the collection and when
        /// a replacement collection is assigned while tracking is off.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestSetDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    _discussions = new TrackableCollection<TestSetDiscussion>();
                    _discussions.CollectionChanged += FixupDiscussions;
                }
                return _discussions;
            }
            set
            {
                if (!ReferenceEquals(_discussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged -= FixupDiscussions;
                        foreach (var item in _discussions)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _discussions = value;
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                        foreach (var item in _discussions)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }
        private TrackableCollection<TestSetDiscussion> _discussions;
        
        /// <summary>
        /// Handled like ReleasesExecutionData: cascade hooks on every item, and a removed item that
        /// is not Added is marked deleted while tracking is on.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestSetParameter> ParameterValues
        {
            get
            {
                if (_parameterValues == null)
                {
                    _parameterValues = new TrackableCollection<TestSetParameter>();
                    _parameterValues.CollectionChanged += FixupParameterValues;
                }
                return _parameterValues;
            }
            set
            {
                if (!ReferenceEquals(_parameterValues, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged -= FixupParameterValues;
                        foreach (var item in _parameterValues)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _parameterValues = value;
                    if (_parameterValues != null)
                    {
                        _parameterValues.CollectionChanged += FixupParameterValues;
                        foreach (var item in _parameterValues)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("ParameterValues");
                }
            }
        }
        private TrackableCollection<TestSetParameter> _parameterValues;
        
        /// <summary>
        /// No cascade hooks; removing an item only clears its back reference and records the
        /// removal.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestSetTestCase> TestSetTestCases
        {
            get
            {
                if (_testSetTestCases == null)
                {
                    _testSetTestCases = new TrackableCollection<TestSetTestCase>();
                    _testSetTestCases.CollectionChanged += FixupTestSetTestCases;
                }
                return _testSetTestCases;
            }
            set
            {
                if (!ReferenceEquals(_testSetTestCases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
					
                    if (_testSetTestCases != null)
                    {
                        _testSetTestCases.CollectionChanged -= FixupTestSetTestCases;
                    }
                    _testSetTestCases = value;
                    if (_testSetTestCases != null)
                    {
                        _testSetTestCases.CollectionChanged += FixupTestSetTestCases;
                    }
                    OnNavigationPropertyChanged("TestSetTestCases");
                }
            }
        }
        private TrackableCollection<TestSetTestCase> _testSetTestCases;
        
        /// <summary>
        /// Stored in User.CreatedTestSets, while Owner uses User.OwnedTestSets, so one User can
        /// hold this set in both lists at once. CreatorId keeps its value when Creator is cleared.
        /// </summary>
        [DataMember]
        public User Creator
        {
            get
            {
                return _creator;
            }
            set
            {
                if (!ReferenceEquals(_creator, value))
                {
                    var previousValue = _creator;
                    _creator = value;
                    FixupCreator(previousValue);
                    OnNavigationPropertyChanged("Creator");
                }
            }
        }
        private User _creator;
        
        /// <summary>
        /// Owner link; clearing it also sets OwnerId to null through FixupOwner.
        /// </summary>
        [DataMember]
        public User Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                if (!ReferenceEquals(_owner, value))
                {
                    var previousValue = _owner;
                    _owner = value;
                    FixupOwner(previousValue);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }
        private User _owner;
        
        /// <summary>
        /// Reference side of TestConfigurationSetId; FixupTestConfigurationSet adds this set to the
        /// new configuration set's TestSets and copies its key.
        /// </summary>
        [DataMember]
        public TestConfigurationSet TestConfigurationSet
        {
            get
            {
                return _testConfigurationSet;
            }
            set
            {
                if (!ReferenceEquals(_testConfigurationSet, value))
                {
                    var previousValue = _testConfigurationSet;
                    _testConfigurationSet = value;
                    FixupTestConfigurationSet(previousValue);
                    OnNavigationPropertyChanged("TestConfigurationSet");
                }
            }
        }
        private TestConfigurationSet _testConfigurationSet;

        #endregion

        #region Change Tracking
	
        /// <summary>
        /// Called by scalar and key setters. Added and Deleted are left as they are so a scalar
        /// edit does not overwrite them; any other state becomes Modified. Listeners then receive
        /// the property name through the private event.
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
        /// Raises the event only. Object state is unchanged because a reference change is recorded
        /// through original values in the Fixup methods and through the key setter they call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation: the event is reachable only through an INotifyPropertyChanged
        /// reference, and handlers are stored in the private _propertyChanged delegate that both
        /// raise methods invoke.
        /// </summary>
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
        
        /// <summary>
        /// Created on first access, so it is never null when read, and HandleObjectStateChanging is
        /// attached at that moment. Marked DataMember, so the tracker is serialized together with
        /// the entity.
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
            // Assigning a tracker moves this entity's own deletion handler from the old tracker to
            // the new one; assigning null detaches it, and the next read then creates a fresh
            // tracker.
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
        /// When this set is about to become Deleted, every reference and collection is cleared,
        /// which through the Fixup methods removes it from related objects' collections. Children
        /// hooked with HandleCascadeDelete react to the same tracker event.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
		
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; every Fixup method and
        /// every key setter checks it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before the serializer assigns members, so the setters it calls store values without
        /// running fixup or detaching references.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are assigned: fixups resume, and tracking is switched on so any
        /// later edit is recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
		
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// When attached to a tracker's ObjectStateChanging event, marks this test set deleted as
        /// soon as that tracker moves to Deleted; any other new state is ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Assigning null to each reference runs its Fixup, which removes this set from the related
        /// object's collection and, for nullable keys, clears the key. The non-nullable keys
        /// ProjectId, TestSetStatusId and CreatorId keep their values. Each collection is then
        /// emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AutomationHost = null;
            Project = null;
            Recurrence = null;
            Release = null;
            ReleasesExecutionData.Clear();
            TestRuns.Clear();
            TestRunType = null;
            PendingTestRuns.Clear();
            Folder = null;
            Status = null;
            Discussions.Clear();
            ParameterValues.Clear();
            TestSetTestCases.Clear();
            Creator = null;
            Owner = null;
            TestConfigurationSet = null;
        }

        /// <summary>
        /// Keeps both sides of the link in step after AutomationHost changes. The old host loses
        /// this set from its TestSets, the new host gains it unless already present, so Contains
        /// prevents duplicates, and the key is copied, or set to null when there is no host and
        /// skipKeys is false.
        /// </summary>
        private void FixupAutomationHost(AutomationHost previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (AutomationHost != null)
            {
                if (!AutomationHost.TestSets.Contains(this))
                {
                    AutomationHost.TestSets.Add(this);
                }
                AutomationHostId = AutomationHost.AutomationHostId;
            }
            else if (!skipKeys)
            {
                AutomationHostId = null;
            }
            // Original-value bookkeeping: if the recorded original equals the current reference,
            // the change has been undone and the entry is removed; otherwise the previous value is
            // recorded. Example: host A to B records A; B back to A finds A and removes the entry.
            // A newly linked host that is not yet tracking is started so its own edits are
            // recorded too.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AutomationHost")
                    && ChangeTracker.OriginalValues["AutomationHost"] == AutomationHost)
                {
                    ChangeTracker.OriginalValues.Remove("AutomationHost");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AutomationHost", previousValue);
                }
                if (AutomationHost != null && !AutomationHost.ChangeTracker.ChangeTrackingEnabled)
                {
                    AutomationHost.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupAutomationHost, with no skipKeys parameter and no key clearing, since
        /// ProjectId is a non-nullable int.
        /// </summary>
        private void FixupProject(Project previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (Project != null)
            {
                if (!Project.TestSets.Contains(this))
                {
                    Project.TestSets.Add(this);
                }
                ProjectId = Project.ProjectId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Project")
                    && ChangeTracker.OriginalValues["Project"] == Project)
                {
                    ChangeTracker.OriginalValues.Remove("Project");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Project", previousValue);
                }
                if (Project != null && !Project.ChangeTracker.ChangeTrackingEnabled)
                {
                    Project.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for Recurrence and RecurrenceId, including the undo check on the "Recurrence"
        /// original-value entry.
        /// </summary>
        private void FixupRecurrence(Recurrence previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (Recurrence != null)
            {
                if (!Recurrence.TestSets.Contains(this))
                {
                    Recurrence.TestSets.Add(this);
                }
                RecurrenceId = Recurrence.RecurrenceId;
            }
            else if (!skipKeys)
            {
                RecurrenceId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Recurrence")
                    && ChangeTracker.OriginalValues["Recurrence"] == Recurrence)
                {
                    ChangeTracker.OriginalValues.Remove("Recurrence");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Recurrence", previousValue);
                }
                if (Recurrence != null && !Recurrence.ChangeTracker.ChangeTrackingEnabled)
                {
                    Recurrence.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for Release and ReleaseId; it does not touch ReleasesExecutionData.
        /// </summary>
        private void FixupRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (Release != null)
            {
                if (!Release.TestSets.Contains(this))
                {
                    Release.TestSets.Add(this);
                }
                ReleaseId = Release.ReleaseId;
            }
            else if (!skipKeys)
            {
                ReleaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Release")
                    && ChangeTracker.OriginalValues["Release"] == Release)
                {
                    ChangeTracker.OriginalValues.Remove("Release");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Release", previousValue);
                }
                if (Release != null && !Release.ChangeTracker.ChangeTrackingEnabled)
                {
                    Release.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for TestRunType and TestRunTypeId.
        /// </summary>
        private void FixupTestRunType(TestRunType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (TestRunType != null)
            {
                if (!TestRunType.TestSets.Contains(this))
                {
                    TestRunType.TestSets.Add(this);
                }
                TestRunTypeId = TestRunType.TestRunTypeId;
            }
            else if (!skipKeys)
            {
                TestRunTypeId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestRunType")
                    && ChangeTracker.OriginalValues["TestRunType"] == TestRunType)
                {
                    ChangeTracker.OriginalValues.Remove("TestRunType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestRunType", previousValue);
                }
                if (TestRunType != null && !TestRunType.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestRunType.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for Folder, writing TestSetFolderId and recording originals under the
        /// "Folder" key.
        /// </summary>
        private void FixupFolder(TestSetFolder previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (Folder != null)
            {
                if (!Folder.TestSets.Contains(this))
                {
                    Folder.TestSets.Add(this);
                }
                TestSetFolderId = Folder.TestSetFolderId;
            }
            else if (!skipKeys)
            {
                TestSetFolderId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Folder")
                    && ChangeTracker.OriginalValues["Folder"] == Folder)
                {
                    ChangeTracker.OriginalValues.Remove("Folder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Folder", previousValue);
                }
                if (Folder != null && !Folder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Folder.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for Status; with a non-nullable key it has no skipKeys parameter and no
        /// key-clearing branch.
        /// </summary>
        private void FixupStatus(TestSetStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (Status != null)
            {
                if (!Status.TestSets.Contains(this))
                {
                    Status.TestSets.Add(this);
                }
                TestSetStatusId = Status.TestSetStatusId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Status")
                    && ChangeTracker.OriginalValues["Status"] == Status)
                {
                    ChangeTracker.OriginalValues.Remove("Status");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Status", previousValue);
                }
                if (Status != null && !Status.ChangeTracker.ChangeTrackingEnabled)
                {
                    Status.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps using User.CreatedTestSets and Creator.UserId; CreatorId is left untouched
        /// when Creator becomes null.
        /// </summary>
        private void FixupCreator(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.CreatedTestSets.Contains(this))
            {
                previousValue.CreatedTestSets.Remove(this);
            }
			
            if (Creator != null)
            {
                if (!Creator.CreatedTestSets.Contains(this))
                {
                    Creator.CreatedTestSets.Add(this);
                }
                CreatorId = Creator.UserId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Creator")
                    && ChangeTracker.OriginalValues["Creator"] == Creator)
                {
                    ChangeTracker.OriginalValues.Remove("Creator");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Creator", previousValue);
                }
                if (Creator != null && !Creator.ChangeTracker.ChangeTrackingEnabled)
                {
                    Creator.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps using User.OwnedTestSets and Owner.UserId, and, unlike FixupCreator, clears
        /// OwnerId when Owner becomes null and skipKeys is false.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.OwnedTestSets.Contains(this))
            {
                previousValue.OwnedTestSets.Remove(this);
            }
			
            if (Owner != null)
            {
                if (!Owner.OwnedTestSets.Contains(this))
                {
                    Owner.OwnedTestSets.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                OwnerId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Owner")
                    && ChangeTracker.OriginalValues["Owner"] == Owner)
                {
                    ChangeTracker.OriginalValues.Remove("Owner");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Owner", previousValue);
                }
                if (Owner != null && !Owner.ChangeTracker.ChangeTrackingEnabled)
                {
                    Owner.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for TestConfigurationSet and TestConfigurationSetId.
        /// </summary>
        private void FixupTestConfigurationSet(TestConfigurationSet previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (previousValue != null && previousValue.TestSets.Contains(this))
            {
                previousValue.TestSets.Remove(this);
            }
			
            if (TestConfigurationSet != null)
            {
                if (!TestConfigurationSet.TestSets.Contains(this))
                {
                    TestConfigurationSet.TestSets.Add(this);
                }
                TestConfigurationSetId = TestConfigurationSet.TestConfigurationSetId;
            }
            else if (!skipKeys)
            {
                TestConfigurationSetId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestConfigurationSet")
                    && ChangeTracker.OriginalValues["TestConfigurationSet"] == TestConfigurationSet)
                {
                    ChangeTracker.OriginalValues.Remove("TestConfigurationSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationSet", previousValue);
                }
                if (TestConfigurationSet != null && !TestConfigurationSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestConfigurationSet.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every change to ReleasesExecutionData. Each added item gets this set as its
        /// TestSet, starts tracking if this set is tracking, is recorded as an addition, and is
        /// hooked to this set's deletion. Each removed item loses the back reference only if it
        /// still points here, so an item already moved to another set keeps its new owner.
        /// </summary>
        private void FixupReleasesExecutionData(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                // foreach with a typed variable casts each element, so an item of another type in
                // NewItems throws InvalidCastException.
                foreach (ReleaseTestSet item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ReleasesExecutionData", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (ReleaseTestSet item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    // With tracking on, a removed item that is not in the Added state is marked
                    // deleted, while an Added item keeps its state.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ReleasesExecutionData", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unhooked whether or not tracking is on, matching the unconditional hook made
                    // when the item was added.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same add and remove steps as FixupReleasesExecutionData, but without cascade hooks and
        /// without marking removed runs deleted; a removed run is only detached and recorded as
        /// removed.
        /// </summary>
        private void FixupTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                foreach (TestRun item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRuns", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestRun item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handled like FixupTestRuns: back reference, tracking start and addition or removal
        /// records, with no cascade hooks and no deletion of removed items.
        /// </summary>
        private void FixupPendingTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                foreach (TestRunsPending item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PendingTestRuns", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestRunsPending item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PendingTestRuns", item);
                    }
                }
            }
        }

        /// <summary>
        /// Adds and removes cascade hooks like ReleasesExecutionData, but a removed discussion is
        /// not marked deleted; only its back reference and the removal record change.
        /// </summary>
        private void FixupDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                foreach (TestSetDiscussion item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestSetDiscussion item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same as FixupReleasesExecutionData: cascade hooks on add and remove, and a removed item
        /// that is not Added is marked deleted while tracking is on.
        /// </summary>
        private void FixupParameterValues(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                foreach (TestSetParameter item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParameterValues", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestSetParameter item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParameterValues", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Handled like FixupTestRuns: no cascade hooks, and a removed test case is detached and
        /// recorded but not marked deleted.
        /// </summary>
        private void FixupTestSetTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
			
            if (e.NewItems != null)
            {
                foreach (TestSetTestCase item in e.NewItems)
                {
                    item.TestSet = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSetTestCases", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestSetTestCase item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestSet, this))
                    {
                        item.TestSet = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSetTestCases", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Always the constant "TX", the prefix used in ArtifactToken.
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return ARTIFACT_PREFIX;
            }
        }

        /// <summary>
        /// Fixed type tag from the base Artifact enumeration for every instance of this class.
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                return DataModel.Artifact.ArtifactTypeEnum.TestSet;
            }
        }

        /// <summary>
        /// Prefix, a colon, then the key as text; for TestSetId 42 this gives "TX:42", and for an
        /// unsaved set still holding the default key 0 it gives "TX:0".
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                return ArtifactPrefix + ":" + TestSetId.ToString();
            }
        }

        /// <summary>
        /// Same value as TestSetId, exposed through the base Artifact contract.
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                return TestSetId;
            }
        }

        /// <summary>
        /// Sum of the six stored counters, read fresh on each call; nothing is cached. Example:
        /// Passed 4, Failed 2, NotRun 3, Blocked 1, Caution 0, NotApplicable 0 gives 10. It is not
        /// computed from TestSetTestCases.
        /// </summary>
        public int TestCaseCount
        {
            get
            {
                return this.CountBlocked + this.CountCaution + this.CountFailed + this.CountNotApplicable + this.CountNotRun + this.CountPassed;
            }
        }
    }
}
