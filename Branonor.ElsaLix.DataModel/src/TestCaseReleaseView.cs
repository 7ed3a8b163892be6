/*
 * Holds one test case's data as a serializable entity with change tracking, covering identifiers,
 * names, dates, durations, ninety-nine custom text fields and tags. Every property setter follows
 * one of two patterns: guarded properties refuse a new value while tracking is enabled and the
 * tracker is not in the Added state, and the other properties hand their previous value to the
 * tracker before overwriting it. Both patterns then call OnPropertyChanged, which moves an
 * Unchanged or Modified tracker to Modified and raises PropertyChanged. The tracker is created on
 * first read, and is switched on once DataContract deserialization has filled the object. The
 * artifact overrides at the end build the identity of the test case from TestCaseId.
 */
#pragma warning disable 1591

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference=true makes the DataContract serializer write each instance once and point to it
    /// on later occurrences, so shared objects and cycles in a graph survive serialization. Only
    /// members that carry DataMember are written, which here means the properties plus
    /// ChangeTracker. Backing fields and IsDeserializing are not written.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TestCaseReleaseView: Artifact, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Guarded property and first half of the identity. ArtifactId returns this value and
        /// ArtifactToken appends it to the prefix, so changing it changes both. Unlike the
        /// non-guarded properties, no original value is recorded before the overwrite, so the
        /// tracker never learns the prior number.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestCaseId
        {
            get { return _testCaseId; }
            set
            {
                // Assigning the current value returns at once: no exception, no tracker call and
                // no event. Setting TestCaseId to 7 when it already holds 7 therefore leaves an
                // Unchanged tracker Unchanged.
                if (_testCaseId != value)
                {
                    // Both conditions must hold to reject the change. With tracking enabled and
                    // state Added the change goes through. With tracking disabled it goes through
                    // in any state, and OnPropertyChanged then moves an Unchanged tracker to
                    // Modified. Reading ChangeTracker here creates the tracker if none exists yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // Throwing before the assignment leaves the field at its old value and
                        // raises no PropertyChanged event, so callers that catch this see the
                        // object as it was.
                        throw new System.InvalidOperationException("The property '" + "TestCaseId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseId = value;
                    // Raised only after the field holds the new value, so a PropertyChanged
                    // handler that reads TestCaseId sees the updated number.
                    OnPropertyChanged("TestCaseId");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until set, so a fresh instance reports ArtifactId 0 and ArtifactToken
        /// "TC:0".
        /// </summary>
        private int _testCaseId;
    
        /// <summary>
        /// Non-guarded nullable property: it can change in any tracker state. Nullable comparison
        /// treats null against null as equal and null against 3 as different, so clearing an
        /// already null value does nothing, while going from null to 3 records null as the
        /// original.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TestCasePriorityId
        {
            get { return _testCasePriorityId; }
            set
            {
                if (_testCasePriorityId != value)
                {
                    // The old value has to be passed before the field is overwritten. Swapping
                    // this line with the next would hand the tracker the new value instead of the
                    // previous one.
                    ChangeTracker.RecordOriginalValue("TestCasePriorityId", _testCasePriorityId);
                    _testCasePriorityId = value;
                    OnPropertyChanged("TestCasePriorityId");
                }
            }
        }
        /// <summary>
        /// Null by default, meaning no priority id until one is assigned.
        /// </summary>
        private global::System.Nullable<int> _testCasePriorityId;
    
        /// <summary>
        /// Guarded the same way as TestCaseId. After deserialization switches tracking on, changing
        /// it on any object whose tracker is not Added throws InvalidOperationException.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "ProjectId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 on a new instance.
        /// </summary>
        private int _projectId;
    
        /// <summary>
        /// Guarded, while the matching AuthorName further down is not guarded and records its
        /// original value. The id and its display name can therefore only be changed together while
        /// tracking is off or the state is Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthorId
        {
            get { return _authorId; }
            set
            {
                if (_authorId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "AuthorId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _authorId = value;
                    OnPropertyChanged("AuthorId");
                }
            }
        }
        private int _authorId;
    
        /// <summary>
        /// Guarded, and the only input of IsActive. IsActive is computed on each read and has no
        /// PropertyChanged notification of its own, so bound listeners only hear "TestCaseStatusId"
        /// when the status changes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestCaseStatusId
        {
            get { return _testCaseStatusId; }
            set
            {
                if (_testCaseStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "TestCaseStatusId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseStatusId = value;
                    OnPropertyChanged("TestCaseStatusId");
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which IsActive tests against the same four status values as any other
        /// number.
        /// </summary>
        private int _testCaseStatusId;
    
        /// <summary>
        /// Guarded integer, same reject-or-assign pattern as the other key-guarded ids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TestCaseTypeId
        {
            get { return _testCaseTypeId; }
            set
            {
                if (_testCaseTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "TestCaseTypeId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseTypeId = value;
                    OnPropertyChanged("TestCaseTypeId");
                }
            }
        }
        private int _testCaseTypeId;
    
        /// <summary>
        /// Nullable and not guarded, so it can be moved to a different folder id or to null in any
        /// tracker state. Each real change records the previous value under the name
        /// "TestCaseFolderId".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TestCaseFolderId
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
        private global::System.Nullable<int> _testCaseFolderId;
    
        /// <summary>
        /// Guarded string. The != operator on strings compares content ordinally, so assigning an
        /// equal string instance does nothing. Null and the empty string count as different, so
        /// replacing null with "" is a real change and can throw while tracked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "Name" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Null by default, not the empty string.
        /// </summary>
        private string _name;
    
        /// <summary>
        /// Nullable and not guarded, so clearing the owner with null is allowed in any tracker
        /// state. The old value, possibly null, goes to RecordOriginalValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> OwnerId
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
        private global::System.Nullable<int> _ownerId;
    
        /// <summary>
        /// Free text, not guarded. Only a change of content records the previous string;
        /// reassigning the same text leaves the tracker untouched.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Guarded. DateTime equality compares ticks only and ignores Kind, so assigning the same
        /// instant with a different Kind is treated as no change, raises nothing and keeps the old
        /// Kind.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get { return _creationDate; }
            set
            {
                if (_creationDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "CreationDate" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        /// <summary>
        /// Holds default(DateTime), the minimum value, until assigned.
        /// </summary>
        private global::System.DateTime _creationDate;
    
        /// <summary>
        /// Guarded in the same way as CreationDate, so it can only be refreshed while tracking is
        /// disabled or the state is Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set
            {
                if (_lastUpdateDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "LastUpdateDate" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
        private global::System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// Nullable and not guarded. It records the old value under "AutomationEngineId" before
        /// each change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AutomationEngineId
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
        private global::System.Nullable<int> _automationEngineId;
    
        /// <summary>
        /// Same non-guarded nullable pattern, so detaching the attachment by assigning null is
        /// always allowed and recorded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AutomationAttachmentId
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
        private global::System.Nullable<int> _automationAttachmentId;
    
        /// <summary>
        /// Guarded boolean. Since bool has only two values, any assignment that differs from the
        /// field is a flip, and a flip throws on a tracked object whose state is not Added.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "IsAttachments" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }
        /// <summary>
        /// False until set.
        /// </summary>
        private bool _isAttachments;
    
        /// <summary>
        /// Guarded boolean with the same rules as IsAttachments.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTestSteps
        {
            get { return _isTestSteps; }
            set
            {
                if (_isTestSteps != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "IsTestSteps" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isTestSteps = value;
                    OnPropertyChanged("IsTestSteps");
                }
            }
        }
        private bool _isTestSteps;
    
        /// <summary>
        /// Nullable and not guarded. No range is enforced, so negative or zero values are stored as
        /// given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> EstimatedDuration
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
        private global::System.Nullable<int> _estimatedDuration;
    
        /// <summary>
        /// Guarded flag on the data, separate from the tracker's Deleted state. Changing it goes
        /// through OnPropertyChanged, which only ever assigns Modified, so it does not by itself
        /// reach the path that calls ClearNavigationProperties.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "IsDeleted" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        /// <summary>
        /// Guarded DateTime. Like the other dates, it only counts as changed when the tick count
        /// differs.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "ConcurrencyDate" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private global::System.DateTime _concurrencyDate;
    
        /// <summary>
        /// A single string, stored and compared as one value, with no parsing into separate ids
        /// here. Changing it records the whole previous string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Guarded integer, handled the same way as the other key-guarded ids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExecutionStatusId
        {
            get { return _executionStatusId; }
            set
            {
                if (_executionStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "ExecutionStatusId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusId = value;
                    OnPropertyChanged("ExecutionStatusId");
                }
            }
        }
        private int _executionStatusId;
    
        /// <summary>
        /// Nullable DateTime, not guarded. Comparison uses ticks when both values are present and
        /// treats two nulls as equal.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ExecutionDate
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
        private global::System.Nullable<global::System.DateTime> _executionDate;
    
        /// <summary>
        /// Nullable and not guarded, like EstimatedDuration. No check ties it to EstimatedDuration
        /// or ExecutionDate.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ActualDuration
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
        private global::System.Nullable<int> _actualDuration;
    
        /// <summary>
        /// Guarded integer. It sits beside TestCaseId in the object but neither ArtifactId nor
        /// ArtifactToken uses it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ReleaseId
        {
            get { return _releaseId; }
            set
            {
                if (_releaseId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "ReleaseId" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private int _releaseId;
    
        /// <summary>
        /// Guarded string, unlike the other display names below it, which record their original
        /// value instead.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecutionStatusName
        {
            get { return _executionStatusName; }
            set
            {
                if (_executionStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "ExecutionStatusName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _executionStatusName = value;
                    OnPropertyChanged("ExecutionStatusName");
                }
            }
        }
        private string _executionStatusName;
    
        /// <summary>
        /// Not guarded. It records the previous name and is not checked against TestCasePriorityId,
        /// so the two can drift apart.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Not guarded, though AuthorId is, so the name can be edited on a tracked object while the
        /// id cannot.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Not guarded, same as OwnerId, and independent of it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Not guarded, and not tied to AutomationEngineId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Guarded string, matching the guard on TestCaseStatusId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TestCaseStatusName
        {
            get { return _testCaseStatusName; }
            set
            {
                if (_testCaseStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "TestCaseStatusName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseStatusName = value;
                    OnPropertyChanged("TestCaseStatusName");
                }
            }
        }
        private string _testCaseStatusName;
    
        /// <summary>
        /// Guarded string, matching the guard on TestCaseTypeId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TestCaseTypeName
        {
            get { return _testCaseTypeName; }
            set
            {
                if (_testCaseTypeName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property '" + "TestCaseTypeName" + "' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _testCaseTypeName = value;
                    OnPropertyChanged("TestCaseTypeName");
                }
            }
        }
        private string _testCaseTypeName;
    
        /// <summary>
        /// First of ninety-nine custom text properties, Custom_01 to Custom_99. Each is not
        /// guarded, compares by string content, records its previous value under its own property
        /// name and raises PropertyChanged with that name. A literal that does not match its
        /// property would file the original value and the notification under the wrong name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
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
        /// Same pattern as Custom_01. Going from null to "" counts as a change and records null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Custom_10 follows the same rules. The tracker key and the event name are the literal
        /// "Custom_10", so renaming the property also means editing both strings.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Custom_30 is the last of the first block. TestCasePriorityColor comes between it and
        /// Custom_31 but follows the same non-guarded pattern.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Not guarded string. The value is stored as given, with no format check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Custom_31 resumes the numbered sequence and behaves exactly like Custom_01 to Custom_30.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Custom_50 follows the same record-then-assign-then-notify order as every other custom
        /// field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Custom_65: each setter call that changes the value also goes through OnPropertyChanged,
        /// which marks an Unchanged object Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        private string _custom_80;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        /// <summary>
        /// Custom_90 follows the same non-guarded rules; none of the custom fields has a length or
        /// content limit here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Custom_99 is the last numbered custom field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Not guarded string with no parsing, handled like the custom fields.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
        #region Property-Changed Event-Related Code
    
        /// <summary>
        /// Shared by every property setter. It marks an Unchanged or Modified object Modified but
        /// leaves Added and Deleted alone, so a new object stays Added and a deleted one is not
        /// revived. Example: a change on an Unchanged object makes it Modified; the same change on
        /// an Added object keeps it Added.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added is kept so a pending insert is not turned into an update, and Deleted is kept
            // so an edit after deletion does not cancel it.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }

            // The event is copied nowhere before this check; with no subscribers the state change
            // above still happens and nothing is raised.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface implementation, so callers subscribe only through an
        /// INotifyPropertyChanged reference; handlers are kept in the private _propertyChanged
        /// delegate.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// The private event is the single delegate that both OnPropertyChanged and
        /// OnNavigationPropertyChanged invoke.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, unlike OnPropertyChanged.
        /// Nothing in this class calls it; it is virtual and protected so subclasses can use it or
        /// replace it.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region ChangeTracking
    
        #region Change Tracking
    
        /// <summary>
        /// Part of the DataContract, so the tracker travels with the object and the receiving side
        /// can see its state and recorded values. Every property setter and OnPropertyChanged reads
        /// it, so it is never null when read.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation covers objects built with new and any case where null was
                // assigned: the next read makes a fresh tracker.
                if(_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing here ties the new tracker's state changes to
                    // HandleObjectStateChanging, so that moving to Deleted clears navigation
                    // properties.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the subscription. The old tracker stops reaching this
            // object and the new one, if not null, starts. Assigning null leaves no tracker until
            // the getter next creates one.
            set
            {
                if(_changeTracker != null)
                {
                    // Without this removal, the old tracker could still call
                    // HandleObjectStateChanging on this object after being replaced.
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
    
        #endregion
        #region Navigation Property Change Tracking

        /// <summary>
        /// Runs before each tracker state change reported by ObjectStateChanging. Only a move to
        /// Deleted has an effect, which is calling ClearNavigationProperties; every other new state
        /// is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        #endregion
    
        #endregion
        #region Deserialization Methods
        
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. Only subclasses can
        /// read it, and only this class can set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// The DataContract serializer calls this before it populates members, so IsDeserializing
        /// is already true while the property setters run during deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Called after all members are read. It clears the flag and switches tracking on, so from
        /// here on the guarded properties throw on changes unless the tracker is in the Added
        /// state.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Reading ChangeTracker creates a tracker if none came with the data, so tracking is
            // switched on even then.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion
        #region Navigation Property Change Tracking
    
        /// <summary>
        /// Empty here, so deleting the object clears nothing. Subclasses can override it to clear
        /// their own references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

        #region Artifact Interfaces
        /// <summary>
        /// The artifact prefix.
        /// </summary>
        public override string ArtifactPrefix 
        {
            // Combined with TestCaseId in ArtifactToken below.
            get {
                //Return the artifact prefix
                return "TC";
            }
        }

        /// <summary>
        /// The artifact type.
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType 
        {
            get 
            {
                //Return the artifact type
                return Artifact.ArtifactTypeEnum.TestCase;
            }
        }

        /// <summary>
        /// Provides a fully prefixed artifact id.
        /// </summary>
        public override string ArtifactToken 
        {
            // Builds prefix, colon and id, so TestCaseId 42 gives "TC:42". The value is computed
            // on every read and follows any later change to TestCaseId.
            get
            {
                //Return the artifact token
                return this.ArtifactPrefix + ":" + this.TestCaseId;
            }
        }

        /// <summary>
        /// Provides the artifact id
        /// </summary>
        public override int ArtifactId 
        {
            // The same number as TestCaseId, with no prefix.
            get {
                return this.TestCaseId;
            }
        }
        #endregion

        /// <summary>
        /// returns TRUE if the status of this testcase distinguishes it as being active
        /// </summary>
        public bool IsActive
        {
            get
            {
                // True for exactly four statuses: Approved, ReadyForReview, Draft and Rejected.
                // Any other TestCaseStatusId, including the 0 default when no enum member has that
                // value, gives false. The result is not stored and no PropertyChanged is raised
                // for it.
                return (this.TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Approved || this.TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.ReadyForReview || this.TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Draft || this.TestCaseStatusId == (int)TestCase.TestCaseStatusEnum.Rejected);
            }
        }
    }
}
#pragma warning restore 1591
