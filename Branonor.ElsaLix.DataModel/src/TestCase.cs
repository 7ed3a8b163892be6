/*
 * Models a test case as a serializable, self-tracking entity whose ObjectChangeTracker records its
 * state, original values and collection edits. Scalar setters record the old value and call
 * OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted. Setting a
 * reference property runs a Fixup method that moves this test case from the old entity's inverse
 * collection to the new one's and copies the key back. Setting a foreign key that no longer
 * matches the loaded reference clears that reference first. Collection edits reach Fixup handlers
 * through CollectionChanged, and while IsDeserializing is true every fixup is skipped.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes the DataContractSerializer keep object identity. Because of that, the
    /// two-way links built by the Fixup methods, such as this test case sitting in a project's
    /// TestCases while that project is also on the test case, serialize as shared references
    /// instead of looping. The KnownType list registers each related entity type that the
    /// navigation properties can reach.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Attachment))]
    [KnownType(typeof(AutomationEngine))]
    [KnownType(typeof(ExecutionStatus))]
    [KnownType(typeof(Project))]
    [KnownType(typeof(User))]
    [KnownType(typeof(TestCaseParameter))]
    [KnownType(typeof(TestCasePriority))]
    [KnownType(typeof(TestStep))]
    [KnownType(typeof(TestCaseFolder))]
    [KnownType(typeof(TestCaseStatus))]
    [KnownType(typeof(TestCaseDiscussion))]
    [KnownType(typeof(TestCaseType))]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(ReleaseTestCase))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(TestRunStep))]
    [KnownType(typeof(TestSetTestCase))]
    public class TestCase : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Constants
    
        /// <summary>
        /// Constant prefix for test case artifacts, returned by the ArtifactPrefix override and
        /// used to build ArtifactToken.
        /// </summary>
        public const string ARTIFACT_PREFIX = "TC";
    
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Primary key. After OnDeserializedMethod turns tracking on, the key can change only while
        /// the tracker state is Added. Unlike the other scalars, changing the key does not pass the
        /// old value to RecordOriginalValue.
        /// </summary>
        [DataMember]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                if (_testCaseId != value)
                {
                    // Only a real change reaches this check, so assigning the same key again to a
                    // tracked entity never throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestCaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseId = value;
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        private int _testCaseId;
    
        /// <summary>
        /// Foreign key paired with the ExecutionStatus reference. The pair is kept consistent from
        /// both sides: this setter drops a loaded ExecutionStatus whose own id differs, and
        /// FixupExecutionStatus writes the reference's id back into this property.
        /// </summary>
        [DataMember]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                if (_executionStatusId != value)
                {
                    // The old value goes to the tracker before either the reference or the field
                    // changes.
                    ChangeTracker.RecordOriginalValue("ExecutionStatusId", _executionStatusId);
                    if (!IsDeserializing)
                    {
                        // Skipped during deserialization, when the key and the reference are both
                        // being restored and must not clear each other. Example: the loaded status
                        // has id 2 and 5 is assigned, so the reference is set to null.
                        // FixupExecutionStatus then removes this test case from that status's
                        // TestCases and, having no key reset, leaves the field for the assignment
                        // below.
                        if (this.ExecutionStatus != null && this.ExecutionStatus.ExecutionStatusId != value)
                        {
                            this.ExecutionStatus = null;
                        }
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        /// <summary>
        /// Nullable foreign key for the Priority reference.
        /// </summary>
        [DataMember]
        public Nullable<int> TestCasePriorityId
        {
            get { return _testCasePriorityId; }
            set
            {
                if (_testCasePriorityId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCasePriorityId", _testCasePriorityId);
                    if (!IsDeserializing)
                    {
                        // The comparison uses lifted operators. If value is null, then
                        // Priority.TestCasePriorityId != null is true, so clearing the key also
                        // drops a loaded Priority.
                        if (Priority != null && Priority.TestCasePriorityId != value)
                        {
                            Priority = null;
                        }
                    }
                    _testCasePriorityId = value;
                    OnPropertyChanged("TestCasePriorityId");
                }
            }
        }
        private Nullable<int> _testCasePriorityId;
    
        /// <summary>
        /// Required foreign key for Project. FixupProject copies Project.ProjectId here whenever a
        /// project is assigned, but leaves this value untouched when the project is set to null.
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectId", _projectId);
                    if (!IsDeserializing)
                    {
                        // Trace: a project with ProjectId 7 is loaded and 9 is assigned. The
                        // reference is set to null, FixupProject removes this test case from
                        // project 7's TestCases, and _projectId then becomes 9 with Project left
                        // null. If Project is assigned first instead, FixupProject sets ProjectId
                        // to 7, and this check finds equal ids and keeps the reference.
                        if (this.Project != null && this.Project.ProjectId != value)
                        {
                            this.Project = null;
                        }
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;
    
        /// <summary>
        /// Foreign key for Author, compared with User.UserId. Owner points to the same user type
        /// through OwnerId, but the two keys are independent.
        /// </summary>
        [DataMember]
        public int AuthorId
        {
            get { return _authorId; }
            set
            {
                if (_authorId != value)
                {
                    ChangeTracker.RecordOriginalValue("AuthorId", _authorId);
                    if (!IsDeserializing)
                    {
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
        private int _authorId;
    
        /// <summary>
        /// Required foreign key for Status. IsActive reads this id directly, so it reflects the key
        /// even when no Status object is loaded.
        /// </summary>
        [DataMember]
        public int TestCaseStatusId
        {
            get { return _testCaseStatusId; }
            set
            {
                if (_testCaseStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCaseStatusId", _testCaseStatusId);
                    if (!IsDeserializing)
                    {
                        if (Status != null && Status.TestCaseStatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _testCaseStatusId = value;
                    OnPropertyChanged("TestCaseStatusId");
                }
            }
        }
        private int _testCaseStatusId;
    
        /// <summary>
        /// Required foreign key for Type, kept in step with the Type reference by FixupType and by
        /// the mismatch check below.
        /// </summary>
        [DataMember]
        public int TestCaseTypeId
        {
            get { return _testCaseTypeId; }
            set
            {
                if (_testCaseTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCaseTypeId", _testCaseTypeId);
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.TestCaseTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _testCaseTypeId = value;
                    OnPropertyChanged("TestCaseTypeId");
                }
            }
        }
        private int _testCaseTypeId;
    
        /// <summary>
        /// Nullable foreign key for Folder. FixupFolder resets it to null when a loaded folder
        /// reference is removed, unless it is called with skipKeys set to true.
        /// </summary>
        [DataMember]
        public Nullable<int> TestCaseFolderId
        {
            get { return _testCaseFolderId; }
            set
            {
                if (_testCaseFolderId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCaseFolderId", _testCaseFolderId);
                    if (!IsDeserializing)
                    {
                        if (Folder != null && Folder.TestCaseFolderId != value)
                        {
                            Folder = null;
                        }
                    }
                    _testCaseFolderId = value;
                    OnPropertyChanged("TestCaseFolderId");
                }
            }
        }
        private Nullable<int> _testCaseFolderId;
    
        /// <summary>
        /// Plain column with no linked reference. String inequality compares values, so assigning
        /// an equal string neither records an original value nor marks the entity Modified.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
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
        /// Nullable foreign key for Owner, matched against Owner.UserId.
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId
        {
            get { return _ownerId; }
            set
            {
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    if (!IsDeserializing)
                    {
                        // Trace: an owner with UserId 3 is loaded and 5 is assigned. Owner = null
                        // runs FixupOwner, which sees a null reference with skipKeys false and
                        // sets OwnerId to null through this same setter. That nested call records
                        // 3 again and raises a change for OwnerId. Control then returns here,
                        // _ownerId is set to 5 and a second change is raised, so the final value
                        // is 5 with no Owner loaded.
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
    
        [DataMember]
        public string Description
        {
            get { return _description; }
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
        /// Lifted DateTime comparison: a change from null to a date, from a date to null, or from
        /// one date to another counts as a change, while null to null does not.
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
        /// DateTime inequality compares ticks only. A value that differs from the current one only
        /// in Kind is therefore not treated as a change and is not recorded.
        /// </summary>
        [DataMember]
        public System.DateTime CreationDate
        {
            get { return _creationDate; }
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
    
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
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
        /// Nullable key for AutomationEngine. When a loaded engine reference is cleared,
        /// FixupAutomationEngine also sets this key to null unless skipKeys is true.
        /// </summary>
        [DataMember]
        public Nullable<int> AutomationEngineId
        {
            get { return _automationEngineId; }
            set
            {
                if (_automationEngineId != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationEngineId", _automationEngineId);
                    if (!IsDeserializing)
                    {
                        if (this.AutomationEngine != null && this.AutomationEngine.AutomationEngineId != value)
                        {
                            this.AutomationEngine = null;
                        }
                    }
                    _automationEngineId = value;
                    OnPropertyChanged("AutomationEngineId");
                }
            }
        }
        private Nullable<int> _automationEngineId;
    
        /// <summary>
        /// Nullable key whose linked reference is the Attachments property, matched on
        /// Attachments.AttachmentId. A mismatch drops that reference in the same way the other key
        /// setters do.
        /// </summary>
        [DataMember]
        public Nullable<int> AutomationAttachmentId
        {
            get { return _automationAttachmentId; }
            set
            {
                if (_automationAttachmentId != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationAttachmentId", _automationAttachmentId);
                    if (!IsDeserializing)
                    {
                        if (Attachments != null && Attachments.AttachmentId != value)
                        {
                            Attachments = null;
                        }
                    }
                    _automationAttachmentId = value;
                    OnPropertyChanged("AutomationAttachmentId");
                }
            }
        }
        private Nullable<int> _automationAttachmentId;
    
        /// <summary>
        /// Stored flag changed only through its own setter. Edits to the Attachments reference or
        /// to the TestSteps collection do not update IsAttachments or IsTestSteps.
        /// </summary>
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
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
    
        [DataMember]
        public bool IsTestSteps
        {
            get { return _isTestSteps; }
            set
            {
                if (_isTestSteps != value)
                {
                    ChangeTracker.RecordOriginalValue("IsTestSteps", _isTestSteps);
                    _isTestSteps = value;
                    OnPropertyChanged("IsTestSteps");
                }
            }
        }
        private bool _isTestSteps;
    
        /// <summary>
        /// Nullable column: null and 0 are different values here, so changing null to 0 is recorded
        /// as a change and marks the entity Modified.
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
        /// Stored column, separate from the tracker's Deleted state. Setting it to true only marks
        /// the entity Modified through OnPropertyChanged. It does not run HandleObjectStateChanging
        /// or clear any navigation property.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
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
        /// Handled like the other DateTime columns: the previous value goes to RecordOriginalValue
        /// and the entity is marked Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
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
        /// Kept as one string with no parsing or validation in this class. Any text is accepted,
        /// and changes are detected by exact string comparison.
        /// </summary>
        [DataMember]
        public string ComponentIds
        {
            get { return _componentIds; }
            set
            {
                if (_componentIds != value)
                {
                    ChangeTracker.RecordOriginalValue("ComponentIds", _componentIds);
                    _componentIds = value;
                    OnPropertyChanged("ComponentIds");
                }
            }
        }
        private string _componentIds;
    
        [DataMember]
        public bool IsSuspect
        {
            get { return _isSuspect; }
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
        private bool _isSuspect;
    
        /// <summary>
        /// Nullable column. As with the other nullable columns, null compared with any number
        /// counts as a change.
        /// </summary>
        [DataMember]
        public Nullable<int> Rank
        {
            get { return _rank; }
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
        /// Reference to the attachment whose id is held in AutomationAttachmentId. As with every
        /// single-valued navigation here, assignment is checked by reference identity, so only a
        /// different object, not merely an equal one, triggers fixup and notification.
        /// </summary>
        [DataMember]
        public Attachment Attachments
        {
            get { return _attachments; }
            set
            {
                if (!ReferenceEquals(_attachments, value))
                {
                    var previousValue = _attachments;
                    // The field is updated before FixupAttachments runs. The fixup reads the new
                    // value through the property and receives only the old one as an argument.
                    _attachments = value;
                    FixupAttachments(previousValue);
                    // Navigation changes raise PropertyChanged but do not set the Modified state
                    // themselves. The key update made by the fixup goes through OnPropertyChanged,
                    // and that is what marks the entity Modified.
                    OnNavigationPropertyChanged("Attachments");
                }
            }
        }
        private Attachment _attachments;
    
        [DataMember]
        public AutomationEngine AutomationEngine
        {
            get { return _automationEngine; }
            set
            {
                if (!ReferenceEquals(_automationEngine, value))
                {
                    var previousValue = _automationEngine;
                    _automationEngine = value;
                    FixupAutomationEngine(previousValue);
                    OnNavigationPropertyChanged("AutomationEngine");
                }
            }
        }
        private AutomationEngine _automationEngine;
    
        /// <summary>
        /// Required reference. Setting it to null detaches this test case from the old status's
        /// TestCases but leaves ExecutionStatusId unchanged, because FixupExecutionStatus has no
        /// key reset.
        /// </summary>
        [DataMember]
        public ExecutionStatus ExecutionStatus
        {
            get { return _executionStatus; }
            set
            {
                if (!ReferenceEquals(_executionStatus, value))
                {
                    var previousValue = _executionStatus;
                    _executionStatus = value;
                    FixupExecutionStatus(previousValue);
                    OnNavigationPropertyChanged("ExecutionStatus");
                }
            }
        }
        private ExecutionStatus _executionStatus;
    
        /// <summary>
        /// Assigning a project adds this test case to Project.TestCases if it is not already there,
        /// and copies Project.ProjectId into ProjectId.
        /// </summary>
        [DataMember]
        public Project Project
        {
            get { return _project; }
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
        /// Author and Owner are both User references, but they use different inverse collections,
        /// AuthoredTestCases and OwnedTestCases. The same user can therefore fill both roles
        /// independently.
        /// </summary>
        [DataMember]
        public User Author
        {
            get { return _author; }
            set
            {
                if (!ReferenceEquals(_author, value))
                {
                    var previousValue = _author;
                    _author = value;
                    FixupAuthor(previousValue);
                    OnNavigationPropertyChanged("Author");
                }
            }
        }
        private User _author;
    
        /// <summary>
        /// Child collection created on first read, so it is never null when read through the
        /// property. The CollectionChanged subscription added at creation is what keeps each
        /// parameter's TestCase back-reference in step.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestCaseParameter> Parameters
        {
            get
            {
                if (_parameters == null)
                {
                    _parameters = new TrackableCollection<TestCaseParameter>();
                    _parameters.CollectionChanged += FixupParameters;
                }
                return _parameters;
            }
            set
            {
                if (!ReferenceEquals(_parameters, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off. A swap
                    // would bypass the per-item addition and removal records that FixupParameters
                    // keeps.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    // The handler moves from the old collection to the new one, so edits to a
                    // discarded collection no longer affect this entity. Items already in the new
                    // collection are not run through FixupParameters, so their back-references are
                    // not set here.
                    if (_parameters != null)
                    {
                        _parameters.CollectionChanged -= FixupParameters;
                    }
                    _parameters = value;
                    if (_parameters != null)
                    {
                        _parameters.CollectionChanged += FixupParameters;
                    }
                    OnNavigationPropertyChanged("Parameters");
                }
            }
        }
        private TrackableCollection<TestCaseParameter> _parameters;
    
        /// <summary>
        /// Optional reference. When a loaded priority is cleared, FixupPriority also clears
        /// TestCasePriorityId unless it is called with skipKeys set to true.
        /// </summary>
        [DataMember]
        public TestCasePriority Priority
        {
            get { return _priority; }
            set
            {
                if (!ReferenceEquals(_priority, value))
                {
                    var previousValue = _priority;
                    _priority = value;
                    FixupPriority(previousValue);
                    OnNavigationPropertyChanged("Priority");
                }
            }
        }
        private TestCasePriority _priority;
    
        /// <summary>
        /// Test steps linked to this test case through their LinkedTestCase property. By contrast,
        /// the items in TestSteps point back through TestCase.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestStep> ParentLinkedTestStep
        {
            get
            {
                if (_parentLinkedTestStep == null)
                {
                    _parentLinkedTestStep = new TrackableCollection<TestStep>();
                    _parentLinkedTestStep.CollectionChanged += FixupParentLinkedTestStep;
                }
                return _parentLinkedTestStep;
            }
            set
            {
                if (!ReferenceEquals(_parentLinkedTestStep, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_parentLinkedTestStep != null)
                    {
                        _parentLinkedTestStep.CollectionChanged -= FixupParentLinkedTestStep;
                    }
                    _parentLinkedTestStep = value;
                    if (_parentLinkedTestStep != null)
                    {
                        _parentLinkedTestStep.CollectionChanged += FixupParentLinkedTestStep;
                    }
                    OnNavigationPropertyChanged("ParentLinkedTestStep");
                }
            }
        }
        private TrackableCollection<TestStep> _parentLinkedTestStep;
    
        /// <summary>
        /// Steps whose TestCase property FixupTestSteps sets to this entity when they are added.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestStep> TestSteps
        {
            get
            {
                if (_testSteps == null)
                {
                    _testSteps = new TrackableCollection<TestStep>();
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
        private TrackableCollection<TestStep> _testSteps;
    
        [DataMember]
        public TestCaseFolder Folder
        {
            get { return _folder; }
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
        private TestCaseFolder _folder;
    
        /// <summary>
        /// Status reference. TestCaseStatusName reads Status.Name from it, while IsActive reads
        /// only TestCaseStatusId.
        /// </summary>
        [DataMember]
        public TestCaseStatus Status
        {
            get { return _status; }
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
        private TestCaseStatus _status;
    
        /// <summary>
        /// Discussions is one of four collections, with Releases, TestRunSteps and
        /// TestSetTestCases, whose items also subscribe to this entity's tracker through
        /// HandleCascadeDelete. Each item is therefore called whenever this test case's tracker
        /// raises ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestCaseDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    _discussions = new TrackableCollection<TestCaseDiscussion>();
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
                        // Before the old collection is dropped, each item's HandleCascadeDelete is
                        // detached. Without this, items no longer in this entity's collection
                        // would still react to its state changes.
                        foreach (var item in _discussions)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _discussions = value;
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                        // Items already present in the assigned collection are hooked directly
                        // here, because no CollectionChanged event reports them to
                        // FixupDiscussions.
                        foreach (var item in _discussions)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }
        private TrackableCollection<TestCaseDiscussion> _discussions;
    
        [DataMember]
        public TestCaseType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private TestCaseType _type;
    
        [DataMember]
        public User Owner
        {
            get { return _owner; }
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
        /// Many-to-many link: each requirement keeps its own TestCases collection.
        /// FixupRequirements adds or removes this test case there instead of setting a single
        /// back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<Requirement> Requirements
        {
            get
            {
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<Requirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        private TrackableCollection<Requirement> _requirements;
    
        /// <summary>
        /// Join entries between this test case and releases. Unlike the other collections, removing
        /// an entry while tracking is on marks it deleted unless it is still in the Added state.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReleaseTestCase> Releases
        {
            get
            {
                if (_releases == null)
                {
                    _releases = new TrackableCollection<ReleaseTestCase>();
                    _releases.CollectionChanged += FixupReleases;
                }
                return _releases;
            }
            set
            {
                if (!ReferenceEquals(_releases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_releases != null)
                    {
                        _releases.CollectionChanged -= FixupReleases;
                        foreach (var item in _releases)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _releases = value;
                    if (_releases != null)
                    {
                        _releases.CollectionChanged += FixupReleases;
                        foreach (var item in _releases)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Releases");
                }
            }
        }
        private TrackableCollection<ReleaseTestCase> _releases;
    
        /// <summary>
        /// TestRun items point back through their TestCase property. Unlike TestRunSteps, they are
        /// not hooked to HandleCascadeDelete.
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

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
        /// Run steps recorded against this test case. FixupTestRunSteps handles them, including the
        /// cascade-delete hook.
        /// </summary>
        [DataMember]
        public TrackableCollection<TestRunStep> TestRunSteps
        {
            get
            {
                if (_testRunSteps == null)
                {
                    _testRunSteps = new TrackableCollection<TestRunStep>();
                    _testRunSteps.CollectionChanged += FixupTestRunSteps;
                }
                return _testRunSteps;
            }
            set
            {
                if (!ReferenceEquals(_testRunSteps, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged -= FixupTestRunSteps;
                        foreach (var item in _testRunSteps)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testRunSteps = value;
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged += FixupTestRunSteps;
                        foreach (var item in _testRunSteps)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TestRunSteps");
                }
            }
        }
        private TrackableCollection<TestRunStep> _testRunSteps;
    
        /// <summary>
        /// Join entries linking this test case to test sets. They are hooked for cascade delete
        /// like Discussions, but removing one only detaches it, without the MarkAsDeleted step used
        /// for Releases.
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
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_testSetTestCases != null)
                    {
                        _testSetTestCases.CollectionChanged -= FixupTestSetTestCases;
                        foreach (var item in _testSetTestCases)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testSetTestCases = value;
                    if (_testSetTestCases != null)
                    {
                        _testSetTestCases.CollectionChanged += FixupTestSetTestCases;
                        foreach (var item in _testSetTestCases)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TestSetTestCases");
                }
            }
        }
        private TrackableCollection<TestSetTestCase> _testSetTestCases;
    
        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter after its field changes. The state becomes Modified only
        /// from states other than Added and Deleted, so an unsaved entity stays Added and a deleted
        /// one stays Deleted. The state is set whether or not ChangeTrackingEnabled is true.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Used by the navigation and collection setters. It only notifies listeners and leaves
        /// ChangeTracker.State as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Private backing event, raised directly by OnPropertyChanged and
        /// OnNavigationPropertyChanged.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. TestCase itself exposes no public PropertyChanged member.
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
    
        /// <summary>
        /// Serialized with the entity, so its state and original values travel with it. The getter
        /// creates a tracker on first use, so reading ChangeTracker in any setter above never
        /// returns null.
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
            // The HandleObjectStateChanging subscription moves from the old tracker to the new
            // one. If null is assigned, the next read of the getter creates a fresh tracker.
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
        /// Runs whenever this entity's tracker raises ObjectStateChanging. When the new state is
        /// Deleted, it drops every navigation link through ClearNavigationProperties; any other new
        /// state is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. The foreign-key setters and
        /// every Fixup method check it, so restoring keys and references from the stream does not
        /// clear or rewrite them.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The DataContractSerializer calls this before any member of the object is set.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Called after all members are set. From here on fixups run again and tracking is enabled,
        /// so later edits are recorded and key changes are rejected unless the entity is Added.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Sets each reference to null and clears each collection. The collection getters create an
        /// empty collection if none exists, so no step meets a null. Each reference that was set
        /// runs its Fixup method. For the nullable keys this also resets the key:
        /// AutomationAttachmentId, AutomationEngineId, TestCasePriorityId, TestCaseFolderId and
        /// OwnerId become null, while the required keys keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Attachments = null;
            AutomationEngine = null;
            ExecutionStatus = null;
            Project = null;
            Author = null;
            Parameters.Clear();
            Priority = null;
            ParentLinkedTestStep.Clear();
            TestSteps.Clear();
            Folder = null;
            Status = null;
            Discussions.Clear();
            Type = null;
            Owner = null;
            Requirements.Clear();
            Releases.Clear();
            TestRuns.Clear();
            TestRunSteps.Clear();
            TestSetTestCases.Clear();
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the attachment link consistent after Attachments is assigned. It
        /// removes this test case from the previous attachment's TestCases, adds it to the new
        /// one's, and copies the key. With skipKeys true, clearing the reference leaves
        /// AutomationAttachmentId as it was.
        /// </summary>
        private void FixupAttachments(Attachment previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks here and below make the step repeatable: running the fixup
            // again, or after the other side has already linked this test case, neither adds nor
            // removes it twice.
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (Attachments != null)
            {
                if (!Attachments.TestCases.Contains(this))
                {
                    Attachments.TestCases.Add(this);
                }
                // Copying the key goes through the AutomationAttachmentId setter. Because the ids
                // now match, that setter leaves the reference alone and only records the key
                // change.
                AutomationAttachmentId = Attachments.AttachmentId;
            }
            else if (!skipKeys)
            {
                AutomationAttachmentId = null;
            }
    
            // Original-value bookkeeping for the reference itself. Example: Attachments changes
            // from A to B, so A is passed to RecordOriginalValue. If it is later set back to A and
            // the stored original is A, the entry is removed, so the link no longer counts as
            // changed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Attachments")
                    && (ChangeTracker.OriginalValues["Attachments"] == Attachments))
                {
                    ChangeTracker.OriginalValues.Remove("Attachments");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Attachments", previousValue);
                }
                // A newly linked attachment that is not yet tracked starts tracking here, so an
                // entity joined to a tracked test case is tracked too.
                if (Attachments != null && !Attachments.ChangeTracker.ChangeTrackingEnabled)
                {
                    Attachments.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Optional link that follows the FixupAttachments steps for AutomationEngine.TestCases and
        /// AutomationEngineId, including the skipKeys rule.
        /// </summary>
        private void FixupAutomationEngine(AutomationEngine previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (this.AutomationEngine != null)
            {
                if (!this.AutomationEngine.TestCases.Contains(this))
                {
                    this.AutomationEngine.TestCases.Add(this);
                }
                AutomationEngineId = this.AutomationEngine.AutomationEngineId;
            }
            else if (!skipKeys)
            {
                AutomationEngineId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AutomationEngine")
                    && (ChangeTracker.OriginalValues["AutomationEngine"] == this.AutomationEngine))
                {
                    ChangeTracker.OriginalValues.Remove("AutomationEngine");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AutomationEngine", previousValue);
                }
                if (this.AutomationEngine != null && !this.AutomationEngine.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.AutomationEngine.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Like the other reference fixups but without skipKeys or a key reset. When
        /// ExecutionStatus becomes null, ExecutionStatusId keeps its last value, since a
        /// non-nullable int cannot hold null.
        /// </summary>
        private void FixupExecutionStatus(ExecutionStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (this.ExecutionStatus != null)
            {
                if (!this.ExecutionStatus.TestCases.Contains(this))
                {
                    this.ExecutionStatus.TestCases.Add(this);
                }
                // Writing the key runs the ExecutionStatusId setter, which sees the matching id
                // and keeps the new reference.
                ExecutionStatusId = this.ExecutionStatus.ExecutionStatusId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ExecutionStatus")
                    && (ChangeTracker.OriginalValues["ExecutionStatus"] == this.ExecutionStatus))
                {
                    ChangeTracker.OriginalValues.Remove("ExecutionStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ExecutionStatus", previousValue);
                }
                if (this.ExecutionStatus != null && !this.ExecutionStatus.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.ExecutionStatus.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Required link following the FixupExecutionStatus pattern, using Project.TestCases and
        /// ProjectId.
        /// </summary>
        private void FixupProject(Project previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (this.Project != null)
            {
                if (!this.Project.TestCases.Contains(this))
                {
                    this.Project.TestCases.Add(this);
                }
                ProjectId = this.Project.ProjectId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Project")
                    && (ChangeTracker.OriginalValues["Project"] == this.Project))
                {
                    ChangeTracker.OriginalValues.Remove("Project");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Project", previousValue);
                }
                if (this.Project != null && !this.Project.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Project.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Uses the user's AuthoredTestCases as the inverse side and copies UserId into AuthorId.
        /// Like the other required keys, AuthorId stays unchanged when Author is cleared.
        /// </summary>
        private void FixupAuthor(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AuthoredTestCases.Contains(this))
            {
                previousValue.AuthoredTestCases.Remove(this);
            }
    
            if (Author != null)
            {
                if (!Author.AuthoredTestCases.Contains(this))
                {
                    Author.AuthoredTestCases.Add(this);
                }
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
        /// Optional link. Clearing a loaded Priority resets TestCasePriorityId to null unless
        /// skipKeys is true.
        /// </summary>
        private void FixupPriority(TestCasePriority previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (Priority != null)
            {
                if (!Priority.TestCases.Contains(this))
                {
                    Priority.TestCases.Add(this);
                }
                TestCasePriorityId = Priority.TestCasePriorityId;
            }
            else if (!skipKeys)
            {
                // This runs the TestCasePriorityId setter with null. Priority is already null at
                // that point, so the setter only records the old key and stores the cleared one.
                TestCasePriorityId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Priority")
                    && (ChangeTracker.OriginalValues["Priority"] == Priority))
                {
                    ChangeTracker.OriginalValues.Remove("Priority");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Priority", previousValue);
                }
                if (Priority != null && !Priority.ChangeTracker.ChangeTrackingEnabled)
                {
                    Priority.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Optional link with the same skipKeys rule as FixupAttachments, using Folder.TestCases
        /// and TestCaseFolderId.
        /// </summary>
        private void FixupFolder(TestCaseFolder previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (Folder != null)
            {
                if (!Folder.TestCases.Contains(this))
                {
                    Folder.TestCases.Add(this);
                }
                TestCaseFolderId = Folder.TestCaseFolderId;
            }
            else if (!skipKeys)
            {
                TestCaseFolderId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Folder")
                    && (ChangeTracker.OriginalValues["Folder"] == Folder))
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
        /// Required link: copies TestCaseStatusId from Status, but leaves it unchanged when Status
        /// is cleared, as FixupExecutionStatus does.
        /// </summary>
        private void FixupStatus(TestCaseStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (Status != null)
            {
                if (!Status.TestCases.Contains(this))
                {
                    Status.TestCases.Add(this);
                }
                TestCaseStatusId = Status.TestCaseStatusId;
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
        /// Same steps as FixupStatus, applied to the Type reference and TestCaseTypeId.
        /// </summary>
        private void FixupType(TestCaseType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestCases.Contains(this))
            {
                previousValue.TestCases.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.TestCases.Contains(this))
                {
                    Type.TestCases.Add(this);
                }
                TestCaseTypeId = Type.TestCaseTypeId;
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
        /// Uses OwnedTestCases, so it never touches the same user's AuthoredTestCases, even when
        /// Author and Owner are one object.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OwnedTestCases.Contains(this))
            {
                previousValue.OwnedTestCases.Remove(this);
            }
    
            if (Owner != null)
            {
                if (!Owner.OwnedTestCases.Contains(this))
                {
                    Owner.OwnedTestCases.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                // Also reached from the OwnerId setter when a mismatched Owner is dropped. In that
                // case the outer setter then overwrites this null with the requested id.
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
        /// CollectionChanged handler for Parameters. Each added item gets TestCase set to this
        /// entity and, when this entity is tracked, starts tracking and is recorded as an addition.
        /// Each removed item is recorded as a removal and loses its back-reference.
        /// </summary>
        private void FixupParameters(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestCaseParameter item in e.NewItems)
                {
                    // Set without a check, so a parameter taken from another test case's
                    // collection now points here.
                    item.TestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Parameters", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestCaseParameter item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A parameter
                    // already reassigned to another test case keeps its new owner.
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Parameters", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Sets LinkedTestCase on each added step, and on removal clears it only when it still
        /// points here. Otherwise it follows the same steps as FixupParameters.
        /// </summary>
        private void FixupParentLinkedTestStep(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestStep item in e.NewItems)
                {
                    item.LinkedTestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParentLinkedTestStep", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestStep item in e.OldItems)
                {
                    if (ReferenceEquals(item.LinkedTestCase, this))
                    {
                        item.LinkedTestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParentLinkedTestStep", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FixupParameters for TestSteps, using each step's TestCase property.
        /// </summary>
        private void FixupTestSteps(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestStep item in e.NewItems)
                {
                    item.TestCase = this;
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
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSteps", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Besides the usual back-reference and tracking steps, each added discussion's
        /// HandleCascadeDelete is attached to this entity's ObjectStateChanging and detached again
        /// when the discussion is removed.
        /// </summary>
        private void FixupDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestCaseDiscussion item in e.NewItems)
                {
                    item.TestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
                    }
                    // This subscription happens even when tracking is off, so an item added before
                    // tracking starts is still hooked.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestCaseDiscussion item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
                    }
                    // Detached for every removed item, matching the subscription made when the
                    // item was added or when the collection was assigned.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Many-to-many handler. Instead of setting a single reference, it adds this test case to
        /// each new requirement's TestCases and removes it from each removed one's. The Contains
        /// checks stop a link made from the requirement side from being added twice.
        /// </summary>
        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Requirement item in e.NewItems)
                {
                    if (!item.TestCases.Contains(this))
                    {
                        item.TestCases.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Requirement item in e.OldItems)
                {
                    if (item.TestCases.Contains(this))
                    {
                        item.TestCases.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Handles ReleaseTestCase join entries. Additions follow the usual pattern; removals
        /// differ from the other collections, as described below.
        /// </summary>
        private void FixupReleases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ReleaseTestCase item in e.NewItems)
                {
                    item.TestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Releases", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ReleaseTestCase item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Releases", item);
                        // With tracking on, a removed entry that is not in the Added state is
                        // marked deleted rather than left detached. An entry still Added is only
                        // dropped from the collection.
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
        /// Same back-reference and tracking steps as FixupParameters, with no cascade-delete hook.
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
                    item.TestCase = this;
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
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRuns", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FixupDiscussions for TestRunStep items, including attaching and
        /// detaching HandleCascadeDelete.
        /// </summary>
        private void FixupTestRunSteps(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (TestRunStep item in e.NewItems)
                {
                    item.TestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRunSteps", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestRunStep item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRunSteps", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FixupTestRunSteps for TestSetTestCase items. Removed entries are
        /// detached but, unlike in FixupReleases, are not marked deleted.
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
                    item.TestCase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestSetTestCases", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestSetTestCase item in e.OldItems)
                {
                    if (ReferenceEquals(item.TestCase, this))
                    {
                        item.TestCase = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestSetTestCases", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the prefix for this artifact
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return ARTIFACT_PREFIX;
            }
        }

        /// <summary>
        /// Returns the artifact type enum associated with this artifact
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                return Artifact.ArtifactTypeEnum.TestCase;
            }
        }

        /// <summary>
        /// Returns the artifact token (prefix and id) for this item
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // For TestCaseId 42 this gives "TC:42", and for an entity with no key assigned yet
                // it gives "TC:0". It reads the virtual ArtifactPrefix, so a subclass that
                // overrides the prefix changes the token too.
                return this.ArtifactPrefix + ":" + this.TestCaseId;
            }
        }

        /// <summary>
        /// Returns the artifact id of this item
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // Same value as TestCaseId, so it is 0 until a key is assigned.
                return this.TestCaseId;
            }
        }
        #endregion

        #region Derived Properties

        /// <summary>
        /// The execution status name
        /// </summary>
        public string ExecutionStatusName
        {
            get
            {
                // Reads only the loaded ExecutionStatus. If the reference was not loaded, the
                // result is null even when ExecutionStatusId holds an id.
                if (this.ExecutionStatus != null)
                {
                    return this.ExecutionStatus.Name;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// The Test Case status name
        /// </summary>
        public string TestCaseStatusName
        {
            get
            {
                // Null when Status is not loaded; TestCaseStatusId is not consulted.
                if (this.Status != null)
                {
                    return this.Status.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The Test Case Type name
        /// </summary>
        public string TestCaseTypeName
        {
            get
            {
                // Null when the Type reference is not loaded, whatever TestCaseTypeId holds.
                if (this.Type != null)
                {
                    return this.Type.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The Test Case Priority Name
        /// </summary>
        public string TestCasePriorityName
        {
            get
            {
                // Null both when no priority is set and when TestCasePriorityId is set but the
                // Priority object was not loaded.
                if (this.Priority != null)
                {
                    return this.Priority.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Indicates if the Test Case is active or not
        /// </summary>
        public bool IsActive
        {
            get
            {
                // Decided from TestCaseStatusId alone. Draft (1), ReadyForReview (2), Approved
                // (4), ReadyForTest (5), Tested (7) and Verified (8) count as active. Rejected
                // (3), Obsolete (6) and any id outside the enum, such as 0, give false.
                return (this.TestCaseStatusId == (int)TestCaseStatusEnum.Draft || 
                        this.TestCaseStatusId == (int)TestCaseStatusEnum.ReadyForTest ||
                        this.TestCaseStatusId == (int)TestCaseStatusEnum.ReadyForReview ||
                        this.TestCaseStatusId == (int)TestCaseStatusEnum.Approved ||
                        this.TestCaseStatusId == (int)TestCaseStatusEnum.Tested ||
                        this.TestCaseStatusId == (int)TestCaseStatusEnum.Verified);
            }
        }
        #endregion

        #region Enumerations

        //Represents the test execution status
        public enum ExecutionStatusEnum
        {
            /// <summary>
            /// Values are explicit and start at 1, so default(ExecutionStatusEnum), which is 0,
            /// matches no named member.
            /// </summary>
            Failed = 1,
            Passed = 2,
            NotRun = 3,
            NotApplicable = 4,
            Blocked = 5,
            Caution = 6
        };

        //Represents the test case status
        public enum TestCaseStatusEnum
        {
            /// <summary>
            /// IsActive compares TestCaseStatusId with these values cast to int, so renumbering a
            /// member changes which stored statuses count as active.
            /// </summary>
            Draft = 1,
            ReadyForReview = 2,
            Rejected = 3,
            Approved = 4,
            ReadyForTest = 5,
            Obsolete = 6,
            Tested = 7,
            Verified = 8
        }

        #endregion
    }
}
