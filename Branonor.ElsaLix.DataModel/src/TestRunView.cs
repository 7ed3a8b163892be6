/*
 * Holds a flat record of test-run values as a serializable object whose data-property setters
 * report to a per-object change tracker and to a property-changed event. Every setter ignores an
 * assignment of the current value. Fourteen properties are treated as the object's key: once
 * tracking is on, they refuse changes unless the object is in the Added state. Every other data
 * setter passes the old value to ChangeTracker.RecordOriginalValue before overwriting it. Each
 * accepted change then goes through OnPropertyChanged, which moves the tracker to Modified unless
 * the state is Added or Deleted and notifies subscribers; the tracker is created lazily,
 * serialized with the object and switched on after deserialization.
 */
namespace Branonor.ElsaLix.DataModel
{
    #region Using Directives

    using System;
    using System.Data.Entity;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// IsReference=true makes the data-contract serializer write each instance once and refer back
    /// to it by id. An instance reached twice in one graph is therefore read back as one shared
    /// object rather than two copies.
    /// </summary>
    [DataContract(IsReference=true)]
    public class TestRunView: Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Backing field for the first key property. Key setters never call RecordOriginalValue, so
        /// the tracker is given no original value for a key. A key can be set freely only before
        /// tracking is enabled or while the object is Added.
        /// </summary>
        private int _testRunId;
        [DataMember]
        public int TestRunId
        {
            get { return _testRunId; }
            set
            {
                // The inequality test makes assigning the current value a no-op: no exception, no
                // state change and no event, even on a tracked object that is not Added.
                if (_testRunId != value)
                {
                    // Reading ChangeTracker here creates a tracker if the object has none yet.
                    // Example: with tracking on and the state anything other than Added, assigning
                    // 5 over 3 throws, and the field keeps 3.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TestRunId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is assigned only after the key check passes, so a rejected change
                    // leaves both the value and the tracker state as they were.
                    _testRunId = value;
                    // For an Added object, OnPropertyChanged keeps the Added state, so setting
                    // keys on a new object never turns it into Modified. The literal passed here
                    // must match the property name, because subscribers receive it as
                    // PropertyChangedEventArgs.PropertyName.
                    OnPropertyChanged("TestRunId");
                }
            }
        }

        /// <summary>
        /// Second key value. It follows the same guard as TestRunId; an attempt to change it on a
        /// tracked object that is not Added fails before anything is written.
        /// </summary>
        private int _testCaseId;
        [DataMember]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                if (_testCaseId != value)
                {
                    // Same rule as the other keys: the exception is thrown only when tracking is
                    // enabled and the state is not Added. With tracking off, any new value is
                    // accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TestCaseId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseId = value;
                    OnPropertyChanged("TestCaseId");
                }
            }
        }

        /// <summary>
        /// Key value held as a plain int, so it can never be null; its default before assignment is
        /// 0.
        /// </summary>
        private int _testRunTypeId;
        [DataMember]
        public int TestRunTypeId
        {
            get { return _testRunTypeId; }
            set
            {
                if (_testRunTypeId != value)
                {
                    // A key change here is refused in every tracked state except Added, including
                    // Deleted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TestRunTypeId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testRunTypeId = value;
                    OnPropertyChanged("TestRunTypeId");
                }
            }
        }

        /// <summary>
        /// First freely changeable value. Inequality on int? is lifted, so null to null is no
        /// change, while null to 7 and 7 to null both count as changes.
        /// </summary>
        private int? _releaseId;
        [DataMember]
        public int? ReleaseId
        {
            get { return _releaseId; }
            set
            {
                if (_releaseId != value)
                {
                    // The old value is recorded before the field is overwritten. Example: a
                    // tracked object going from 4 to 9 passes ("ReleaseId", 4) to the tracker,
                    // then stores 9 and raises the event. Assigning first would pass 9 as the
                    // original.
                    ChangeTracker.RecordOriginalValue("ReleaseId", _releaseId);
                    _releaseId = value;
                    // On an object that is neither Added nor Deleted, this call sets the tracker
                    // state to Modified, even if the value is later set back to what it was
                    // before.
                    OnPropertyChanged("ReleaseId");
                }
            }
        }

        /// <summary>
        /// Nullable id that accepts any value, including null, with no check against other
        /// properties such as ReleaseId.
        /// </summary>
        private int? _testSetId;
        [DataMember]
        public int? TestSetId
        {
            get { return _testSetId; }
            set
            {
                if (_testSetId != value)
                {
                    // The property-name literal is the key under which the tracker receives the
                    // old value. Renaming the property without changing this string would record
                    // the value under the old name.
                    ChangeTracker.RecordOriginalValue("TestSetId", _testSetId);
                    _testSetId = value;
                    OnPropertyChanged("TestSetId");
                }
            }
        }

        /// <summary>
        /// Nullable value that may change in any tracker state. Unlike the keys, even a Deleted
        /// object accepts a new value here.
        /// </summary>
        private int? _testSetTestCaseId;
        [DataMember]
        public int? TestSetTestCaseId
        {
            get { return _testSetTestCaseId; }
            set
            {
                if (_testSetTestCaseId != value)
                {
                    // The old value may be null; it is passed to the tracker as is.
                    ChangeTracker.RecordOriginalValue("TestSetTestCaseId", _testSetTestCaseId);
                    _testSetTestCaseId = value;
                    OnPropertyChanged("TestSetTestCaseId");
                }
            }
        }

        /// <summary>
        /// Key value. Together with the other thirteen guarded properties, it fixes the object's
        /// identity once tracking is on.
        /// </summary>
        private int _testerId;
        [DataMember]
        public int TesterId
        {
            get { return _testerId; }
            set
            {
                if (_testerId != value)
                {
                    // Throws for a tracked object that is not Added; the message names the
                    // property so a caller can see which key was touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TesterId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testerId = value;
                    OnPropertyChanged("TesterId");
                }
            }
        }

        /// <summary>
        /// Nullable value recorded through the tracker like the other non-key fields. null is a
        /// valid current value and a valid original.
        /// </summary>
        private int? _testRunsPendingId;
        [DataMember]
        public int? TestRunsPendingId
        {
            get { return _testRunsPendingId; }
            set
            {
                if (_testRunsPendingId != value)
                {
                    // Because this setter never throws, it can be used on tracked objects in any
                    // state. That differs from the neighbouring key setters.
                    ChangeTracker.RecordOriginalValue("TestRunsPendingId", _testRunsPendingId);
                    _testRunsPendingId = value;
                    OnPropertyChanged("TestRunsPendingId");
                }
            }
        }

        /// <summary>
        /// Key value stored as a non-nullable int. The matching text in ExecutionStatusName is a
        /// separate key and is not kept in step with it.
        /// </summary>
        private int _executionStatusId;
        [DataMember]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                if (_executionStatusId != value)
                {
                    // The same guard applies even when tracking has just been switched on by
                    // OnDeserializedMethod. After deserialization, only an Added object accepts a
                    // new value here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "ExecutionStatusId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }

        /// <summary>
        /// Key date. DateTime inequality compares ticks only and ignores Kind, so a value with the
        /// same ticks but a different Kind counts as unchanged: no check, no write, no event.
        /// </summary>
        private System.DateTime _startDate;
        [DataMember]
        public System.DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    // A tracked object that is not Added throws here for any date with different
                    // ticks, even a difference of one tick.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "StartDate" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// Key text. String inequality is ordinal and case-sensitive, so "Run" to "run" is a
        /// change, and null to "" is also a change.
        /// </summary>
        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    // On a tracked object that is not Added, even changing only the letter case of
                    // the name throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "Name" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Free text. It accepts null, empty or any length, and the setter applies no trimming or
        /// validation.
        /// </summary>
        private string _description;
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    // The previous text, possibly null, is handed to the tracker before
                    // replacement so the original can be recovered from it.
                    ChangeTracker.RecordOriginalValue("Description", _description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Nullable date. Lifted inequality treats null as different from every date and equal only
        /// to null, and ignores Kind when comparing two dates with the same ticks.
        /// </summary>
        private Nullable<System.DateTime> _endDate;
        [DataMember]
        public Nullable<System.DateTime> EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    // When the value goes from null to a date, the tracker receives null as the
                    // original value.
                    ChangeTracker.RecordOriginalValue("EndDate", _endDate);
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        /// <summary>
        /// Nullable id that may change at any time. No relation to AutomationHostName is enforced
        /// by this setter.
        /// </summary>
        private int? _automationHostId;
        [DataMember]
        public int? AutomationHostId
        {
            get { return _automationHostId; }
            set
            {
                if (_automationHostId != value)
                {
                    // The old id is recorded even when it was null.
                    ChangeTracker.RecordOriginalValue("AutomationHostId", _automationHostId);
                    _automationHostId = value;
                    OnPropertyChanged("AutomationHostId");
                }
            }
        }

        /// <summary>
        /// Nullable id, recorded and notified like the other non-key fields.
        /// </summary>
        private int? _automationEngineId;
        [DataMember]
        public int? AutomationEngineId
        {
            get { return _automationEngineId; }
            set
            {
                if (_automationEngineId != value)
                {
                    // This call comes before the assignment on purpose, so the tracker sees the
                    // value being replaced.
                    ChangeTracker.RecordOriginalValue("AutomationEngineId", _automationEngineId);
                    _automationEngineId = value;
                    OnPropertyChanged("AutomationEngineId");
                }
            }
        }

        /// <summary>
        /// Nullable id. It is not kept consistent with BuildName, which is set on its own.
        /// </summary>
        private int? _buildId;
        [DataMember]
        public int? BuildId
        {
            get { return _buildId; }
            set
            {
                if (_buildId != value)
                {
                    // null and non-null transitions both count as changes and are recorded.
                    ChangeTracker.RecordOriginalValue("BuildId", _buildId);
                    _buildId = value;
                    OnPropertyChanged("BuildId");
                }
            }
        }

        /// <summary>
        /// Nullable id with no range check; negative numbers and zero are stored as given.
        /// </summary>
        private int? _testRunFormatId;
        [DataMember]
        public int? TestRunFormatId
        {
            get { return _testRunFormatId; }
            set
            {
                if (_testRunFormatId != value)
                {
                    // The old value is captured before the write, like the other non-key
                    // properties.
                    ChangeTracker.RecordOriginalValue("TestRunFormatId", _testRunFormatId);
                    _testRunFormatId = value;
                    OnPropertyChanged("TestRunFormatId");
                }
            }
        }

        /// <summary>
        /// Free text. Ordinal comparison means a change in case alone records an original value and
        /// marks the object Modified.
        /// </summary>
        private string _runnerName;
        [DataMember]
        public string RunnerName
        {
            get { return _runnerName; }
            set
            {
                if (_runnerName != value)
                {
                    // The tracker receives the previous string reference, which may be null.
                    ChangeTracker.RecordOriginalValue("RunnerName", _runnerName);
                    _runnerName = value;
                    OnPropertyChanged("RunnerName");
                }
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?, so the comparison and null handling match
        /// the int? properties above. No unit is enforced here.
        /// </summary>
        private Nullable<int> _estimatedDuration;
        [DataMember]
        public Nullable<int> EstimatedDuration
        {
            get { return _estimatedDuration; }
            set
            {
                if (_estimatedDuration != value)
                {
                    // null is a valid original value and is passed through unchanged.
                    ChangeTracker.RecordOriginalValue("EstimatedDuration", _estimatedDuration);
                    _estimatedDuration = value;
                    OnPropertyChanged("EstimatedDuration");
                }
            }
        }

        /// <summary>
        /// Stored independently of EstimatedDuration. Nothing here requires it to be non-negative
        /// or relates the two values.
        /// </summary>
        private Nullable<int> _actualDuration;
        [DataMember]
        public Nullable<int> ActualDuration
        {
            get { return _actualDuration; }
            set
            {
                if (_actualDuration != value)
                {
                    // Each change records the previous value first, so the original stays
                    // available until the tracker discards it.
                    ChangeTracker.RecordOriginalValue("ActualDuration", _actualDuration);
                    _actualDuration = value;
                    OnPropertyChanged("ActualDuration");
                }
            }
        }

        /// <summary>
        /// Any int, including zero or a negative number, is accepted. null is distinct from 0, so 0
        /// to null counts as a change.
        /// </summary>
        private Nullable<int> _runnerAssertCount;
        [DataMember]
        public Nullable<int> RunnerAssertCount
        {
            get { return _runnerAssertCount; }
            set
            {
                if (_runnerAssertCount != value)
                {
                    // The old count is recorded before replacement.
                    ChangeTracker.RecordOriginalValue("RunnerAssertCount", _runnerAssertCount);
                    _runnerAssertCount = value;
                    OnPropertyChanged("RunnerAssertCount");
                }
            }
        }

        /// <summary>
        /// Free text with no length or format check in this class.
        /// </summary>
        private string _runnerTestName;
        [DataMember]
        public string RunnerTestName
        {
            get { return _runnerTestName; }
            set
            {
                if (_runnerTestName != value)
                {
                    // The old string is recorded, then replaced, then announced.
                    ChangeTracker.RecordOriginalValue("RunnerTestName", _runnerTestName);
                    _runnerTestName = value;
                    OnPropertyChanged("RunnerTestName");
                }
            }
        }

        /// <summary>
        /// Free text. Large values are stored and serialized as they are; no truncation happens in
        /// this setter.
        /// </summary>
        private string _runnerMessage;
        [DataMember]
        public string RunnerMessage
        {
            get { return _runnerMessage; }
            set
            {
                if (_runnerMessage != value)
                {
                    // The old message is recorded before the write.
                    ChangeTracker.RecordOriginalValue("RunnerMessage", _runnerMessage);
                    _runnerMessage = value;
                    OnPropertyChanged("RunnerMessage");
                }
            }
        }

        /// <summary>
        /// Free text that may be long. Replacing it with the same string content, even as a
        /// different instance, is a no-op because string inequality compares content.
        /// </summary>
        private string _runnerStackTrace;
        [DataMember]
        public string RunnerStackTrace
        {
            get { return _runnerStackTrace; }
            set
            {
                if (_runnerStackTrace != value)
                {
                    // The old text is passed to the tracker, which may keep it as the original
                    // value.
                    ChangeTracker.RecordOriginalValue("RunnerStackTrace", _runnerStackTrace);
                    _runnerStackTrace = value;
                    OnPropertyChanged("RunnerStackTrace");
                }
            }
        }

        /// <summary>
        /// Key flag. With only two possible values, any real assignment flips it, so on a tracked
        /// object that is not Added every flip throws.
        /// </summary>
        private bool _isAttachments;
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                if (_isAttachments != value)
                {
                    // The guard makes this flag read-only once tracking is on, unless the object
                    // is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IsAttachments" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }

        /// <summary>
        /// Key flag. Changing it does not move the tracker to Deleted; only OnPropertyChanged
        /// touches the state, and it would set Modified. It is also locked, like the other keys, on
        /// a tracked object that is not Added.
        /// </summary>
        private bool _isDeleted;
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    // Throws in every tracked state other than Added, so the flag cannot be
                    // switched on for a deserialized object.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "IsDeleted" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// Key date. The equality rules of DateTime apply: ticks are compared and Kind is ignored.
        /// </summary>
        private System.DateTime _concurrencyDate;
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
                    // A tracked object that is not Added rejects any date with different ticks.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "ConcurrencyDate" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }

        /// <summary>
        /// Key text compared ordinally. It is locked alongside ExecutionStatusId but not derived
        /// from it.
        /// </summary>
        private string _executionStatusName;
        [DataMember]
        public string ExecutionStatusName
        {
            get { return _executionStatusName; }
            set
            {
                if (_executionStatusName != value)
                {
                    // Even a change in letter case throws on a tracked object that is not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "ExecutionStatusName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }

        /// <summary>
        /// Free text. Unlike the guarded name fields, it may change in any state, and the old value
        /// is recorded.
        /// </summary>
        private string _testerName;
        [DataMember]
        public string TesterName
        {
            get { return _testerName; }
            set
            {
                if (_testerName != value)
                {
                    // The previous value is captured before the write.
                    ChangeTracker.RecordOriginalValue("TesterName", _testerName);
                    _testerName = value;
                    OnPropertyChanged("TesterName");
                }
            }
        }

        /// <summary>
        /// Free text, set independently of ReleaseId.
        /// </summary>
        private string _releaseName;
        [DataMember]
        public string ReleaseName
        {
            get { return _releaseName; }
            set
            {
                if (_releaseName != value)
                {
                    // The old value, possibly null, goes to the tracker first.
                    ChangeTracker.RecordOriginalValue("ReleaseName", _releaseName);
                    _releaseName = value;
                    OnPropertyChanged("ReleaseName");
                }
            }
        }

        /// <summary>
        /// Stored as a string, so version text is compared character by character: "1.10" and "1.1"
        /// are different values.
        /// </summary>
        private string _releaseVersionNumber;
        [DataMember]
        public string ReleaseVersionNumber
        {
            get { return _releaseVersionNumber; }
            set
            {
                if (_releaseVersionNumber != value)
                {
                    // Recorded before the write, like the other non-key fields.
                    ChangeTracker.RecordOriginalValue("ReleaseVersionNumber", _releaseVersionNumber);
                    _releaseVersionNumber = value;
                    OnPropertyChanged("ReleaseVersionNumber");
                }
            }
        }

        /// <summary>
        /// Free text that may change in any tracker state.
        /// </summary>
        private string _testSetName;
        [DataMember]
        public string TestSetName
        {
            get { return _testSetName; }
            set
            {
                if (_testSetName != value)
                {
                    // The old value is recorded and then replaced.
                    ChangeTracker.RecordOriginalValue("TestSetName", _testSetName);
                    _testSetName = value;
                    OnPropertyChanged("TestSetName");
                }
            }
        }

        /// <summary>
        /// Key text. Unlike TestSetName and BuildName, it is locked after tracking starts.
        /// </summary>
        private string _testRunTypeName;
        [DataMember]
        public string TestRunTypeName
        {
            get { return _testRunTypeName; }
            set
            {
                if (_testRunTypeName != value)
                {
                    // Rejected on a tracked object that is not Added, even when only the case
                    // differs.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "TestRunTypeName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testRunTypeName = value;
                    OnPropertyChanged("TestRunTypeName");
                }
            }
        }

        /// <summary>
        /// Free text, not tied to AutomationHostId by this class.
        /// </summary>
        private string _automationHostName;
        [DataMember]
        public string AutomationHostName
        {
            get { return _automationHostName; }
            set
            {
                if (_automationHostName != value)
                {
                    // The previous string is handed to the tracker before overwrite.
                    ChangeTracker.RecordOriginalValue("AutomationHostName", _automationHostName);
                    _automationHostName = value;
                    OnPropertyChanged("AutomationHostName");
                }
            }
        }

        /// <summary>
        /// Free text that may change at any time.
        /// </summary>
        private string _buildName;
        [DataMember]
        public string BuildName
        {
            get { return _buildName; }
            set
            {
                if (_buildName != value)
                {
                    // The old value is recorded first.
                    ChangeTracker.RecordOriginalValue("BuildName", _buildName);
                    _buildName = value;
                    OnPropertyChanged("BuildName");
                }
            }
        }

        /// <summary>
        /// Key value. Together with ProjectName, it completes the guarded set of fourteen key
        /// properties, along with TestRunId and the others above.
        /// </summary>
        private int _projectId;
        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    // With tracking on, changes are allowed only in the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "ProjectId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }

        /// <summary>
        /// First of ninety-nine string slots named Custom_01 to Custom_99: 01 to 30 here and 31 to
        /// 99 after TEST_CONFIGURATION_ID. Each one is independent, freely changeable and recorded
        /// through the tracker, with no shared validation.
        /// </summary>
        private string _custom_01;
        [DataMember]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
                if (_custom_01 != value)
                {
                    // Each Custom setter passes its own name literal, so the tracker can tell the
                    // slots apart. Copying a setter without editing the literal would record the
                    // wrong slot.
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }

        private string _custom_02;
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

        private string _custom_03;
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

        private string _custom_04;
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

        private string _custom_05;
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

        private string _custom_06;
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

        private string _custom_07;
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

        /// <summary>
        /// Same pattern as Custom_01: an ordinal comparison, then the old value is recorded, then
        /// the field is written and the change is notified.
        /// </summary>
        private string _custom_08;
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

        private string _custom_09;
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

        private string _custom_10;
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

        private string _custom_11;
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

        private string _custom_12;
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

        private string _custom_13;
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

        private string _custom_14;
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

        private string _custom_15;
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

        private string _custom_16;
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

        private string _custom_17;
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

        private string _custom_18;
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

        private string _custom_19;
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

        /// <summary>
        /// Custom_20 to Custom_30 keep the pattern; an assignment of the same text leaves the
        /// tracker state untouched.
        /// </summary>
        private string _custom_20;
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

        private string _custom_21;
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

        private string _custom_22;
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

        private string _custom_23;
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

        private string _custom_24;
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

        private string _custom_25;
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

        private string _custom_26;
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

        private string _custom_27;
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

        private string _custom_28;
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

        private string _custom_29;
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

        /// <summary>
        /// Last slot of the first group. The numbering continues with Custom_31 after the two
        /// numeric fields below.
        /// </summary>
        private string _custom_30;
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

        /// <summary>
        /// Nullable long, the only 64-bit value here, so ids above int.MaxValue (2147483647) fit.
        /// Lifted inequality handles null the same way as the int? fields.
        /// </summary>
        private Nullable<long> _changeSetId;
        [DataMember]
        public Nullable<long> ChangeSetId
        {
            get { return _changeSetId; }
            set
            {
                if (_changeSetId != value)
                {
                    // The old value, possibly null, is recorded before the write.
                    ChangeTracker.RecordOriginalValue("ChangeSetId", _changeSetId);
                    _changeSetId = value;
                    OnPropertyChanged("ChangeSetId");
                }
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; value. The name is kept as it stands, and the same text is used for
        /// the tracker key and the event.
        /// </summary>
        private Nullable<int> _tEST_CONFIGURATION_ID;
        [DataMember]
        public Nullable<int> TEST_CONFIGURATION_ID
        {
            get { return _tEST_CONFIGURATION_ID; }
            set
            {
                if (_tEST_CONFIGURATION_ID != value)
                {
                    // The literal matches the property's upper-case name exactly; the case must
                    // stay identical for subscribers comparing names.
                    ChangeTracker.RecordOriginalValue("TEST_CONFIGURATION_ID", _tEST_CONFIGURATION_ID);
                    _tEST_CONFIGURATION_ID = value;
                    OnPropertyChanged("TEST_CONFIGURATION_ID");
                }
            }
        }

        /// <summary>
        /// Second group of string slots, Custom_31 to Custom_99, each with the same recording and
        /// notification steps.
        /// </summary>
        private string _custom_31;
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

        private string _custom_32;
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

        private string _custom_33;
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

        private string _custom_34;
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

        private string _custom_35;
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

        private string _custom_36;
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

        private string _custom_37;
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

        private string _custom_38;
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

        private string _custom_39;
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

        private string _custom_40;
        [DataMember]
        public string Custom_40
        {
            get { return _custom_40; }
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

        private string _custom_41;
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

        private string _custom_42;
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

        private string _custom_43;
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

        private string _custom_44;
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

        private string _custom_45;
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

        private string _custom_46;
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

        private string _custom_47;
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

        private string _custom_48;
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

        private string _custom_49;
        [DataMember]
        public string Custom_49
        {
            get { return _custom_49; }
            set
            {
                if (_custom_49 != value)
                {
                    // As with every Custom slot, null and "" are distinct values, so switching
                    // between them records an original and raises the event.
                    ChangeTracker.RecordOriginalValue("Custom_49", _custom_49);
                    _custom_49 = value;
                    OnPropertyChanged("Custom_49");
                }
            }
        }

        private string _custom_50;
        [DataMember]
        public string Custom_50
        {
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

        private string _custom_51;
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

        private string _custom_52;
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

        private string _custom_53;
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

        private string _custom_54;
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

        private string _custom_55;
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

        private string _custom_56;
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

        private string _custom_57;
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

        private string _custom_58;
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

        private string _custom_59;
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

        /// <summary>
        /// Custom_60: the tracker receives the slot name and the old text before the field changes.
        /// </summary>
        private string _custom_60;
        [DataMember]
        public string Custom_60
        {
            get { return _custom_60; }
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

        private string _custom_61;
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

        private string _custom_62;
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

        private string _custom_63;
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

        private string _custom_64;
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

        private string _custom_65;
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

        private string _custom_66;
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

        private string _custom_67;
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

        private string _custom_68;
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

        private string _custom_69;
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

        private string _custom_70;
        [DataMember]
        public string Custom_70
        {
            get { return _custom_70; }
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

        private string _custom_71;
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

        private string _custom_72;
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

        private string _custom_73;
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

        private string _custom_74;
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

        private string _custom_75;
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

        private string _custom_76;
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

        private string _custom_77;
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

        private string _custom_78;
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

        private string _custom_79;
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

        private string _custom_80;
        [DataMember]
        public string Custom_80
        {
            get { return _custom_80; }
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

        private string _custom_81;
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

        private string _custom_82;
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

        private string _custom_83;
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

        private string _custom_84;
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

        private string _custom_85;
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

        private string _custom_86;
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

        private string _custom_87;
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

        private string _custom_88;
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

        private string _custom_89;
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

        private string _custom_90;
        [DataMember]
        public string Custom_90
        {
            get { return _custom_90; }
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

        private string _custom_91;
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

        private string _custom_92;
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

        private string _custom_93;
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

        private string _custom_94;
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

        private string _custom_95;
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

        private string _custom_96;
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

        private string _custom_97;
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

        private string _custom_98;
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

        /// <summary>
        /// Last of the ninety-nine Custom slots.
        /// </summary>
        private string _custom_99;
        [DataMember]
        public string Custom_99
        {
            get { return _custom_99; }
            set
            {
                if (_custom_99 != value)
                {
                    // Recording happens only when the text actually differs.
                    ChangeTracker.RecordOriginalValue("Custom_99", _custom_99);
                    _custom_99 = value;
                    OnPropertyChanged("Custom_99");
                }
            }
        }

        /// <summary>
        /// A single free-text value. This class does no splitting or parsing of it, so any
        /// separator convention is left to callers.
        /// </summary>
        private string _tags;
        [DataMember]
        public string Tags
        {
            get { return _tags; }
            set
            {
                if (_tags != value)
                {
                    // The whole previous string is recorded as the original, not individual
                    // entries.
                    ChangeTracker.RecordOriginalValue("Tags", _tags);
                    _tags = value;
                    OnPropertyChanged("Tags");
                }
            }
        }

        /// <summary>
        /// Last key property. It is locked, like ProjectId, once tracking is on and the object is
        /// not Added.
        /// </summary>
        private string _projectName;
        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
                    // The same key guard as above; failing here leaves the old name, raises no
                    // event and changes no state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property '" + "ProjectName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectName = value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }

        #endregion
        #region Association Fk
        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Called by every data-property setter after a value is accepted. The state is updated
        /// before subscribers are notified, so a handler that reads ChangeTracker.State already
        /// sees Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are: an Added object stays Added, and a Deleted
            // one stays Deleted. Every other state becomes Modified. Example: an object in any
            // state but those two, after one Description edit, reports Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers, the event field is null, and the state change above still
            // happens.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the same event as OnPropertyChanged but leaves ChangeTracker.State alone, so a
        /// call here never marks the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Private backing event. Subscribers attach through the explicitly implemented interface
        /// event below and must reach it via an INotifyPropertyChanged reference.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Explicit implementation, so PropertyChanged is not visible on a TestRunView reference.
        /// Add and remove forward to the private event, which the two raise methods invoke.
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
    
        #endregion
    
        /// <summary>
        /// Holds the tracker, or null until first read. Setters and OnPropertyChanged all read the
        /// property, so the first data assignment or state check creates it.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        /// <summary>
        /// Serialized with the object, so the tracker's state travels with it and is restored on
        /// the other side.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazy creation: the first read builds a tracker and subscribes
            // HandleObjectStateChanging, so a state change to Deleted on a new tracker still
            // clears navigation properties.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;            
            }
            // Replacing the tracker moves the state-change subscription from the old instance to
            // the new one. Setting null leaves no tracker, and the next read creates a fresh one.
            set
            {
                // Unsubscribing first stops a detached tracker from calling back into this object
                // when its own state changes later.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // The null check allows clearing the tracker. Only a real instance gets the
                // handler.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Reacts before the tracker's state changes. Only a move to Deleted triggers work here;
        /// every other transition is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Navigation properties are cleared when the object is marked Deleted, so related
            // objects are not kept attached to a deleted one.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between the two serializer callbacks below. Its setter is private, so derived
        /// classes can read it but only these callbacks set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// Runs before any member is read. Data-contract deserialization assigns [DataMember]
        /// properties through their setters, so those setters run while this flag is true.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        
        /// <summary>
        /// Runs after every member, including ChangeTracker, has been read.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the whole object is in place, so edits made
            // afterwards are the ones checked by the key guards and recorded as originals. This
            // read of ChangeTracker also creates a tracker if none was serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Does nothing in this class, which has no navigation properties. It is virtual so a
        /// derived class can clear its own references when HandleObjectStateChanging sees a move to
        /// Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
        }
    
        #endregion
        #region Artifact Overrides

        /// <summary>
        /// Fixed prefix for every instance. ArtifactToken reads it through the virtual property, so
        /// an override in a derived class changes the token as well.
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return "TR";
            }
        }


        /// <summary>
        /// Always reports the TestRun member of the artifact type enumeration, whatever values the
        /// instance holds.
        /// </summary>
        public override DataModel.Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                return DataModel.Artifact.ArtifactTypeEnum.TestRun;
            }
        }

        /// <summary>
        /// Joins the prefix and the id with a colon. Example: TestRunId 42 gives "TR:42", and an
        /// instance whose id was never set gives "TR:0".
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Read on each access and not cached, so it follows TestRunId. A change to that
                // key is itself limited to untracked or Added objects.
                return (this.ArtifactPrefix + ":" + this.TestRunId.ToString());
            }
        }

        /// <summary>
        /// Uses TestRunId directly as the artifact id. Values held by other keys, such as
        /// TestCaseId, play no part in it.
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                return (this.TestRunId);
            }
        }

        #endregion
    

    }

}
