/*
 * Defines a serializable test-run entity that keeps its foreign-key fields, its navigation
 * references and the inverse collections on related entities consistent while feeding an
 * ObjectChangeTracker. Scalar setters hand the old value to the tracker and call
 * OnPropertyChanged, which marks the object Modified. Key setters also drop a navigation reference
 * whose own key no longer matches. Navigation setters store the new reference and run a Fixup
 * method that moves this run between the related objects' collections, copies the related key back
 * and records the previous reference. An IsDeserializing flag suspends fixup while the serializer
 * fills the object, and tracking is switched on afterwards.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference = true makes DataContractSerializer write shared objects once and refer to them
    /// by id. That matters here because every navigation reference points at an object whose
    /// collection points back at this run, and such a cycle could not otherwise be serialized. The
    /// KnownType list names each related entity type that can appear in the serialized graph, so
    /// the serializer accepts instances of those types when reading it back.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(AutomationEngine))]
    [KnownType(typeof(AutomationHost))]
    [KnownType(typeof(Build))]
    [KnownType(typeof(ExecutionStatus))]
    [KnownType(typeof(Release))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestRunStep))]
    [KnownType(typeof(TestRunType))]
    [KnownType(typeof(TestRunFormat))]
    [KnownType(typeof(TestRunsPending))]
    [KnownType(typeof(TestSetTestCase))]
    [KnownType(typeof(TestSet))]
    [KnownType(typeof(User))]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(TestConfiguration))]
    public class TestRun : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable key fields back optional references: when such a reference is set to null, its
        /// fixup also resets the key to null. The plain int keys (test case, run type, tester,
        /// execution status) are never reset by fixup, so they keep their last value when the
        /// reference is dropped.
        /// </summary>
        private int _testRunId;
        private int _testCaseId;
        private int _testRunTypeId;
        private Nullable<int> _releaseId;
        private Nullable<int> _testSetId;
        private Nullable<int> _testSetTestCaseId;
        private int _testerId;
        private Nullable<int> _testRunsPendingId;
        private int _executionStatusId;
        private System.DateTime _startDate;
        private string _name;
        private string _description;
        private Nullable<System.DateTime> _endDate;
        private Nullable<int> _automationHostId;
        private Nullable<int> _automationEngineId;
        private Nullable<int> _buildId;
        private Nullable<int> _testRunFormatId;
        private string _runnerName;
        private Nullable<int> _estimatedDuration;
        private Nullable<int> _actualDuration;
        private Nullable<int> _runnerAssertCount;
        private string _runnerTestName;
        private string _runnerMessage;
        private string _runnerStackTrace;
        private bool _isAttachments;
        private System.DateTime _concurrencyDate;
        private Nullable<long> _changeSetId;
        private Nullable<int> _testConfigurationId;
        /// <summary>
        /// Each reference field is paired with one key field above. Fixup copies the referenced
        /// object's id into that key, and the key setters null the reference when the two disagree,
        /// so both stay in step whichever side is assigned first.
        /// </summary>
        private AutomationEngine _automationEngine;
        private AutomationHost _automationHost;
        private Build _build;
        private ExecutionStatus _executionStatus;
        private Release _release;
        private TestCase _testCase;
        /// <summary>
        /// Left null until the TestRunSteps getter first reads it, which creates the collection and
        /// attaches FixupTestRunSteps to its CollectionChanged event.
        /// </summary>
        private TrackableCollection<TestRunStep> _testRunSteps;
        private TestRunType _type;
        private TestRunFormat _format;
        private TestRunsPending _pendingTestRun;
        private TestSetTestCase _testSetTestCase;
        private TestSet _testSet;
        private User _tester;
        private HistoryChangeSet _historyChangeSet;
        private TestConfiguration _testConfiguration;
        /// <summary>
        /// Returned by ArtifactPrefix and used as the first part of ArtifactToken.
        /// </summary>
        public const string ARTIFACT_PREFIX = "TR";
    
        #region Primitive Properties
        [DataMember]
        public int TestRunId
        {
            get
            {
                return _testRunId;
            }
            set
            {
                if (_testRunId != value)
                {
                    // Once tracking is on, the key may only change while the object is still in
                    // the Added state. Any other tracked state throws, so an existing row's
                    // identity cannot be rewritten. Assigning the same value skips this check
                    // because of the equality test above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'TestRunId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testRunId = value;
                    OnPropertyChanged("TestRunId");
                }
            }
        }

        [DataMember]
        public int TestCaseId
        {
            get
            {
                return _testCaseId;
            }
            set
            {
                if (_testCaseId != value)
                {
                    // The old key reaches the tracker before anything else changes, so the tracker
                    // sees the value the object held before this assignment.
                    ChangeTracker.RecordOriginalValue("TestCaseId", _testCaseId);
                    // During deserialization the reference and the key arrive in serializer order.
                    // Clearing the reference then would discard data that is still being read, so
                    // the consistency check only runs outside deserialization.
                    if (!IsDeserializing)
                    {
                        // Assigning TestCase = null runs FixupTestCase with a null current value.
                        // Because this key is a plain int, that fixup leaves the key alone, and
                        // the new value is stored on the following line.
                        if (TestCase != null && TestCase.TestCaseId != value)
                        {
                            TestCase = null;
                        }
                    }
                    // The field is written only after any reference has been cleared, because
                    // clearing can itself assign the key through fixup; storing first would let
                    // that inner write replace the caller's value.
                    _testCaseId = value;
                    OnPropertyChanged("TestCaseId");
                }
            }
        }

        [DataMember]
        public int TestRunTypeId
        {
            get
            {
                return _testRunTypeId;
            }
            set
            {
                if (_testRunTypeId != value)
                {
                    // Same pattern as TestCaseId: a mismatching Type reference is dropped, and
                    // FixupType does not touch this non-nullable key when the reference becomes
                    // null.
                    ChangeTracker.RecordOriginalValue("TestRunTypeId", _testRunTypeId);
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.TestRunTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _testRunTypeId = value;
                    OnPropertyChanged("TestRunTypeId");
                }
            }
        }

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
                        // Example: ReleaseId is 3 and Release has id 3, and the caller sets 5. The
                        // reference is nulled, and FixupRelease then sets ReleaseId = null through
                        // this setter. With no reference left, that inner call simply stores null.
                        // Control returns here, and the next line stores 5, which is the final
                        // value.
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

        [DataMember]
        public Nullable<int> TestSetId
        {
            get
            {
                return _testSetId;
            }
            set
            {
                if (_testSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetId", _testSetId);
                    if (!IsDeserializing)
                    {
                        // Follows the ReleaseId sequence: clearing TestSet makes FixupTestSet
                        // write null into this key, and the assignment below then replaces it with
                        // the requested id.
                        if (TestSet != null && TestSet.TestSetId != value)
                        {
                            TestSet = null;
                        }
                    }
                    _testSetId = value;
                    OnPropertyChanged("TestSetId");
                }
            }
        }

        [DataMember]
        public Nullable<int> TestSetTestCaseId
        {
            get
            {
                return _testSetTestCaseId;
            }
            set
            {
                if (_testSetTestCaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestSetTestCaseId", _testSetTestCaseId);
                    if (!IsDeserializing)
                    {
                        // A TestSetTestCase whose own id differs from the new value is detached
                        // before the new key is stored.
                        if (TestSetTestCase != null && TestSetTestCase.TestSetTestCaseId != value)
                        {
                            TestSetTestCase = null;
                        }
                    }
                    _testSetTestCaseId = value;
                    OnPropertyChanged("TestSetTestCaseId");
                }
            }
        }

        [DataMember]
        public int TesterId
        {
            get
            {
                return _testerId;
            }
            set
            {
                if (_testerId != value)
                {
                    ChangeTracker.RecordOriginalValue("TesterId", _testerId);
                    if (!IsDeserializing)
                    {
                        // Compares against the user's UserId; Tester is the only reference whose
                        // key property on the related type has a different name from the key here.
                        if (Tester != null && Tester.UserId != value)
                        {
                            Tester = null;
                        }
                    }
                    _testerId = value;
                    OnPropertyChanged("TesterId");
                }
            }
        }

        [DataMember]
        public Nullable<int> TestRunsPendingId
        {
            get
            {
                return _testRunsPendingId;
            }
            set
            {
                if (_testRunsPendingId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunsPendingId", _testRunsPendingId);
                    if (!IsDeserializing)
                    {
                        // The related object's key is TestRunsPendingId while the reference is
                        // named PendingTestRun; the two are checked against each other here and
                        // copied back in FixupPendingTestRun.
                        if (PendingTestRun != null && PendingTestRun.TestRunsPendingId != value)
                        {
                            PendingTestRun = null;
                        }
                    }
                    _testRunsPendingId = value;
                    OnPropertyChanged("TestRunsPendingId");
                }
            }
        }

        [DataMember]
        public int ExecutionStatusId
        {
            get
            {
                return _executionStatusId;
            }
            set
            {
                if (_executionStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("ExecutionStatusId", _executionStatusId);
                    if (!IsDeserializing)
                    {
                        // ExecutionStatusId is non-nullable, so dropping a mismatching
                        // ExecutionStatus leaves the key for the assignment below to set.
                        if (ExecutionStatus != null && ExecutionStatus.ExecutionStatusId != value)
                        {
                            ExecutionStatus = null;
                        }
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }

        [DataMember]
        public System.DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                if (_startDate != value)
                {
                    // Plain data value with no reference to keep in step, so only the tracker
                    // record and change notification are needed.
                    ChangeTracker.RecordOriginalValue("StartDate", _startDate);
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String != compares contents, so assigning an equal string raises no
                // notification. Null and the empty string count as different values.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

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

        [DataMember]
        public Nullable<System.DateTime> EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                if (_endDate != value)
                {
                    // Nullable comparison treats two nulls as equal and null versus a date as
                    // different, so clearing an end date that is already null does nothing.
                    ChangeTracker.RecordOriginalValue("EndDate", _endDate);
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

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
                        // Optional host reference: a mismatch clears it, FixupAutomationHost
                        // writes null here, and the requested id is then stored below.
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

        [DataMember]
        public Nullable<int> AutomationEngineId
        {
            get
            {
                return _automationEngineId;
            }
            set
            {
                if (_automationEngineId != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationEngineId", _automationEngineId);
                    if (!IsDeserializing)
                    {
                        // Same clear-then-store sequence as the other nullable keys, checked
                        // against AutomationEngine.AutomationEngineId.
                        if (AutomationEngine != null && AutomationEngine.AutomationEngineId != value)
                        {
                            AutomationEngine = null;
                        }
                    }
                    _automationEngineId = value;
                    OnPropertyChanged("AutomationEngineId");
                }
            }
        }

        [DataMember]
        public Nullable<int> BuildId
        {
            get
            {
                return _buildId;
            }
            set
            {
                if (_buildId != value)
                {
                    ChangeTracker.RecordOriginalValue("BuildId", _buildId);
                    if (!IsDeserializing)
                    {
                        // A Build whose BuildId differs from the new value is detached first, so
                        // Build.TestRuns stops listing this run.
                        if (Build != null && Build.BuildId != value)
                        {
                            Build = null;
                        }
                    }
                    _buildId = value;
                    OnPropertyChanged("BuildId");
                }
            }
        }

        [DataMember]
        public Nullable<int> TestRunFormatId
        {
            get
            {
                return _testRunFormatId;
            }
            set
            {
                if (_testRunFormatId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestRunFormatId", _testRunFormatId);
                    if (!IsDeserializing)
                    {
                        // The reference property is Format while its key on the related type is
                        // TestRunFormatId.
                        if (Format != null && Format.TestRunFormatId != value)
                        {
                            Format = null;
                        }
                    }
                    _testRunFormatId = value;
                    OnPropertyChanged("TestRunFormatId");
                }
            }
        }
	
        [DataMember]
        public string RunnerName
        {
            get
            {
                return _runnerName;
            }
            set
            {
                if (_runnerName != value)
                {
                    // The Runner* properties and the duration and count values below are plain
                    // data: each one only records its old value and raises a change notification.
                    ChangeTracker.RecordOriginalValue("RunnerName", _runnerName);
                    _runnerName = value;
                    OnPropertyChanged("RunnerName");
                }
            }
        }
	
        [DataMember]
        public Nullable<int> EstimatedDuration
        {
            get
            {
                return _estimatedDuration;
            }
            set
            {
                // Nullable int comparison, so going from null to 0 is a change and raises
                // notification.
                if (_estimatedDuration != value)
                {
                    ChangeTracker.RecordOriginalValue("EstimatedDuration", _estimatedDuration);
                    _estimatedDuration = value;
                    OnPropertyChanged("EstimatedDuration");
                }
            }
        }
	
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
	
        [DataMember]
        public Nullable<int> RunnerAssertCount
        {
            get
            {
                return _runnerAssertCount;
            }
            set
            {
                if (_runnerAssertCount != value)
                {
                    ChangeTracker.RecordOriginalValue("RunnerAssertCount", _runnerAssertCount);
                    _runnerAssertCount = value;
                    OnPropertyChanged("RunnerAssertCount");
                }
            }
        }
	
        [DataMember]
        public string RunnerTestName
        {
            get
            {
                return _runnerTestName;
            }
            set
            {
                if (_runnerTestName != value)
                {
                    ChangeTracker.RecordOriginalValue("RunnerTestName", _runnerTestName);
                    _runnerTestName = value;
                    OnPropertyChanged("RunnerTestName");
                }
            }
        }
	
        [DataMember]
        public string RunnerMessage
        {
            get
            {
                return _runnerMessage;
            }
            set
            {
                if (_runnerMessage != value)
                {
                    ChangeTracker.RecordOriginalValue("RunnerMessage", _runnerMessage);
                    _runnerMessage = value;
                    OnPropertyChanged("RunnerMessage");
                }
            }
        }
	
        [DataMember]
        public string RunnerStackTrace
        {
            get
            {
                return _runnerStackTrace;
            }
            set
            {
                if (_runnerStackTrace != value)
                {
                    ChangeTracker.RecordOriginalValue("RunnerStackTrace", _runnerStackTrace);
                    _runnerStackTrace = value;
                    OnPropertyChanged("RunnerStackTrace");
                }
            }
        }
	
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
                    // A bool flag kept like the other scalars; it is not derived from any
                    // collection in this class.
                    ChangeTracker.RecordOriginalValue("IsAttachments", _isAttachments);
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
	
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
                    // Tracked and notified like any other scalar; nothing in this class reads it.
                    ChangeTracker.RecordOriginalValue("ConcurrencyDate", _concurrencyDate);
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }

        [DataMember]
        public Nullable<long> ChangeSetId
        {
            get
            {
                return _changeSetId;
            }
            set
            {
                if (_changeSetId != value)
                {
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    if (!IsDeserializing)
                    {
                        // The only key here of type long?. The comparison with
                        // HistoryChangeSet.ChangeSetId is a nullable long comparison.
                        if (HistoryChangeSet != null && HistoryChangeSet.ChangeSetId != value)
                        {
                            HistoryChangeSet = null;
                        }
                    }
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }
    	
        [DataMember]
        public Nullable<int> TestConfigurationId
        {
            get
            {
                return _testConfigurationId;
            }
            set
            {
                if (_testConfigurationId != value)
                {
                    ChangeTracker.RecordOriginalValue("TestConfigurationId", _testConfigurationId);
                    if (!IsDeserializing)
                    {
                        // Last optional reference: a mismatching TestConfiguration is detached
                        // before the new key is stored.
                        if (TestConfiguration != null && TestConfiguration.TestConfigurationId != value)
                        {
                            TestConfiguration = null;
                        }
                    }
                    _testConfigurationId = value;
                    OnPropertyChanged("TestConfigurationId");
                }
            }
        }
        #endregion
        #region Navigation Properties
    
        [DataMember]
        public AutomationEngine AutomationEngine
        {
            get
            {
                return _automationEngine;
            }
            set
            {
                // ReferenceEquals makes reassigning the same instance a no-op. That also stops the
                // fixup chain from looping when related code assigns the reference back while it
                // updates its collection.
                if (!ReferenceEquals(_automationEngine, value))
                {
                    // The old reference is captured before the field is overwritten, because the
                    // fixup needs it to remove this run from the old engine's collection.
                    var previousValue = _automationEngine;
                    _automationEngine = value;
                    // The field is written before the fixup, so the fixup reads the new reference
                    // through the property when it adds this run to the collection and copies its
                    // key.
                    FixupAutomationEngine(previousValue);
                    // Navigation changes do not alter the tracking state directly. Any state
                    // change comes from the key assignment that the fixup performs.
                    OnNavigationPropertyChanged("AutomationEngine");
                }
            }
        }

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
                    // Same store, fixup, notify order as AutomationEngine; FixupAutomationHost
                    // also sets or clears AutomationHostId.
                    FixupAutomationHost(previousValue);
                    OnNavigationPropertyChanged("AutomationHost");
                }
            }
        }

        [DataMember]
        public Build Build
        {
            get
            {
                return _build;
            }
            set
            {
                if (!ReferenceEquals(_build, value))
                {
                    var previousValue = _build;
                    _build = value;
                    // FixupBuild moves this run from the old Build.TestRuns to the new one and
                    // updates BuildId.
                    FixupBuild(previousValue);
                    OnNavigationPropertyChanged("Build");
                }
            }
        }

        [DataMember]
        public ExecutionStatus ExecutionStatus
        {
            get
            {
                return _executionStatus;
            }
            set
            {
                if (!ReferenceEquals(_executionStatus, value))
                {
                    var previousValue = _executionStatus;
                    _executionStatus = value;
                    // Setting this to null leaves ExecutionStatusId unchanged, because
                    // FixupExecutionStatus has no branch that clears a key.
                    FixupExecutionStatus(previousValue);
                    OnNavigationPropertyChanged("ExecutionStatus");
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
                    // Example: replacing R1 with R2 removes this run from R1.TestRuns, adds it to
                    // R2.TestRuns and copies R2.ReleaseId into ReleaseId.
                    FixupRelease(previousValue);
                    OnNavigationPropertyChanged("Release");
                }
            }
        }

        [DataMember]
        public TestCase TestCase
        {
            get
            {
                return _testCase;
            }
            set
            {
                if (!ReferenceEquals(_testCase, value))
                {
                    var previousValue = _testCase;
                    _testCase = value;
                    // Like ExecutionStatus, clearing TestCase leaves TestCaseId in place.
                    FixupTestCase(previousValue);
                    OnNavigationPropertyChanged("TestCase");
                }
            }
        }

        [DataMember]
        public TrackableCollection<TestRunStep> TestRunSteps
        {
            get
            {
                // Created on first read, so the getter never returns null and callers can add
                // steps right away. Clearing on delete also relies on this.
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
                    // Replacing the whole collection is refused while tracking is on, because the
                    // tracker would not see its contents as additions or removals.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The outgoing collection's event handler and each step's cascade-delete
                    // subscription are removed so the old steps no longer react to this run.
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged -= FixupTestRunSteps;
                        foreach (var item in _testRunSteps)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _testRunSteps = value;
                    // The incoming collection gets the same wiring that FixupTestRunSteps gives to
                    // individually added steps. Its items are not given a back-reference to this
                    // run here.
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

        [DataMember]
        public TestRunType Type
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
                    // FixupType also copies Type.TestRunTypeId into the non-nullable TestRunTypeId
                    // when a type is assigned.
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }

        [DataMember]
        public TestRunFormat Format
        {
            get
            {
                return _format;
            }
            set
            {
                if (!ReferenceEquals(_format, value))
                {
                    var previousValue = _format;
                    _format = value;
                    // FixupFormat keeps TestRunFormatId equal to Format.TestRunFormatId, or null
                    // when Format is null.
                    FixupFormat(previousValue);
                    OnNavigationPropertyChanged("Format");
                }
            }
        }

        [DataMember]
        public TestRunsPending PendingTestRun
        {
            get
            {
                return _pendingTestRun;
            }
            set
            {
                if (!ReferenceEquals(_pendingTestRun, value))
                {
                    var previousValue = _pendingTestRun;
                    _pendingTestRun = value;
                    // FixupPendingTestRun updates the pending object's TestRuns collection and
                    // TestRunsPendingId.
                    FixupPendingTestRun(previousValue);
                    OnNavigationPropertyChanged("PendingTestRun");
                }
            }
        }

        [DataMember]
        public TestSetTestCase TestSetTestCase
        {
            get
            {
                return _testSetTestCase;
            }
            set
            {
                if (!ReferenceEquals(_testSetTestCase, value))
                {
                    var previousValue = _testSetTestCase;
                    _testSetTestCase = value;
                    // FixupTestSetTestCase keeps TestSetTestCaseId and the related TestRuns
                    // collection in step.
                    FixupTestSetTestCase(previousValue);
                    OnNavigationPropertyChanged("TestSetTestCase");
                }
            }
        }

        [DataMember]
        public TestSet TestSet
        {
            get
            {
                return _testSet;
            }
            set
            {
                if (!ReferenceEquals(_testSet, value))
                {
                    var previousValue = _testSet;
                    _testSet = value;
                    // FixupTestSet keeps TestSetId and TestSet.TestRuns in step.
                    FixupTestSet(previousValue);
                    OnNavigationPropertyChanged("TestSet");
                }
            }
        }

        [DataMember]
        public User Tester
        {
            get
            {
                return _tester;
            }
            set
            {
                if (!ReferenceEquals(_tester, value))
                {
                    var previousValue = _tester;
                    _tester = value;
                    // FixupTester uses the user's ExecutedTestRuns collection and UserId, and
                    // never clears TesterId.
                    FixupTester(previousValue);
                    OnNavigationPropertyChanged("Tester");
                }
            }
        }

        [DataMember]
        public HistoryChangeSet HistoryChangeSet
        {
            get
            {
                return _historyChangeSet;
            }
            set
            {
                if (!ReferenceEquals(_historyChangeSet, value))
                {
                    var previousValue = _historyChangeSet;
                    _historyChangeSet = value;
                    // FixupHistoryChangeSet keeps the long ChangeSetId in step with the referenced
                    // change set.
                    FixupHistoryChangeSet(previousValue);
                    OnNavigationPropertyChanged("HistoryChangeSet");
                }
            }
        }

        [DataMember]
        public TestConfiguration TestConfiguration
        {
            get
            {
                return _testConfiguration;
            }
            set
            {
                if (!ReferenceEquals(_testConfiguration, value))
                {
                    var previousValue = _testConfiguration;
                    _testConfiguration = value;
                    // FixupTestConfiguration keeps TestConfigurationId and
                    // TestConfiguration.TestRuns in step.
                    FixupTestConfiguration(previousValue);
                    OnNavigationPropertyChanged("TestConfiguration");
                }
            }
        }
        #endregion
    	#region Change Tracking
    
        /// <summary>
        /// Every scalar and key setter calls this after storing its field, so it is the single
        /// point where a value change promotes the tracking state.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone: a new object stays Added however often it is
            // edited, and a deleted object stays Deleted. Any other state becomes Modified.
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
            // Only notifies; a navigation change by itself never marks the object Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Declared with new, so it hides any inherited member of the same name. The explicit
        /// interface event below is the only way subscribers reach it.
        /// </summary>
        new event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Subscriptions made through INotifyPropertyChanged are forwarded to the private event
        /// that both notification methods raise.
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
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so every setter can use ChangeTracker before any tracker is
                // assigned; the new tracker is immediately hooked to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // The state-change handler is moved from the old tracker to the new one, so only the
            // current tracker's Deleted transition clears navigation.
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
        /// Runs when the tracker announces a state change; a transition to Deleted detaches this
        /// run from every related object and from its steps.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Every Fixup method
        /// and key-consistency check returns early while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The serializer calls this before populating members, so the DataMember setters that
            // follow do not run fixup on a half-built graph.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled only after every member is in place, so values loaded from the
            // stream are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each null assignment goes through its setter and fixup, removing this run from the
        /// related object's collection. Nullable keys are cleared along the way, while the four int
        /// keys keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AutomationEngine = null;
            AutomationHost = null;
            Build = null;
            ExecutionStatus = null;
            Release = null;
            TestCase = null;
            // Clear is used instead of assigning null because the setter throws while tracking is
            // on; the getter guarantees a collection exists.
            TestRunSteps.Clear();
            Type = null;
            Format = null;
            PendingTestRun = null;
            TestSetTestCase = null;
            TestSet = null;
            Tester = null;
            HistoryChangeSet = null;
            TestConfiguration = null;
        }
        #endregion
        #region Association Fixup
    
        private void FixupAutomationEngine(AutomationEngine previousValue, bool skipKeys = false)
        {
            // While the serializer is filling members, neither side of the association is complete
            // yet, so nothing is linked or recorded.
            if (IsDeserializing)
            {
                return;
            }
    
            // Removes this run from the old engine's collection so it is not listed under two
            // engines.
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (AutomationEngine != null)
            {
                // The Contains check avoids a duplicate entry when the engine's collection already
                // holds this run, for example when the link was made from that side.
                if (!AutomationEngine.TestRuns.Contains(this))
                {
                    AutomationEngine.TestRuns.Add(this);
                }
                // Copying the key goes through the AutomationEngineId setter. Because the key now
                // matches the reference, that setter keeps the reference and only records the old
                // key and marks the run Modified.
                AutomationEngineId = AutomationEngine.AutomationEngineId;
            }
            else if (!skipKeys)
            {
                // Every call here passes only previousValue, so skipKeys is false and clearing the
                // reference always clears the key.
                AutomationEngineId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original already equals the reference now assigned, such as R1
                // after R1 → R2 → R1, the entry is removed, because the reference is back at its
                // original value.
                if (ChangeTracker.OriginalValues.ContainsKey("AutomationEngine")
                    && ChangeTracker.OriginalValues["AutomationEngine"] == AutomationEngine)
                {
                    ChangeTracker.OriginalValues.Remove("AutomationEngine");
                }
                else
                {
                    // Otherwise the reference that was just replaced is passed to the tracker as
                    // the original value for this navigation property.
                    ChangeTracker.RecordOriginalValue("AutomationEngine", previousValue);
                }
                // A newly attached engine starts tracking too, so later edits on it are recorded
                // alongside this run's changes.
                if (AutomationEngine != null && !AutomationEngine.ChangeTracker.ChangeTrackingEnabled)
                {
                    AutomationEngine.StartTracking();
                }
            }
        }

        private void FixupAutomationHost(AutomationHost previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to AutomationHost.TestRuns and
            // AutomationHostId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (AutomationHost != null)
            {
                if (!AutomationHost.TestRuns.Contains(this))
                {
                    AutomationHost.TestRuns.Add(this);
                }
                AutomationHostId = AutomationHost.AutomationHostId;
            }
            else if (!skipKeys)
            {
                AutomationHostId = null;
            }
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

        private void FixupBuild(Build previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to Build.TestRuns and BuildId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (Build != null)
            {
                if (!Build.TestRuns.Contains(this))
                {
                    Build.TestRuns.Add(this);
                }
                BuildId = Build.BuildId;
            }
            else if (!skipKeys)
            {
                BuildId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Build")
                    && ChangeTracker.OriginalValues["Build"] == Build)
                {
                    ChangeTracker.OriginalValues.Remove("Build");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Build", previousValue);
                }
                if (Build != null && !Build.ChangeTracker.ChangeTrackingEnabled)
                {
                    Build.StartTracking();
                }
            }
        }

        /// <summary>
        /// Has no skipKeys parameter and no clearing branch because ExecutionStatusId is a plain
        /// int.
        /// </summary>
        private void FixupExecutionStatus(ExecutionStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (ExecutionStatus != null)
            {
                if (!ExecutionStatus.TestRuns.Contains(this))
                {
                    ExecutionStatus.TestRuns.Add(this);
                }
                // Only assigned when a status is present; with a null status the previous id
                // stays.
                ExecutionStatusId = ExecutionStatus.ExecutionStatusId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ExecutionStatus")
                    && ChangeTracker.OriginalValues["ExecutionStatus"] == ExecutionStatus)
                {
                    ChangeTracker.OriginalValues.Remove("ExecutionStatus");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ExecutionStatus", previousValue);
                }
                if (ExecutionStatus != null && !ExecutionStatus.ChangeTracker.ChangeTrackingEnabled)
                {
                    ExecutionStatus.StartTracking();
                }
            }
        }

        private void FixupRelease(Release previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to Release.TestRuns and ReleaseId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (Release != null)
            {
                if (!Release.TestRuns.Contains(this))
                {
                    Release.TestRuns.Add(this);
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
        /// Like FixupExecutionStatus, this never clears TestCaseId; a null TestCase only removes
        /// the run from the old case's collection.
        /// </summary>
        private void FixupTestCase(TestCase previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (TestCase != null)
            {
                if (!TestCase.TestRuns.Contains(this))
                {
                    TestCase.TestRuns.Add(this);
                }
                TestCaseId = TestCase.TestCaseId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestCase")
                    && ChangeTracker.OriginalValues["TestCase"] == TestCase)
                {
                    ChangeTracker.OriginalValues.Remove("TestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestCase", previousValue);
                }
                if (TestCase != null && !TestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestCase.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps Type.TestRuns and TestRunTypeId in step; with a null Type the id is left as it
        /// was.
        /// </summary>
        private void FixupType(TestRunType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.TestRuns.Contains(this))
                {
                    Type.TestRuns.Add(this);
                }
                TestRunTypeId = Type.TestRunTypeId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && ChangeTracker.OriginalValues["Type"] == Type)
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

        private void FixupFormat(TestRunFormat previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to Format.TestRuns and TestRunFormatId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (Format != null)
            {
                if (!Format.TestRuns.Contains(this))
                {
                    Format.TestRuns.Add(this);
                }
                TestRunFormatId = Format.TestRunFormatId;
            }
            else if (!skipKeys)
            {
                TestRunFormatId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Format")
                    && ChangeTracker.OriginalValues["Format"] == Format)
                {
                    ChangeTracker.OriginalValues.Remove("Format");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Format", previousValue);
                }
                if (Format != null && !Format.ChangeTracker.ChangeTrackingEnabled)
                {
                    Format.StartTracking();
                }
            }
        }

        private void FixupPendingTestRun(TestRunsPending previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to PendingTestRun.TestRuns and
            // TestRunsPendingId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (PendingTestRun != null)
            {
                if (!PendingTestRun.TestRuns.Contains(this))
                {
                    PendingTestRun.TestRuns.Add(this);
                }
                TestRunsPendingId = PendingTestRun.TestRunsPendingId;
            }
            else if (!skipKeys)
            {
                TestRunsPendingId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PendingTestRun")
                    && ChangeTracker.OriginalValues["PendingTestRun"] == PendingTestRun)
                {
                    ChangeTracker.OriginalValues.Remove("PendingTestRun");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PendingTestRun", previousValue);
                }
                if (PendingTestRun != null && !PendingTestRun.ChangeTracker.ChangeTrackingEnabled)
                {
                    PendingTestRun.StartTracking();
                }
            }
        }

        private void FixupTestSetTestCase(TestSetTestCase previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to TestSetTestCase.TestRuns and
            // TestSetTestCaseId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (TestSetTestCase != null)
            {
                if (!TestSetTestCase.TestRuns.Contains(this))
                {
                    TestSetTestCase.TestRuns.Add(this);
                }
                TestSetTestCaseId = TestSetTestCase.TestSetTestCaseId;
            }
            else if (!skipKeys)
            {
                TestSetTestCaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestSetTestCase")
                    && ChangeTracker.OriginalValues["TestSetTestCase"] == TestSetTestCase)
                {
                    ChangeTracker.OriginalValues.Remove("TestSetTestCase");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSetTestCase", previousValue);
                }
                if (TestSetTestCase != null && !TestSetTestCase.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSetTestCase.StartTracking();
                }
            }
        }

        private void FixupTestSet(TestSet previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to TestSet.TestRuns and TestSetId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (TestSet != null)
            {
                if (!TestSet.TestRuns.Contains(this))
                {
                    TestSet.TestRuns.Add(this);
                }
                TestSetId = TestSet.TestSetId;
            }
            else if (!skipKeys)
            {
                TestSetId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestSet")
                    && ChangeTracker.OriginalValues["TestSet"] == TestSet)
                {
                    ChangeTracker.OriginalValues.Remove("TestSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestSet", previousValue);
                }
                if (TestSet != null && !TestSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestSet.StartTracking();
                }
            }
        }

        /// <summary>
        /// The inverse collection on User is ExecutedTestRuns, not TestRuns, and TesterId, a plain
        /// int, is never cleared.
        /// </summary>
        private void FixupTester(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.ExecutedTestRuns.Contains(this))
            {
                previousValue.ExecutedTestRuns.Remove(this);
            }
    
            if (Tester != null)
            {
                if (!Tester.ExecutedTestRuns.Contains(this))
                {
                    Tester.ExecutedTestRuns.Add(this);
                }
                // The user's key is UserId; TesterId's setter compares Tester.UserId in the same
                // way, so this assignment leaves Tester attached.
                TesterId = Tester.UserId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Tester")
                    && ChangeTracker.OriginalValues["Tester"] == Tester)
                {
                    ChangeTracker.OriginalValues.Remove("Tester");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Tester", previousValue);
                }
                if (Tester != null && !Tester.ChangeTracker.ChangeTrackingEnabled)
                {
                    Tester.StartTracking();
                }
            }
        }

        private void FixupHistoryChangeSet(HistoryChangeSet previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to HistoryChangeSet.TestRuns and the
            // long ChangeSetId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (HistoryChangeSet != null)
            {
                if (!HistoryChangeSet.TestRuns.Contains(this))
                {
                    HistoryChangeSet.TestRuns.Add(this);
                }
                ChangeSetId = HistoryChangeSet.ChangeSetId;
            }
            else if (!skipKeys)
            {
                ChangeSetId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("HistoryChangeSet")
                    && ChangeTracker.OriginalValues["HistoryChangeSet"] == HistoryChangeSet)
                {
                    ChangeTracker.OriginalValues.Remove("HistoryChangeSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("HistoryChangeSet", previousValue);
                }
                if (HistoryChangeSet != null && !HistoryChangeSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    HistoryChangeSet.StartTracking();
                }
            }
        }

        private void FixupTestConfiguration(TestConfiguration previousValue, bool skipKeys = false)
        {
            // Same steps as FixupAutomationEngine, applied to TestConfiguration.TestRuns and
            // TestConfigurationId.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.TestRuns.Contains(this))
            {
                previousValue.TestRuns.Remove(this);
            }
    
            if (TestConfiguration != null)
            {
                if (!TestConfiguration.TestRuns.Contains(this))
                {
                    TestConfiguration.TestRuns.Add(this);
                }
                TestConfigurationId = TestConfiguration.TestConfigurationId;
            }
            else if (!skipKeys)
            {
                TestConfigurationId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestConfiguration")
                    && ChangeTracker.OriginalValues["TestConfiguration"] == TestConfiguration)
                {
                    ChangeTracker.OriginalValues.Remove("TestConfiguration");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestConfiguration", previousValue);
                }
                if (TestConfiguration != null && !TestConfiguration.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestConfiguration.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles CollectionChanged on TestRunSteps: added steps get this run as their parent,
        /// removed steps are released, and the tracker gets each change when tracking is on.
        /// </summary>
        private void FixupTestRunSteps(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // A single event can carry both new and old items, as with a replace, so both lists
            // are processed independently.
            if (e.NewItems != null)
            {
                foreach (TestRunStep item in e.NewItems)
                {
                    // Points the step back at this run so the child side matches the collection it
                    // was added to.
                    item.TestRun = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // An added step starts tracking before its addition is passed to the
                            // tracker, so the tracker entry refers to a tracked object.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRunSteps", item);
                    }
                    // Subscribed whether or not tracking is on, so the step's HandleCascadeDelete
                    // runs on this run's later state changes.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TestRunStep item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; a step already
                    // moved to another run keeps its new parent.
                    if (ReferenceEquals(item.TestRun, this))
                    {
                        item.TestRun = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRunSteps", item);
                    }
                    // Unsubscribes the removed step, so this run's later state changes no longer
                    // reach it.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
        #region Artifact-Related
        /// <summary>
        /// Explicit values 1 and 2; nothing in this class converts between this enum and
        /// TestRunFormatId.
        /// </summary>
        public enum TestRunFormatEnum
        {
            PlainText = 1,
            HTML = 2
        }

        /// <summary>
        /// Explicit values 1 and 2; nothing in this class converts between this enum and
        /// TestRunTypeId.
        /// </summary>
        public enum TestRunTypeEnum
        {
            Manual = 1,
            Automated = 2
        }

        public override string ArtifactPrefix
        {
            get
            {
                // Returns the constant, so every test run uses the same prefix in its token.
                return ARTIFACT_PREFIX;
            }
        }

        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                // Fixed for the type, independent of any property value.
                return Artifact.ArtifactTypeEnum.TestRun;
            }
        }
        /// <summary>
        /// Describes the artifact, not the instance.  Must be implemented by concrete types
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Joins the prefix and the key with a colon; for TestRunId 42 this gives "TR:42".
                // A new, unsaved run with id 0 gives "TR:0".
                return ArtifactPrefix + ":" + TestRunId.ToString();
            }
        }
        public override int ArtifactId
        {
            get
            {
                // The artifact id is the entity key itself, so it changes whenever TestRunId
                // changes.
                return TestRunId;
            }
        }

        /// <summary>
        /// Stores the project this test run is from
        /// </summary>
        public Int32 ProjectId
        {
            // Not a DataMember, so DataContractSerializer leaves it out; it is also not tracked
            // and raises no change notification.
            get;
            set;
        }
        #endregion
    }
}
