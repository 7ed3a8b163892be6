/*
 * Holds one requirement as a serializable entity that tracks its own changes. It carries scalar
 * fields, foreign-key ids, single navigation references and child collections, and keeps them in
 * step with each other and with an ObjectChangeTracker. Scalar setters ignore unchanged values,
 * hand the old value to the tracker and mark the object Modified through OnPropertyChanged.
 * Assigning a reference runs a Fixup method that updates the other side's list and copies its id
 * into the foreign key. Collection edits run handlers that set back-references. While
 * DataContractSerializer fills the object, IsDeserializing suppresses this linking, and tracking
 * is switched on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// An individual requirement in the system
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Project))]
    [KnownType(typeof(User))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(RequirementUser))]
    [KnownType(typeof(RequirementStatus))]
    [KnownType(typeof(RequirementStep))]
    [KnownType(typeof(RequirementType))]
    [KnownType(typeof(Component))]
    [KnownType(typeof(Importance))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(RequirementDiscussion))]
    [KnownType(typeof(Release))]
    [KnownType(typeof(TestStep))]
    [KnownType(typeof(ProjectGoal))]
    [KnownType(typeof(ProjectGroupRequirementProjectRequirement))]
    public class Requirement : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        //Constants
        public const string ARTIFACT_PREFIX = "RQ";

        //Fields
        private int _requirementId;
        /// <summary>
        /// Foreign-key fields. The required keys (_authorId, _projectId, _requirementTypeId,
        /// _requirementStatusId) are plain int. The optional ones are Nullable&lt;int&gt;, and only
        /// the optional ones are reset to null when their navigation reference is cleared.
        /// </summary>
        private int _authorId;
        private Nullable<int> _ownerId;
        private Nullable<int> _releaseId;
        private int _projectId;
        private int _requirementTypeId;
        private int _requirementStatusId;
        private Nullable<int> _componentId;
        private Nullable<int> _importanceId;
        private string _name;
        private DateTime _creationDate;
        private string _indentLevel;
        private string _description;
        private DateTime _lastUpdateDate;
        private bool _isSummary;
        private bool _isAttachments;
        /// <summary>
        /// Coverage and task roll-up values. Their public properties have internal setters, so code
        /// outside this assembly can read them but not write them.
        /// </summary>
        private int _coverageCountTotal;
        private int _coverageCountPassed;
        private int _coverageCountFailed;
        private int _coverageCountCaution;
        private int _coverageCountBlocked;
        private int _taskCount;
        private Nullable<int> _taskEstimatedEffort;
        private Nullable<int> _taskActualEffort;
        private Nullable<int> _taskProjectedEffort;
        private Nullable<int> _taskRemainingEffort;
        private int _taskPercentOnTime;
        private int _taskPercentLateFinish;
        private int _taskPercentNotStart;
        private int _taskPercentLateStart;
        private bool _isDeleted;
        private DateTime _concurrencyDate;
        /// <summary>
        /// Decimal rather than int, so a fractional estimate such as 0.5 points can be held.
        /// </summary>
        private Nullable<decimal> _estimatePoints;
        private Nullable<int> _estimatedEffort;
        private Nullable<int> _rank;
        private Nullable<int> _goalId;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private Nullable<int> _percentComplete;
        private bool _isSuspect;
        /// <summary>
        /// Navigation references. Each is kept consistent with its foreign-key field above by the
        /// property setters and the Fixup methods further down.
        /// </summary>
        private Project _project;
        private User _author;
        /// <summary>
        /// Collection fields start null. Reading the property the first time creates the collection
        /// and hooks the matching Fixup handler to its CollectionChanged event.
        /// </summary>
        private TrackableCollection<TestCase> _testCases;
        private TrackableCollection<RequirementUser> _userViewState;
        private RequirementStatus _status;
        private TrackableCollection<RequirementStep> _steps;
        private RequirementType _type;
        private User _owner;
        private Component _component;
        private Importance _importance;
        private TrackableCollection<Task> _tasks;
        private TrackableCollection<RequirementDiscussion> _discussions;
        private Release _release;
        private TrackableCollection<TestStep> _testSteps;
        private ProjectGoal _goal;
        private TrackableCollection<ProjectGroupRequirementProjectRequirement> _projectGroupRequirements;
        /// <summary>
        /// Created on the first read of ChangeTracker, so the first setter that touches the tracker
        /// brings one into being.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Available requirement statuses
        /// </summary>
        public enum RequirementStatusEnum
        {
            /// <summary>
            /// Values start at 1 and no member has 0, so default(RequirementStatusEnum) is not a
            /// named status. Because every number is assigned explicitly, reordering the members
            /// would not change them.
            /// </summary>
            Requested = 1,
            Planned = 2,
            InProgress = 3,
            Developed = 4,
            Accepted = 5,
            Rejected = 6,
            UnderReview = 7,
            Obsolete = 8,
            Tested = 9,
            Completed = 10,
            ReadyForReview = 11,
            ReadyForTest = 12,
            Released = 13,
            DesignInProcess = 14,
            DesignApproval = 15,
            Documented = 16,
        }

        /// <summary>
        /// The actual artifact ID
        /// </summary>
        [DataMember]
        public int RequirementId
        {
            get
            {
                return _requirementId;
            }
            set
            {
                // Assigning the current id again does nothing: no exception, no event, no state
                // change.
                if (_requirementId != value)
                {
                    // The id is part of the object's key. Once tracking is on, it may change only
                    // while the object is in the Added state. For example, a new Added requirement
                    // can receive id 42, but an Unchanged or Modified one throws here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RequirementId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Unlike the other scalar setters, no original value is recorded for the key.
                    // OnPropertyChanged still runs, and it leaves an Added object in the Added
                    // state.
                    _requirementId = value;
                    OnPropertyChanged("RequirementId");
                }
            }
        }

        /// <summary>
        /// The id of the user that originally wrote the requirement
        /// </summary>
        [DataMember]
        public int AuthorId //Author User that owns the requirement (the user who the requirement was originally written by)
        {
            get
            {
                return _authorId;
            }
            set
            {
                if (_authorId != value)
                {
                    // The prior id goes to the tracker before the navigation reference or the
                    // field changes, so the value captured is the one in place before this
                    // assignment.
                    ChangeTracker.RecordOriginalValue("AuthorId", _authorId);
                    // While deserializing, Author may not be filled in yet, so the reference is
                    // left alone; the Fixup methods skip their work in that phase too.
                    if (!IsDeserializing)
                    {
                        // A loaded Author that no longer matches the new id is dropped. Example:
                        // Author has UserId 7 and AuthorId is set to 9. Author becomes null,
                        // FixupAuthor removes this requirement from that user's
                        // AuthoredRequirements, and the id ends at 9, because FixupAuthor writes
                        // AuthorId only when an Author is present. When FixupAuthor itself assigns
                        // AuthorId = Author.UserId, the ids already match and nothing is dropped.
                        if (Author != null && Author.UserId != value)
                        {
                            Author = null;
                        }
                    }
                    _authorId = value;
                    OnPropertyChanged("AuthorId");
                }
            }
        }

        /// <summary>
        /// The id of the user that owns the requirement
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId //Current Owner User that owns the requirement (may be different to original author)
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
                        // Because OwnerId is optional, clearing Owner re-enters this setter.
                        // Example: Owner has UserId 7, _ownerId is 7, and OwnerId is set to 9.
                        // Owner becomes null, and FixupOwner sets OwnerId to null through this
                        // same setter, recording 7 and raising OwnerId. The outer call then stores
                        // 9 and raises OwnerId a second time.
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

        /// <summary>
        /// The id of the release that the requirement is planned for
        /// </summary>
        [DataMember]
        public Nullable<int> ReleaseId //Current Release the Requirement is associated with (or null if no release)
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
                        // Setting ReleaseId to null while a Release is loaded also drops it, since
                        // an int ReleaseId never equals null. As with OwnerId, FixupRelease then
                        // writes null through this setter before this call stores its own value.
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

        /// <summary>
        /// The id of the project that owns the requirement
        /// </summary>
        [DataMember]
        public int ProjectId //What project the Requirement is associated with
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
                    if (!IsDeserializing)
                    {
                        // Project is a required link, so dropping a mismatched Project leaves the
                        // id to this setter alone; FixupProject writes ProjectId only when a
                        // Project is present.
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

        /// <summary>
        /// The id of the type of requirement
        /// </summary>
        [DataMember]
        public int RequirementTypeId //What type the Requirement is
        {
            get
            {
                return _requirementTypeId;
            }
            set
            {
                if (_requirementTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("RequirementTypeId", _requirementTypeId);
                    if (!IsDeserializing)
                    {
                        // A Type whose RequirementTypeId differs from the new id is detached, and
                        // FixupType removes this requirement from that type's Requirements list.
                        if (Type != null && Type.RequirementTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _requirementTypeId = value;
                    OnPropertyChanged("RequirementTypeId");
                }
            }
        }

        /// <summary>
        /// The id of the status the requirement is in
        /// </summary>
        [DataMember]
        public int RequirementStatusId //What status the Requirement is in
        {
            get
            {
                return _requirementStatusId;
            }
            set
            {
                if (_requirementStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("RequirementStatusId", _requirementStatusId);
                    if (!IsDeserializing)
                    {
                        // The id is stored as given; nothing here limits it to the
                        // RequirementStatusEnum values.
                        if (Status != null && Status.RequirementStatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _requirementStatusId = value;
                    OnPropertyChanged("RequirementStatusId");
                }
            }
        }

        /// <summary>
        /// The id of the component the requirement is mapped to
        /// </summary>
        [DataMember]
        public Nullable<int> ComponentId //What component the Requirement is associated with
        {
            get
            {
                return _componentId;
            }
            set
            {
                if (_componentId != value)
                {
                    ChangeTracker.RecordOriginalValue("ComponentId", _componentId);
                    if (!IsDeserializing)
                    {
                        // Example: _componentId is 3, a Component is loaded, and ComponentId is
                        // set to null. The Component is dropped, FixupComponent sets ComponentId
                        // to null through this setter (recording 3 and raising the event), and
                        // this call then stores null again and raises ComponentId once more.
                        if (Component != null && Component.ComponentId != value)
                        {
                            Component = null;
                        }
                    }
                    _componentId = value;
                    OnPropertyChanged("ComponentId");
                }
            }
        }

        /// <summary>
        /// The id of the importance of the requirement
        /// </summary>
        [DataMember]
        public Nullable<int> ImportanceId //What importance the Requirement is associated with
        {
            get
            {
                return _importanceId;
            }
            set
            {
                if (_importanceId != value)
                {
                    ChangeTracker.RecordOriginalValue("ImportanceId", _importanceId);
                    if (!IsDeserializing)
                    {
                        // Importance follows the same optional-key pattern as ComponentId, so an
                        // Importance with a different ImportanceId is detached before the new id
                        // is stored.
                        if (Importance != null && Importance.ImportanceId != value)
                        {
                            Importance = null;
                        }
                    }
                    _importanceId = value;
                    OnPropertyChanged("ImportanceId");
                }
            }
        }

        /// <summary>
        /// The name of the requirement
        /// </summary>
        [DataMember]
        public string Name //This is the name of the requirements
        {
            get
            {
                return _name;
            }
            set
            {
                // String comparison here is by value, so assigning an equal string held in a
                // different object records nothing and raises no event. Null and empty strings
                // differ, so switching between them counts as a change.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// The date the requirement was created
        /// </summary>
        [DataMember]
        public DateTime CreationDate //This is the date when the requirement was created
        {
            get
            {
                return _creationDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a local and a UTC value
                // with the same ticks are treated as unchanged and not recorded.
                if (_creationDate != value)
                {
                    ChangeTracker.RecordOriginalValue("CreationDate", _creationDate);
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        /// <summary>
        /// The indentation of the requirement in a hierarchical list from 1-N
        /// </summary>
        [DataMember]
        public string IndentLevel
        {
            get
            {
                return _indentLevel;
            }
            set
            {
                // IndentLevel is stored as a string; this setter neither parses nor checks its
                // format.
                if (_indentLevel != value)
                {
                    ChangeTracker.RecordOriginalValue("IndentLevel", _indentLevel);
                    _indentLevel = value;
                    OnPropertyChanged("IndentLevel");
                }
            }
        }

        /// <summary>
        /// The description of the requirement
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
                // Any string, null included, is stored as given; no length or content check is
                // made here.
                if (_description != value)
                {
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// The date the record was last updated
        /// </summary>
        [DataMember]
        public DateTime LastUpdateDate
        {
            get
            {
                return _lastUpdateDate;
            }
            set
            {
                if (_lastUpdateDate != value)
                {
                    // Writing this timestamp is itself a tracked change, so updating it alone
                    // moves an Unchanged object to Modified.
                    ChangeTracker.RecordOriginalValue("LastUpdateDate", _lastUpdateDate);
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }

        /// <summary>
        /// Is the requirement a summary item?
        /// </summary>
        [DataMember]
        public bool IsSummary
        {
            get
            {
                return _isSummary;
            }
            set
            {
                if (_isSummary != value)
                {
                    // Like every scalar setter, a real change here records the old flag and marks
                    // the object Modified unless it is Added or Deleted.
                    ChangeTracker.RecordOriginalValue("IsSummary", _isSummary);
                    _isSummary = value;
                    OnPropertyChanged("IsSummary");
                }
            }
        }

        /// <summary>
        /// Does the requirement have attachments?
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

        /// <summary>
        /// Gets the requirement token based on the artifact prefix and artifact Id
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Built from ArtifactPrefix and the key. RequirementId 42 gives "RQ:42"; a
                // requirement whose id is still 0 gives "RQ:0".
                return ArtifactPrefix + ":" + (RequirementId.ToString());
            }
        }

        /// <summary>
        /// The number of test cases that map to this requirement
        /// </summary>
        [DataMember]
        public int CoverageCountTotal
        {
            get
            {
                return _coverageCountTotal;
            }
            // The setter is internal, but a write from inside the assembly still records the old
            // count and can move the object to Modified, just as a public setter would.
            internal set
            {
                if (_coverageCountTotal != value)
                {
                    ChangeTracker.RecordOriginalValue("CoverageCountTotal", _coverageCountTotal);
                    _coverageCountTotal = value;
                    OnPropertyChanged("CoverageCountTotal");
                }
            }
        }

        /// <summary>
        /// The number of passed test cases  that map to this requirement
        /// </summary>
        [DataMember]
        public int CoverageCountPassed
        {
            get
            {
                return _coverageCountPassed;
            }
            internal set
            {
                if (_coverageCountPassed != value)
                {
                    ChangeTracker.RecordOriginalValue("CoverageCountPassed", _coverageCountPassed);
                    _coverageCountPassed = value;
                    OnPropertyChanged("CoverageCountPassed");
                }
            }
        }

        /// <summary>
        /// The number of failed test cases  that map to this requirement
        /// </summary>
        [DataMember]
        public int CoverageCountFailed
        {
            get
            {
                return _coverageCountFailed;
            }
            internal set
            {
                if (_coverageCountFailed != value)
                {
                    ChangeTracker.RecordOriginalValue("CoverageCountFailed", _coverageCountFailed);
                    _coverageCountFailed = value;
                    OnPropertyChanged("CoverageCountFailed");
                }
            }
        }

        /// <summary>
        /// The number of caution test cases  that map to this requirement
        /// </summary>
        [DataMember]
        public int CoverageCountCaution
        {
            get
            {
                return _coverageCountCaution;
            }
            internal set
            {
                if (_coverageCountCaution != value)
                {
                    ChangeTracker.RecordOriginalValue("CoverageCountCaution", _coverageCountCaution);
                    _coverageCountCaution = value;
                    OnPropertyChanged("CoverageCountCaution");
                }
            }
        }

        /// <summary>
        /// The number of blocked test cases that map to this requirement
        /// </summary>
        [DataMember]
        public int CoverageCountBlocked
        {
            get
            {
                return _coverageCountBlocked;
            }
            internal set
            {
                if (_coverageCountBlocked != value)
                {
                    ChangeTracker.RecordOriginalValue("CoverageCountBlocked", _coverageCountBlocked);
                    _coverageCountBlocked = value;
                    OnPropertyChanged("CoverageCountBlocked");
                }
            }
        }

        /// <summary>
        /// The number of tasks that map to this requirement
        /// </summary>
        [DataMember]
        public int TaskCount
        {
            get
            {
                return _taskCount;
            }
            // TaskCount is stored as given; this class does not count the Tasks collection to
            // produce it.
            internal set
            {
                if (_taskCount != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskCount", _taskCount);
                    _taskCount = value;
                    OnPropertyChanged("TaskCount");
                }
            }
        }

        /// <summary>
        /// The estimated effort for the mapped tasks
        /// </summary>
        [DataMember]
        public Nullable<int> TaskEstimatedEffort //Estimate Effort calculated through mapped tasks (minutes) - Read Only
        {
            get
            {
                return _taskEstimatedEffort;
            }
            // Nullable, so null (no figure) stays distinct from 0. This class never computes the
            // value from Tasks; it holds whatever internal code assigns.
            internal set
            {
                if (_taskEstimatedEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskEstimatedEffort", _taskEstimatedEffort);
                    _taskEstimatedEffort = value;
                    OnPropertyChanged("TaskEstimatedEffort");
                }
            }
        }

        /// <summary>
        /// The projected task actual effort
        /// </summary>
        [DataMember]
        public Nullable<int> TaskActualEffort //Actual Effort calculated through mapped tasks (minutes) - Read Only
        {
            get
            {
                return _taskActualEffort;
            }
            internal set
            {
                if (_taskActualEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskActualEffort", _taskActualEffort);
                    _taskActualEffort = value;
                    OnPropertyChanged("TaskActualEffort");
                }
            }
        }

        /// <summary>
        /// The projected task effort
        /// </summary>
        [DataMember]
        public Nullable<int> TaskProjectedEffort //Projected Effort, calculated through mapped tasks (minutes) - Read Only
        {
            get
            {
                return _taskProjectedEffort;
            }
            internal set
            {
                if (_taskProjectedEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskProjectedEffort", _taskProjectedEffort);
                    _taskProjectedEffort = value;
                    OnPropertyChanged("TaskProjectedEffort");
                }
            }
        }

        /// <summary>
        /// The project task remaining effort
        /// </summary>
        [DataMember]
        public Nullable<int> TaskRemainingEffort //Remaining Effort calculated through mapped tasks (minutes) - Read Only
        {
            get
            {
                return _taskRemainingEffort;
            }
            internal set
            {
                if (_taskRemainingEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskRemainingEffort", _taskRemainingEffort);
                    _taskRemainingEffort = value;
                    OnPropertyChanged("TaskRemainingEffort");
                }
            }
        }

        /// <summary>
        /// The % of mapped tasks that have an OnTime projection status
        /// </summary>
        [DataMember]
        public int TaskPercentOnTime //% of the mapped Tasks with an OnTime status - Read Only
        {
            get
            {
                return _taskPercentOnTime;
            }
            // Stored as a plain int. Nothing here keeps the four task percentages within 0 to 100
            // or makes them add up to 100.
            internal set
            {
                if (_taskPercentOnTime != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskPercentOnTime", _taskPercentOnTime);
                    _taskPercentOnTime = value;
                    OnPropertyChanged("TaskPercentOnTime");
                }
            }
        }

        /// <summary>
        /// The % of mapped tasks that have a LateFinish projection status
        /// </summary>
        [DataMember]
        public int TaskPercentLateFinish //% of mapped Tasks with a LateFinish status - Read Only
        {
            get
            {
                return _taskPercentLateFinish;
            }
            internal set
            {
                if (_taskPercentLateFinish != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskPercentLateFinish", _taskPercentLateFinish);
                    _taskPercentLateFinish = value;
                    OnPropertyChanged("TaskPercentLateFinish");
                }
            }
        }

        /// <summary>
        /// The % of mapped tasks that have a NotStart projection status
        /// </summary>
        [DataMember]
        public int TaskPercentNotStart//% of mapped Tasks with a NotStarted status - Read Only
        {
            get
            {
                return _taskPercentNotStart;
            }
            internal set
            {
                if (_taskPercentNotStart != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskPercentNotStart", _taskPercentNotStart);
                    _taskPercentNotStart = value;
                    OnPropertyChanged("TaskPercentNotStart");
                }
            }
        }

        /// <summary>
        /// The % of mapped tasks that have a LateStart projection status
        /// </summary>
        [DataMember]
        public int TaskPercentLateStart//% of mapped Tasks with a LateStart status - Read Only
        {
            get
            {
                return _taskPercentLateStart;
            }
            internal set
            {
                if (_taskPercentLateStart != value)
                {
                    ChangeTracker.RecordOriginalValue("TaskPercentLateStart", _taskPercentLateStart);
                    _taskPercentLateStart = value;
                    OnPropertyChanged("TaskPercentLateStart");
                }
            }
        }

        /// <summary>
        /// Is the requirement deleted
        /// </summary>
        [DataMember]
        public bool IsDeleted //Whether the requirement is deleted or not
        {
            get
            {
                return _isDeleted;
            }
            // An ordinary tracked flag. Setting it moves the object to Modified, not Deleted, so
            // it does not trigger ClearNavigationProperties in HandleObjectStateChanging.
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

        /// <summary>
        /// The concurrency date of the requirement
        /// </summary>
        [DataMember]
        public DateTime ConcurrencyDate
        {
            get
            {
                return _concurrencyDate;
            }
            // This class only stores the value and compares it to detect a change; it performs no
            // concurrency check of its own.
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

        /// <summary>
        /// The estimated story points for the requirement
        /// </summary>
        [DataMember]
        public Nullable<decimal> EstimatePoints //The estimated story points for the requirement
        {
            get
            {
                return _estimatePoints;
            }
            // Decimal equality is by value, so 1.0 and 1.00 are equal and assigning one over the
            // other records nothing.
            set
            {
                if (_estimatePoints != value)
                {
                    ChangeTracker.RecordOriginalValue("EstimatePoints", _estimatePoints);
                    _estimatePoints = value;
                    OnPropertyChanged("EstimatePoints");
                }
            }
        }

        /// <summary>
        /// The estimated effort for implementing the requirement
        /// </summary>
        [DataMember]
        public Nullable<int> EstimatedEffort
        {
            get
            {
                return _estimatedEffort;
            }
            // Unlike EstimatePoints, this setter is internal, so EstimatedEffort is read-only
            // outside the assembly.
            internal set
            {
                if (_estimatedEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("EstimatedEffort", _estimatedEffort);
                    _estimatedEffort = value;
                    OnPropertyChanged("EstimatedEffort");
                }
            }
        }

        /// <summary>
        /// The numeric rank associated with the requirement
        /// </summary>
        [DataMember]
        public Nullable<int> Rank
        {
            get
            {
                return _rank;
            }
            // Nullable: null and 0 are different values, so moving between them counts as a
            // change.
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

        /// <summary>
        /// The ID of any mapped high-level goal
        /// </summary>
        [DataMember]
        public Nullable<int> GoalId //The (optional) high-level goal to which the requirement maps
        {
            get
            {
                return _goalId;
            }
            set
            {
                if (_goalId != value)
                {
                    ChangeTracker.RecordOriginalValue("GoalId", _goalId);
                    if (!IsDeserializing)
                    {
                        // A Goal whose GoalId differs is dropped. As with the other optional keys,
                        // FixupGoal writes null through this setter before the new id is stored.
                        if (Goal != null && Goal.GoalId != value)
                        {
                            Goal = null;
                        }
                    }
                    _goalId = value;
                    OnPropertyChanged("GoalId");
                }
            }
        }

        /// <summary>
        /// The date the requirement is planned to be worked on
        /// </summary>
        [DataMember]
        public DateTime? StartDate //The planned start date for when the work associated with the requirement should begin
        {
            get
            {
                return _startDate;
            }
            set
            {
                // StartDate and EndDate are set independently; neither setter checks that the
                // start comes before the end.
                if (_startDate != value)
                {
                    ChangeTracker.RecordOriginalValue("StartDate", _startDate);
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// The date the requirement should be completed by
        /// </summary>
        [DataMember]
        public DateTime? EndDate //The planned end date for when the work associated with the requirement should end
        {
            get
            {
                return _endDate;
            }
            set
            {
                if (_endDate != value)
                {
                    ChangeTracker.RecordOriginalValue("EndDate", _endDate);
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        /// <summary>
        /// The current implementation percent-complete of this requirement (as a whole number)
        /// </summary>
        [DataMember]
        public Nullable<int> PercentComplete //Percentage complete of work implementing this requirement
        {
            get
            {
                return _percentComplete;
            }
            // Stored as given, with no 0 to 100 range check in this setter.
            set
            {
                if (_percentComplete != value)
                {
                    ChangeTracker.RecordOriginalValue("PercentComplete", _percentComplete);
                    _percentComplete = value;
                    OnPropertyChanged("PercentComplete");
                }
            }
        }

        /// <summary>
        /// Is the requirement flagged as being suspect?
        /// </summary>
        [DataMember]
        public bool IsSuspect
        {
            get
            {
                return _isSuspect;
            }
            // A real change records the old flag and marks the object Modified unless it is Added
            // or Deleted.
            set
            {
                if (_isSuspect != value)
                {
                    ChangeTracker.RecordOriginalValue("IsSuspect", _isSuspect);
                    _isSuspect = value;
                    OnPropertyChanged("IsSuspect");
                }
            }
        }

        //Object Navigation Properties
        [DataMember]
        public Project Project
        {
            get
            {
                return _project;
            }
            set
            {
                // Reference comparison: assigning a different Project object that has the same
                // ProjectId still counts as a change and runs FixupProject.
                if (!ReferenceEquals(_project, value))
                {
                    // The old reference is kept so FixupProject can take this requirement out of
                    // its Requirements list and record it as the original.
                    var previousValue = _project;
                    // The field is updated before the fixup because FixupProject reads Project to
                    // find the new side of the link.
                    _project = value;
                    FixupProject(previousValue);
                    // This only raises PropertyChanged. The object becomes Modified through the
                    // ProjectId setter, and only when FixupProject copies a different id.
                    OnNavigationPropertyChanged("Project");
                }
            }
        }

        [DataMember]
        public User Author
        {
            get
            {
                return _author;
            }
            set
            {
                if (!ReferenceEquals(_author, value))
                {
                    var previousValue = _author;
                    _author = value;
                    // FixupAuthor moves this requirement from the old user's AuthoredRequirements
                    // to the new user's, and copies UserId into AuthorId.
                    FixupAuthor(previousValue);
                    OnNavigationPropertyChanged("Author");
                }
            }
        }

        [DataMember]
        public TrackableCollection<TestCase> TestCases
        {
            get
            {
                // Never returns null: a requirement with no test cases gets a new empty
                // collection, already wired to FixupTestCases.
                if (_testCases == null)
                {
                    _testCases = new TrackableCollection<TestCase>();
                    _testCases.CollectionChanged += FixupTestCases;
                }
                return _testCases;
            }
            set
            {
                if (!ReferenceEquals(_testCases, value))
                {
                    // Replacing the whole collection is allowed only before tracking starts. After
                    // that, the only route is adding and removing items, which passes through
                    // FixupTestCases.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_testCases != null)
                    {
                        // The old collection is unhooked first so later edits to it no longer
                        // reach this requirement.
                        _testCases.CollectionChanged -= FixupTestCases;
                    }
                    _testCases = value;
                    if (_testCases != null)
                    {
                        // The handler is hooked only for future changes. Items already in the
                        // assigned collection do not pass through FixupTestCases, so their
                        // Requirements lists are not updated here.
                        _testCases.CollectionChanged += FixupTestCases;
                    }
                    OnNavigationPropertyChanged("TestCases");
                }
            }
        }

        [DataMember]
        public TrackableCollection<RequirementUser> UserViewState
        {
            get
            {
                if (_userViewState == null)
                {
                    _userViewState = new TrackableCollection<RequirementUser>();
                    _userViewState.CollectionChanged += FixupUserViewState;
                }
                return _userViewState;
            }
            set
            {
                if (!ReferenceEquals(_userViewState, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // Besides unhooking the collection, each old item's HandleCascadeDelete is
                    // detached from this requirement's ObjectStateChanging event, so those items
                    // stop reacting to this requirement's state.
                    if (_userViewState != null)
                    {
                        _userViewState.CollectionChanged -= FixupUserViewState;
                        foreach (var item in _userViewState)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _userViewState = value;
                    if (_userViewState != null)
                    {
                        _userViewState.CollectionChanged += FixupUserViewState;
                        foreach (var item in _userViewState)
                        {
                            // Each item in the new collection is subscribed here. Because
                            // FixupUserViewState does not run for items already present, this is
                            // their only link to this requirement's state changes.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("UserViewState");
                }
            }
        }

        [DataMember]
        public RequirementStatus Status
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
                    // FixupStatus moves this requirement between the old and new status's
                    // Requirements lists and copies RequirementStatusId.
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public TrackableCollection<RequirementStep> Steps
        {
            get
            {
                if (_steps == null)
                {
                    _steps = new TrackableCollection<RequirementStep>();
                    _steps.CollectionChanged += FixupSteps;
                }
                return _steps;
            }
            set
            {
                if (!ReferenceEquals(_steps, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_steps != null)
                    {
                        _steps.CollectionChanged -= FixupSteps;
                    }
                    // As with TestCases, steps already in the assigned collection get no
                    // back-reference from FixupSteps.
                    _steps = value;
                    if (_steps != null)
                    {
                        _steps.CollectionChanged += FixupSteps;
                    }
                    OnNavigationPropertyChanged("Steps");
                }
            }
        }

        [DataMember]
        public RequirementType Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    // FixupType moves this requirement between the two types' Requirements lists
                    // and copies RequirementTypeId.
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }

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
                    // FixupOwner moves this requirement between users' OwnedRequirements;
                    // assigning null also sets OwnerId to null.
                    FixupOwner(previousValue);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }

        [DataMember]
        public Component Component
        {
            get
            {
                return _component;
            }
            set
            {
                if (!ReferenceEquals(_component, value))
                {
                    var previousValue = _component;
                    _component = value;
                    // FixupComponent keeps ComponentId in step, including setting it to null when
                    // the Component is cleared.
                    FixupComponent(previousValue);
                    OnNavigationPropertyChanged("Component");
                }
            }
        }

        [DataMember]
        public Importance Importance
        {
            get
            {
                return _importance;
            }
            set
            {
                if (!ReferenceEquals(_importance, value))
                {
                    var previousValue = _importance;
                    _importance = value;
                    // FixupImportance keeps ImportanceId in step, including setting it to null
                    // when the Importance is cleared.
                    FixupImportance(previousValue);
                    OnNavigationPropertyChanged("Importance");
                }
            }
        }

        [DataMember]
        public TrackableCollection<Task> Tasks
        {
            get
            {
                if (_tasks == null)
                {
                    _tasks = new TrackableCollection<Task>();
                    // A new, empty, wired collection is returned on first read, so callers can add
                    // tasks without a null check.
                    _tasks.CollectionChanged += FixupTasks;
                }
                return _tasks;
            }
            set
            {
                if (!ReferenceEquals(_tasks, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_tasks != null)
                    {
                        _tasks.CollectionChanged -= FixupTasks;
                    }
                    _tasks = value;
                    if (_tasks != null)
                    {
                        _tasks.CollectionChanged += FixupTasks;
                    }
                    OnNavigationPropertyChanged("Tasks");
                }
            }
        }

        [DataMember]
        public TrackableCollection<RequirementDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    _discussions = new TrackableCollection<RequirementDiscussion>();
                    _discussions.CollectionChanged += FixupDiscussions;
                }
                return _discussions;
            }
            set
            {
                if (!ReferenceEquals(_discussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged -= FixupDiscussions;
                    }
                    _discussions = value;
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }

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
                    // FixupRelease keeps ReleaseId in step, including setting it to null when the
                    // Release is cleared.
                    FixupRelease(previousValue);
                    OnNavigationPropertyChanged("Release");
                }
            }
        }

        [DataMember]
        public TrackableCollection<TestStep> TestSteps
        {
            get
            {
                if (_testSteps == null)
                {
                    _testSteps = new TrackableCollection<TestStep>();
                    // Created on first read and wired to FixupTestSteps, which keeps each test
                    // step's Requirements list in step.
                    _testSteps.CollectionChanged += FixupTestSteps;
                }
                return _testSteps;
            }
            set
            {
                if (!ReferenceEquals(_testSteps, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_testSteps != null)
                    {
                        _testSteps.CollectionChanged -= FixupTestSteps;
                    }
                    _testSteps = value;
                    if (_testSteps != null)
                    {
                        _testSteps.CollectionChanged += FixupTestSteps;
                    }
                    OnNavigationPropertyChanged("TestSteps");
                }
            }
        }

        [DataMember]
        public ProjectGoal Goal
        {
            get
            {
                return _goal;
            }
            set
            {
                if (!ReferenceEquals(_goal, value))
                {
                    var previousValue = _goal;
                    _goal = value;
                    // FixupGoal keeps GoalId in step, including setting it to null when the Goal
                    // is cleared.
                    FixupGoal(previousValue);
                    OnNavigationPropertyChanged("Goal");
                }
            }
        }

        [DataMember]
        public TrackableCollection<ProjectGroupRequirementProjectRequirement> ProjectGroupRequirements
        {
            get
            {
                if (_projectGroupRequirements == null)
                {
                    _projectGroupRequirements = new TrackableCollection<ProjectGroupRequirementProjectRequirement>();
                    _projectGroupRequirements.CollectionChanged += FixupProjectGroupRequirements;
                }
                return _projectGroupRequirements;
            }
            set
            {
                if (!ReferenceEquals(_projectGroupRequirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_projectGroupRequirements != null)
                    {
                        _projectGroupRequirements.CollectionChanged -= FixupProjectGroupRequirements;
                        // As in UserViewState, cascade subscriptions move with the collection:
                        // they are removed from the old items and added for the new ones.
                        foreach (var item in _projectGroupRequirements)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projectGroupRequirements = value;
                    if (_projectGroupRequirements != null)
                    {
                        _projectGroupRequirements.CollectionChanged += FixupProjectGroupRequirements;
                        foreach (var item in _projectGroupRequirements)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ProjectGroupRequirements");
                }
            }
        }

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves an Unchanged or Modified object to Modified, while Added and
            // Deleted are left as they are. This runs even when change tracking is off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The private backing event is raised only when a listener has subscribed through the
            // INotifyPropertyChanged interface.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used for references and collections. It raises PropertyChanged but leaves
        /// ChangeTracker.State alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: listeners must subscribe through an INotifyPropertyChanged
        /// reference, and their handlers are stored in the private _propertyChanged delegate.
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
                // Because of this lazy creation, the getter never returns null, even after the
                // property has been set to null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here lets a change to the Deleted state clear this requirement's
                    // navigation properties.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves from the old tracker to the new one, so only the current
                // tracker drives HandleObjectStateChanging. A null assignment leaves no tracker
                // until the next read creates a fresh one.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a change to Deleted clears the links; moving to Modified or Added leaves every
            // reference and collection as it is.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The Fixup methods and
        /// the foreign-key setters check it so that no linking happens while members are still
        /// being filled in.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // DataContractSerializer calls the OnDeserializing method before reading members, so
            // the flag is already set when the first property setter runs.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on once loading ends, so later edits are recorded. If the
            // stream carried no tracker, reading ChangeTracker here creates one.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>Clears all the Navigation properties for this object</summary>
        protected virtual void ClearNavigationProperties()
        {
            // Each reference assignment runs its Fixup method, which removes this requirement from
            // the related object's list and, with tracking on, records the replaced reference.
            // Required ids such as ProjectId and AuthorId keep their values; optional ids become
            // null.
            Project = null;
            Author = null;
            // What Clear raises is up to TrackableCollection; any CollectionChanged event it
            // produces reaches the matching Fixup handler through the subscription made when the
            // collection was created.
            TestCases.Clear();
            UserViewState.Clear();
            Status = null;
            Steps.Clear();
            Type = null;
            Owner = null;
            Component = null;
            Importance = null;
            Tasks.Clear();
            Discussions.Clear();
            Release = null;
            TestSteps.Clear();
            Goal = null;
            ProjectGroupRequirements.Clear();
        }
        #endregion

        #region Association Fixup

        /// <summary>
        /// Runs after the Project field has changed, with previousValue holding the reference it
        /// replaced, and updates both ends of the link plus the tracker.
        /// </summary>
        private void FixupProject(Project previousValue)
        {
            // Skipped while deserializing, so partly loaded objects do not edit each other's
            // Requirements lists.
            if (IsDeserializing)
            {
                return;
            }

            // The removal is attempted only when this requirement is actually listed in the old
            // project's Requirements.
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Project != null)
            {
                // The Contains check keeps this requirement from being listed twice when it is
                // already in the new project's Requirements.
                if (!Project.Requirements.Contains(this))
                {
                    Project.Requirements.Add(this);
                }
                // Copies the key through the ProjectId setter. Example: moving from project 3 to
                // project 5 sets ProjectId to 5, records 3 and marks this object Modified.
                // Re-assigning a project with the same id changes nothing here.
                ProjectId = Project.ProjectId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If OriginalValues already holds the reference now in place under "Project", the
                // link is back at its starting value and that entry is dropped; otherwise the
                // replaced reference goes to RecordOriginalValue. Example: P1 to P2 hands over P1,
                // and if P1 was stored there, a later P2 to P1 removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Project")
                    && (ChangeTracker.OriginalValues["Project"] == Project))
                {
                    ChangeTracker.OriginalValues.Remove("Project");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Project", previousValue);
                }
                // A newly linked project that is not yet tracked starts tracking here, so its own
                // edits are recorded as well.
                if (Project != null && !Project.ChangeTracker.ChangeTrackingEnabled)
                {
                    Project.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupProject, against the user's AuthoredRequirements. Clearing Author
        /// leaves AuthorId unchanged, because the id is written only when Author is set.
        /// </summary>
        private void FixupAuthor(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AuthoredRequirements.Contains(this))
            {
                previousValue.AuthoredRequirements.Remove(this);
            }

            if (Author != null)
            {
                if (!Author.AuthoredRequirements.Contains(this))
                {
                    Author.AuthoredRequirements.Add(this);
                }
                // Example: assigning a user with UserId 12 sets AuthorId to 12. The AuthorId
                // setter then finds Author.UserId equal to 12 and keeps the reference.
                AuthorId = Author.UserId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Author")
                    && (ChangeTracker.OriginalValues["Author"] == Author))
                {
                    ChangeTracker.OriginalValues.Remove("Author");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Author", previousValue);
                }
                if (Author != null && !Author.ChangeTracker.ChangeTrackingEnabled)
                {
                    Author.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupProject, against the status's Requirements list. RequirementStatusId
        /// is written only when a Status is set.
        /// </summary>
        private void FixupStatus(RequirementStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Status != null)
            {
                if (!Status.Requirements.Contains(this))
                {
                    Status.Requirements.Add(this);
                }
                RequirementStatusId = Status.RequirementStatusId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Status")
                    && (ChangeTracker.OriginalValues["Status"] == Status))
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
        /// Same steps as FixupProject, against the type's Requirements list. RequirementTypeId is
        /// written only when a Type is set.
        /// </summary>
        private void FixupType(RequirementType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Type != null)
            {
                if (!Type.Requirements.Contains(this))
                {
                    Type.Requirements.Add(this);
                }
                RequirementTypeId = Type.RequirementTypeId;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && (ChangeTracker.OriginalValues["Type"] == Type))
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

        /// <summary>
        /// Optional-key variant. skipKeys defaults to false and the only call, from the Owner
        /// setter, passes no value, so clearing Owner outside deserialization always writes null
        /// into OwnerId.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.OwnedRequirements.Contains(this))
            {
                previousValue.OwnedRequirements.Remove(this);
            }

            if (Owner != null)
            {
                if (!Owner.OwnedRequirements.Contains(this))
                {
                    Owner.OwnedRequirements.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                // Example: Owner is user 7 and is set to null. This line changes OwnerId from 7 to
                // null, and the OwnerId setter records 7 and marks the object Modified.
                OwnerId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Owner")
                    && (ChangeTracker.OriginalValues["Owner"] == Owner))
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
        /// Same optional-key steps as FixupOwner, against the component's Requirements list, with
        /// ComponentId reset to null when Component is cleared.
        /// </summary>
        private void FixupComponent(Component previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Component != null)
            {
                if (!Component.Requirements.Contains(this))
                {
                    Component.Requirements.Add(this);
                }
                ComponentId = Component.ComponentId;
            }
            else if (!skipKeys)
            {
                ComponentId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Component")
                    && (ChangeTracker.OriginalValues["Component"] == Component))
                {
                    ChangeTracker.OriginalValues.Remove("Component");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Component", previousValue);
                }
                if (Component != null && !Component.ChangeTracker.ChangeTrackingEnabled)
                {
                    Component.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same optional-key steps as FixupOwner, against the importance's Requirements list, with
        /// ImportanceId reset to null when Importance is cleared.
        /// </summary>
        private void FixupImportance(Importance previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Importance != null)
            {
                if (!Importance.Requirements.Contains(this))
                {
                    Importance.Requirements.Add(this);
                }
                ImportanceId = Importance.ImportanceId;
            }
            else if (!skipKeys)
            {
                ImportanceId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Importance")
                    && (ChangeTracker.OriginalValues["Importance"] == Importance))
                {
                    ChangeTracker.OriginalValues.Remove("Importance");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Importance", previousValue);
                }
                if (Importance != null && !Importance.ChangeTracker.ChangeTrackingEnabled)
                {
                    Importance.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same optional-key steps as FixupOwner, against the release's Requirements list, with
        /// ReleaseId reset to null when Release is cleared.
        /// </summary>
        private void FixupRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Release != null)
            {
                if (!Release.Requirements.Contains(this))
                {
                    Release.Requirements.Add(this);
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
                    && (ChangeTracker.OriginalValues["Release"] == Release))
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
        /// Same optional-key steps as FixupOwner, against the goal's Requirements list, with GoalId
        /// reset to null when Goal is cleared.
        /// </summary>
        private void FixupGoal(ProjectGoal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }

            if (Goal != null)
            {
                if (!Goal.Requirements.Contains(this))
                {
                    Goal.Requirements.Add(this);
                }
                GoalId = Goal.GoalId;
            }
            else if (!skipKeys)
            {
                GoalId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Goal")
                    && (ChangeTracker.OriginalValues["Goal"] == Goal))
                {
                    ChangeTracker.OriginalValues.Remove("Goal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Goal", previousValue);
                }
                if (Goal != null && !Goal.ChangeTracker.ChangeTrackingEnabled)
                {
                    Goal.StartTracking();
                }
            }
        }
        #endregion

        #region Collection Fixup

        /// <summary>
        /// Many-to-many link: each test case's own Requirements list is updated instead of a single
        /// back-reference.
        /// </summary>
        private void FixupTestCases(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            // NewItems and OldItems are each checked for null. An event carrying both is handled
            // as additions first, then removals.
            if (e.NewItems != null)
            {
                foreach (TestCase item in e.NewItems)
                {
                    // The Contains guard keeps the test case from listing this requirement twice
                    // when the link is made from both sides.
                    if (!item.Requirements.Contains(this))
                    {
                        item.Requirements.Add(this);
                    }
                    // With tracking on here, an untracked test case is first made to track, then
                    // the addition is recorded under "TestCases".
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestCases", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestCase item in e.OldItems)
                {
                    // The removal is attempted only when the test case still lists this
                    // requirement.
                    if (item.Requirements.Contains(this))
                    {
                        item.Requirements.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestCases", item);
                    }
                }
            }
        }

        /// <summary>
        /// Owned children: each item gets this requirement as its Requirement and follows this
        /// requirement's state changes through HandleCascadeDelete.
        /// </summary>
        private void FixupUserViewState(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RequirementUser item in e.NewItems)
                {
                    // The back-reference is assigned unconditionally, so an added item is moved to
                    // this requirement even if it pointed at another one.
                    item.Requirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("UserViewState", item);
                    }
                    // Subscribed whether or not tracking is on, so the item reacts whenever this
                    // requirement's tracker changes state.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RequirementUser item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another requirement keeps its new parent.
                    if (ReferenceEquals(item.Requirement, this))
                    {
                        item.Requirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("UserViewState", item);
                        // With tracking on, a removed item that is not in the Added state is
                        // marked deleted. An Added item is only recorded as removed from the
                        // collection.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribed so the removed item no longer follows this requirement's state
                    // changes.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Plain one-to-many link: unlike UserViewState, removed steps are only detached, never
        /// marked deleted, and no cascade handler is attached.
        /// </summary>
        private void FixupSteps(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RequirementStep item in e.NewItems)
                {
                    // Assigning the back-reference moves the step to this requirement even if it
                    // belonged to another.
                    item.Requirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Steps", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (RequirementStep item in e.OldItems)
                {
                    if (ReferenceEquals(item.Requirement, this))
                    {
                        item.Requirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Steps", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as FixupSteps: each added task gets Requirement set to this requirement, and
        /// each removed task is detached only if it still points here.
        /// </summary>
        private void FixupTasks(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ElsaLix.DataModel.Task item in e.NewItems)
                {
                    item.Requirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Tasks", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ElsaLix.DataModel.Task item in e.OldItems)
                {
                    if (ReferenceEquals(item.Requirement, this))
                    {
                        item.Requirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Tasks", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same shape as FixupSteps, for discussions: added entries point at this requirement, and
        /// removed ones are detached but not marked deleted.
        /// </summary>
        private void FixupDiscussions(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RequirementDiscussion item in e.NewItems)
                {
                    item.Requirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (RequirementDiscussion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Requirement, this))
                    {
                        item.Requirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many link like FixupTestCases: each test step's Requirements list gains or loses
        /// this requirement, guarded by Contains.
        /// </summary>
        private void FixupTestSteps(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestStep item in e.NewItems)
                {
                    if (!item.Requirements.Contains(this))
                    {
                        item.Requirements.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSteps", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestStep item in e.OldItems)
                {
                    if (item.Requirements.Contains(this))
                    {
                        item.Requirements.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSteps", item);
                    }
                }
            }
        }

        /// <summary>
        /// Handled like UserViewState, but through item.ProjectRequirement. Added items are linked
        /// and subscribed for cascading; removed items that are not Added are marked deleted when
        /// tracking is on.
        /// </summary>
        private void FixupProjectGroupRequirements(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.NewItems)
                {
                    // Assigned unconditionally, so the link object is moved to this requirement
                    // even if it pointed elsewhere.
                    item.ProjectRequirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectGroupRequirements", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProjectRequirement, this))
                    {
                        item.ProjectRequirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectGroupRequirements", item);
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

        /// <summary>Gets the artifact prefix (e.g. RQ) associated with this artifact currently</summary>
        public override string ArtifactPrefix
        {
            get
            {
                // Returns the constant, so every requirement reports the prefix "RQ", which
                // ArtifactToken puts in front of the id.
                return Requirement.ARTIFACT_PREFIX;
            }
        }

        /// <summary>Gets the artifact type associated with this artifact currently</summary>
        public override ArtifactTypeEnum ArtifactType
        {
            get
            {
                // Fixed for the class, whatever the requirement's own type or status.
                return ArtifactTypeEnum.Requirement;
            }
        }

        /// <summary>Gets the artifact Id (our generic Id now aliases to artifact specific attribute)</summary>
        public override int ArtifactId
        {
            get
            {
                // An alias for RequirementId, so ArtifactId and RequirementId always report the
                // same number.
                return RequirementId;
            }
        }

    }
}
