/*
 * Holds one test case as a change-tracked entity for DataContractSerializer, reached through the
 * Artifact base type, with each stored value exposed as a [DataMember] property backed by a
 * private field. Every setter ignores an assignment equal to the current value; otherwise it
 * either refuses the change or records the old value. Key-guarded setters refuse, throwing when
 * tracking is on and the tracker's state is not Added; tracked setters first pass the old value to
 * ChangeTracker.RecordOriginalValue. Both then store the value and call OnPropertyChanged, which
 * marks the shared ObjectChangeTracker Modified unless it is Added or Deleted, and raises
 * PropertyChanged. The tracker is created lazily and wired to HandleObjectStateChanging, and
 * OnDeserializedMethod switches tracking on once the serializer has filled the object; the
 * artifact overrides and IsActive are computed from TestCaseId and TestCaseStatusId.
 */
using System;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Represents an artifact in the database
    /// </summary>
    [DataContract(IsReference = true)]
    public class TestCaseView: Artifact, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// First key-guarded property, and the identifier reused by the artifact overrides at the
        /// end of the class: ArtifactId returns it and ArtifactToken embeds it. Every non-nullable
        /// property in this class follows this pattern, along with a few names. A different value
        /// is accepted while the object is untracked or its tracker state is Added. Once tracking
        /// is on and the state is anything else, the setter throws, so the id has to be set before
        /// tracking starts or while the object is still Added.
        /// </summary>
        [DataMember]
        public int TestCaseId
        {
            // Returns the backing field directly; reading never touches ChangeTracker, so getters
            // never create a tracker.
            get { return _testCaseId; }
            set
            {
                // Assigning the value already held returns at once: no guard, no exception, no
                // state change and no event. For example, assigning 7 to an object whose
                // TestCaseId is already 7 succeeds even when tracking is on and the state is not
                // Added.
                if (_testCaseId != value)
                {
                    // The change is refused only when both conditions hold: tracking on and state
                    // other than Added. Reading ChangeTracker here builds a tracker on first use,
                    // so a fresh object gets one the first time a differing value is assigned to
                    // any property.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    // The throw comes before the assignment, so the field keeps its old value and
                    // no PropertyChanged event fires. A caller that catches the exception still
                    // sees the object as it was. Unlike the tracked setters, this path never calls
                    // RecordOriginalValue, so no original value is kept for key-guarded
                    // properties.
                    throw new System.InvalidOperationException("The property 'TestCaseId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Stored only after the guard passes. On an Added object, OnPropertyChanged
                    // below leaves the state at Added. With tracking off, it sets Modified unless
                    // the state is Added or Deleted.
                    _testCaseId = value;
                    // Subscribers receive this literal as PropertyChangedEventArgs.PropertyName.
                    // If the property is renamed without this string, listeners keyed on the new
                    // name never hear about the change.
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        /// <summary>
        /// Backing field, written only through the setter above, so every change to the id passes
        /// the guard and raises the event; it holds 0 until assigned.
        /// </summary>
        private int _testCaseId;
    
        /// <summary>
        /// Key-guarded like TestCaseId. ExecutionStatusName is a separate key-guarded string.
        /// Nothing in this class keeps the id and the name consistent, so code that changes one is
        /// responsible for the other.
        /// </summary>
        [DataMember]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                if (_executionStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'ExecutionStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        /// <summary>
        /// First of the tracked nullable properties. The setter has no guard of its own, so a
        /// differing value goes ahead whatever the tracking flag or state. The old value goes to
        /// the tracker before it is overwritten.
        /// </summary>
        [DataMember]
        public Nullable<int> TestCasePriorityId
        {
            get { return _testCasePriorityId; }
            set
            {
                // Lifted != on Nullable<int>: null compares equal to null, so assigning null to a
                // null field is a no-op. Null compares unequal to any number, 0 included, so
                // clearing 3 to null, or setting null to 0, both count as changes.
                if (_testCasePriorityId != value)
                {
                    // Records the value being replaced, under this property's name, before the
                    // field is overwritten; in the opposite order the new value would be recorded
                    // as the original. Example: changing from null to 3 records null for
                    // "TestCasePriorityId", and a later change from 3 to 5 passes 3.
                    ChangeTracker.RecordOriginalValue("TestCasePriorityId", _testCasePriorityId);
                    _testCasePriorityId = value;
                    // Called after the field is updated, so a handler that reads
                    // TestCasePriorityId back sees the new value.
                    OnPropertyChanged("TestCasePriorityId");
                }
            }
        }
        /// <summary>
        /// Null until set; the class assigns no default priority.
        /// </summary>
        private Nullable<int> _testCasePriorityId;
    
        /// <summary>
        /// Key-guarded. ProjectName and IsProjectActive are also key-guarded and are stored
        /// independently, so once the object is tracked outside the Added state none of the three
        /// project members can change.
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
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
        /// Key-guarded, whereas AuthorName further down uses the tracked pattern. A tracked,
        /// non-Added object can therefore take a new author name but throws on a new author id.
        /// </summary>
        [DataMember]
        public int AuthorId
        {
            get { return _authorId; }
            set
            {
                if (_authorId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'AuthorId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _authorId = value;
                    OnPropertyChanged("AuthorId");
                }
            }
        }
        private int _authorId;
    
        /// <summary>
        /// Key-guarded. IsActive at the end of the class is computed from this value on every read,
        /// so IsActive can only change when this id can: while the object is untracked or Added.
        /// </summary>
        [DataMember]
        public int TestCaseStatusId
        {
            get { return _testCaseStatusId; }
            set
            {
                if (_testCaseStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'TestCaseStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseStatusId = value;
                    OnPropertyChanged("TestCaseStatusId");
                }
            }
        }
        private int _testCaseStatusId;
    
        /// <summary>
        /// Key-guarded. TestCaseTypeName is also key-guarded but is not derived from this id; each
        /// must be assigned separately.
        /// </summary>
        [DataMember]
        public int TestCaseTypeId
        {
            get { return _testCaseTypeId; }
            set
            {
                if (_testCaseTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'TestCaseTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseTypeId = value;
                    OnPropertyChanged("TestCaseTypeId");
                }
            }
        }
        private int _testCaseTypeId;
    
        /// <summary>
        /// Tracked nullable id. The lifted comparison tells null apart from any folder id, and
        /// moving between folders records the previous id, null included, before the new one is
        /// stored.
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
                    _testCaseFolderId = value;
                    OnPropertyChanged("TestCaseFolderId");
                }
            }
        }
        private Nullable<int> _testCaseFolderId;
    
        /// <summary>
        /// Key-guarded string. The != test is the ordinal, case-sensitive string comparison, so
        /// "Login" to "login" is a change and throws on a tracked, non-Added object. Null and ""
        /// also count as different values.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String != compares contents, not references: assigning an equal string built
                // elsewhere is a no-op.
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'Name' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        /// <summary>
        /// Tracked nullable id. OwnerName is stored separately and is not updated when OwnerId
        /// changes.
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
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private Nullable<int> _ownerId;
    
        /// <summary>
        /// Tracked string with no length or null check: any text, null or empty included, is stored
        /// as given. Null to "" counts as a change and records null as the original.
        /// </summary>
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
        /// Nullable DateTime compared with the lifted != operator, which looks only at Ticks. Two
        /// values with equal ticks but different DateTimeKind compare equal, so reassigning such a
        /// value is a no-op and the stored Kind is kept.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ExecutionDate
        {
            get { return _executionDate; }
            set
            {
                if (_executionDate != value)
                {
                    // The old value is recorded with its Kind intact; null is recorded when the
                    // date is set for the first time.
                    ChangeTracker.RecordOriginalValue("ExecutionDate", _executionDate);
                    _executionDate = value;
                    OnPropertyChanged("ExecutionDate");
                }
            }
        }
        private Nullable<System.DateTime> _executionDate;
    
        /// <summary>
        /// Key-guarded and non-nullable, so an object never given a creation date holds
        /// DateTime.MinValue. Like the other dates, it compares by Ticks only.
        /// </summary>
        [DataMember]
        public System.DateTime CreationDate
        {
            get { return _creationDate; }
            set
            {
                if (_creationDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'CreationDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        private System.DateTime _creationDate;
    
        /// <summary>
        /// Key-guarded. On a tracked object outside the Added state the setter throws for any new
        /// timestamp, so this date can only move while the object is untracked or Added.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set
            {
                if (_lastUpdateDate != value)
                {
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
        /// Tracked nullable id. AutomationEngineName is a separate tracked string, so changing one
        /// leaves the other as it was.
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
                    _automationEngineId = value;
                    OnPropertyChanged("AutomationEngineId");
                }
            }
        }
        private Nullable<int> _automationEngineId;
    
        /// <summary>
        /// Tracked nullable id: null to 0 is a change and records null; null to null is not.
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
                    _automationAttachmentId = value;
                    OnPropertyChanged("AutomationAttachmentId");
                }
            }
        }
        private Nullable<int> _automationAttachmentId;
    
        /// <summary>
        /// Key-guarded flag. With only two values, assigning the opposite value is always a change,
        /// and so it throws on a tracked object that is not Added.
        /// </summary>
        [DataMember]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                // Bool != is a plain value comparison; re-assigning the current value never
                // throws, even when tracking is on.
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
        /// Key-guarded flag, under the same rules as IsAttachments. The two flags are independent
        /// of each other and of AutomationAttachmentId.
        /// </summary>
        [DataMember]
        public bool IsTestSteps
        {
            get { return _isTestSteps; }
            set
            {
                if (_isTestSteps != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'IsTestSteps' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isTestSteps = value;
                    OnPropertyChanged("IsTestSteps");
                }
            }
        }
        private bool _isTestSteps;
    
        /// <summary>
        /// Tracked nullable integer, stored as given with no range check, so negative values are
        /// accepted and recorded like any other. Example: 30 to 45 records 30; 45 to null records
        /// 45 and leaves the field null.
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
        /// Key-guarded flag, independent of the tracker's Deleted state. Setting it goes through
        /// OnPropertyChanged, which can only assign Modified, never Deleted, so
        /// HandleObjectStateChanging does not clear anything because of this property.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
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
        /// Key-guarded DateTime. It compares by Ticks, so a value differing only in DateTimeKind is
        /// not treated as a change and does not throw.
        /// </summary>
        [DataMember]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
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
        /// Tracked nullable integer, stored apart from EstimatedDuration; the class neither
        /// compares nor derives one from the other.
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
        /// Key-guarded string compared ordinally: a name that differs only by case from the stored
        /// one is a change and is refused on a tracked, non-Added object.
        /// </summary>
        [DataMember]
        public string ExecutionStatusName
        {
            get { return _executionStatusName; }
            set
            {
                if (_executionStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'ExecutionStatusName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }
        private string _executionStatusName;
    
        /// <summary>
        /// Tracked string, unlike the key-guarded status and type names. TestCasePriorityId and
        /// TestCasePriorityColor are tracked too, so all priority data stays editable after
        /// tracking begins.
        /// </summary>
        [DataMember]
        public string TestCasePriorityName
        {
            get { return _testCasePriorityName; }
            set
            {
                if (_testCasePriorityName != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCasePriorityName", _testCasePriorityName);
                    _testCasePriorityName = value;
                    OnPropertyChanged("TestCasePriorityName");
                }
            }
        }
        private string _testCasePriorityName;
    
        /// <summary>
        /// Tracked string. Its id counterpart, AuthorId, is key-guarded, so this name can change on
        /// an object whose author id is fixed.
        /// </summary>
        [DataMember]
        public string AuthorName
        {
            get { return _authorName; }
            set
            {
                if (_authorName != value)
                {
                    ChangeTracker.RecordOriginalValue("AuthorName", _authorName);
                    _authorName = value;
                    OnPropertyChanged("AuthorName");
                }
            }
        }
        private string _authorName;
    
        /// <summary>
        /// Tracked string. OwnerId and OwnerName are both tracked, so both can be updated after
        /// tracking begins, each recording its own original value.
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
        /// Tracked string, stored independently of AutomationEngineId; a null name with a non-null
        /// id, or the reverse, is accepted.
        /// </summary>
        [DataMember]
        public string AutomationEngineName
        {
            get { return _automationEngineName; }
            set
            {
                if (_automationEngineName != value)
                {
                    ChangeTracker.RecordOriginalValue("AutomationEngineName", _automationEngineName);
                    _automationEngineName = value;
                    OnPropertyChanged("AutomationEngineName");
                }
            }
        }
        private string _automationEngineName;
    
        /// <summary>
        /// Key-guarded string. IsActive reads TestCaseStatusId, not this name, so a name that
        /// disagrees with the id does not affect it.
        /// </summary>
        [DataMember]
        public string TestCaseStatusName
        {
            get { return _testCaseStatusName; }
            set
            {
                if (_testCaseStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'TestCaseStatusName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseStatusName = value;
                    OnPropertyChanged("TestCaseStatusName");
                }
            }
        }
        private string _testCaseStatusName;
    
        /// <summary>
        /// Key-guarded string, set independently of TestCaseTypeId and compared ordinally.
        /// </summary>
        [DataMember]
        public string TestCaseTypeName
        {
            get { return _testCaseTypeName; }
            set
            {
                if (_testCaseTypeName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'TestCaseTypeName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseTypeName = value;
                    OnPropertyChanged("TestCaseTypeName");
                }
            }
        }
        private string _testCaseTypeName;
    
        /// <summary>
        /// Custom_01 to Custom_30 here, and Custom_31 to Custom_99 after TestCasePriorityColor, all
        /// use the tracked string pattern: no guard, old value recorded under the literal name,
        /// then the event. Each setter's literals must name its own property. A block copied with a
        /// stale name would record and announce the change under another custom field.
        /// </summary>
        [DataMember]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
                if (_custom_01 != value)
                {
                    // Passes the field's current value, which is null until first assigned, so the
                    // first change to any custom field records null as its original.
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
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
        /// Last of the first custom block. Numbering resumes at Custom_31 after ComponentIds,
        /// IsSuspect, IsProjectActive, ProjectName and TestCasePriorityColor, so members are not
        /// laid out in numeric order.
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
        /// Tracked plain string. The class stores it as given and does not split, parse or check
        /// it. The same ids in a different order or spacing therefore count as a change and are
        /// recorded.
        /// </summary>
        [DataMember]
        public string ComponentIds
        {
            get { return _componentIds; }
            set
            {
                // Ordinal comparison of the whole string: "1,2" and "1, 2" differ.
                if (_componentIds != value)
                {
                    ChangeTracker.RecordOriginalValue("ComponentIds", _componentIds);
                    _componentIds = value;
                    OnPropertyChanged("ComponentIds");
                }
            }
        }
        private string _componentIds;
    
        /// <summary>
        /// Key-guarded flag. Like the other flags, it cannot be toggled on a tracked object outside
        /// the Added state.
        /// </summary>
        [DataMember]
        public bool IsSuspect
        {
            get { return _isSuspect; }
            set
            {
                if (_isSuspect != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                    throw new System.InvalidOperationException("The property 'IsSuspect' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isSuspect = value;
                    OnPropertyChanged("IsSuspect");
                }
            }
        }
        private bool _isSuspect;
    
        /// <summary>
        /// Key-guarded flag, unrelated to the IsActive property at the end of the class, which
        /// depends only on TestCaseStatusId.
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
        /// Key-guarded string, stored separately from ProjectId and compared ordinally, so a
        /// case-only rename is refused once the object is tracked outside the Added state.
        /// </summary>
        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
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
        /// Tracked string, kept exactly as given with no format check.
        /// </summary>
        [DataMember]
        public string TestCasePriorityColor
        {
            get { return _testCasePriorityColor; }
            set
            {
                if (_testCasePriorityColor != value)
                {
                    ChangeTracker.RecordOriginalValue("TestCasePriorityColor", _testCasePriorityColor);
                    _testCasePriorityColor = value;
                    OnPropertyChanged("TestCasePriorityColor");
                }
            }
        }
        private string _testCasePriorityColor;
    
        /// <summary>
        /// Start of the second custom block, Custom_31 to Custom_99. It uses the same tracked
        /// pattern and sets no limit on text length.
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
                if (_custom_80 != value)
                {
                    // Even a custom field edit moves a tracked object outside Added and Deleted to
                    // Modified through OnPropertyChanged. The state alone therefore does not say
                    // which member changed; that is known only from the names and values passed to
                    // RecordOriginalValue.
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
    
        /// <summary>
        /// Last custom field. Each custom member has its own field, DataMember attribute and name
        /// literals.
        /// </summary>
        [DataMember]
        public string Custom_99
        {
            get { return _custom_99; }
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
    
        /// <summary>
        /// Tracked nullable integer. Null is distinct from 0, so switching between unranked and
        /// rank 0 is a change and records the previous value.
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
    
        /// <summary>
        /// Tracked string stored whole, with no splitting or normalising, so tags in a different
        /// order count as a change.
        /// </summary>
        [DataMember]
        public string Tags
        {
            get { return _tags; }
            set
            {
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
        #region Navigation Properties
    
        #endregion

        #region ChangeTracking

        /// <summary>
        /// Marks the object as modified and raises the property changed event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Both setter patterns end here. Added and Deleted are left untouched, so a new or
            // deleted object keeps that state however many properties change afterwards. Any other
            // state, including one reached while tracking was off, is overwritten with Modified on
            // each differing assignment.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the event field is null and raising is skipped; the state update
            // above still happens.
            if (_propertyChanged != null)
            {
                // Raised after the state change, so handlers already see the object as Modified.
                // The sender is this object and the argument carries the literal property name
                // from the setter.
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the property changed event for a navigation property.
        /// </summary>
        /// <param name="propertyName">The name of the changed property</param>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // Raises only the event. Unlike OnPropertyChanged, it leaves ChangeTracker.State
            // alone, so a change announced this way never marks the object Modified.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises when the value of property changes.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Raises when a value of property changes.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            // The interface event is implemented explicitly, so handlers can be attached only
            // through an INotifyPropertyChanged reference. Both accessors forward to the private
            // _propertyChanged event raised by OnPropertyChanged and OnNavigationPropertyChanged.
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                // Removing a handler that was never added leaves the invocation list as it was and
                // does not throw.
                _propertyChanged -= value;
            }
        }

        /// <summary>
        /// Gets or sets the change tracker for this object.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazy getter. A tracker is built on the first read, which covers objects the
            // serializer creates without running a constructor as well as ones created with new,
            // so setters never work against a null tracker.
            get
            {
                if (_changeTracker == null)
                {
                    // A fresh ObjectChangeTracker; its starting state and tracking flag come from
                    // that class, not from here.
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing at creation keeps the rule that whichever tracker the field
                    // holds has HandleObjectStateChanging attached, so a move to Deleted reaches
                    // ClearNavigationProperties.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaches from the outgoing tracker first. Otherwise a replaced tracker would
                // keep a reference to this object and could still trigger
                // ClearNavigationProperties on it.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;                
                }
                // Null is accepted here. The next read of ChangeTracker, including the one inside
                // any setter, then builds a new tracker through the getter.
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    // Attaches to the incoming tracker. Assigning the same instance again removes
                    // and re-adds the handler, so it stays attached exactly once.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Accessed only through the ChangeTracker property, so the event subscription stays paired
        /// with whatever the field holds.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Handles the object state changing event.
        /// </summary>
        /// <param name="sender">The change tracker</param>
        /// <param name="e">The event data</param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted matters. Moves to Modified, including those requested
            // by OnPropertyChanged, do nothing here.
            if (e.NewState == ObjectState.Deleted)
            {
                // Calls the virtual hook. Its body in this class is empty, so here a deletion
                // clears nothing; only an override can drop references.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Gets whether or not the current entity has relationship fixup pending.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before it assigns any member of this object, so
        /// IsDeserializing is true while the property setters receive stored values.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Called after every member of this object has been assigned from the stream.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Cleared first, so IsDeserializing is already false when tracking is switched on
            // below.
            IsDeserializing = false;
    		// Turns tracking on once the stored values are in place. From then on, key-guarded
    		// setters throw for any differing value unless the tracker's state is Added. If the
    		// stream held no tracker, reading ChangeTracker here creates one, which then has
    		// tracking enabled.
    		ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Method for entities to implement to set all navigation properties to null
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        /// <summary>
        /// Fixed prefix used by ArtifactToken, independent of any field.
        /// </summary>
        public override string ArtifactPrefix
        {
            get
            {
                return "TC";
            }
        }

        /// <summary>
        /// Holds the type of artifact
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            // Constant type tag, computed without reading any field.
            get
            {
                return Artifact.ArtifactTypeEnum.TestCase;
            }
        }

        /// <summary>
        /// Built fresh on each read from ArtifactPrefix, a colon and TestCaseId, with no separator
        /// padding. Example: TestCaseId 42 gives "TC:42", and an unassigned id gives "TC:0".
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Not cached, so after a permitted id change (untracked or Added) the token
                // immediately reflects the new id.
                return (ArtifactPrefix + ":" + this.TestCaseId.ToString());
            }
        }

        /// <summary>
        /// Returns TestCaseId unchanged, so ArtifactId and the numeric part of ArtifactToken agree.
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                return this.TestCaseId;
            }
        }

        /// <summary>
        /// Determines if a test case is in one of the active statuses
        /// </summary>
        public bool IsActive
        {
            // Not a DataMember, so it is not serialized; a receiver recomputes it from the
            // deserialized TestCaseStatusId. Because it is derived and has no setter, no
            // PropertyChanged event is raised for IsActive itself when TestCaseStatusId changes.
            get
            {
                // Returns true for exactly four statuses: Approved, ReadyForReview, Draft and
                // Rejected. Any other TestCaseStatusId gives false, including a value
                // with no matching enum member. A status added to the enum is not active until it
                // is listed here.
                return (TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Approved || TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.ReadyForReview ||
                    TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Draft ||
                    TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Rejected);
            }
        }
    }
}
