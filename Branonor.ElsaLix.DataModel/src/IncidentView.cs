/*
 * Holds one incident record as a serializable, change-tracked object: ids, dates, effort figures,
 * related names, colors and version numbers, ninety-nine custom text slots and tags. Each setter
 * in the Primitive Properties region does nothing when the new value equals the current one.
 * Otherwise it either hands the old value to the change tracker or, for a guarded set of
 * properties, throws while tracking is on and the object is not Added; it then stores the value
 * and calls OnPropertyChanged. OnPropertyChanged moves the tracker to Modified unless the object
 * is Added or Deleted, then raises PropertyChanged. The tracker is created on first read, and its
 * state-changing event sends a move to Deleted into ClearNavigationProperties. Deserialization
 * callbacks switch tracking on once the object is fully read, and the Artifact overrides expose
 * the incident id under the prefix "IN".
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it by id, so an object graph that reaches the same IncidentView twice, or loops back to
    /// it, round-trips as one shared object rather than as copies. Only members marked DataMember
    /// take part in that serialization, which is why ProgressId and IsDeserializing at the bottom
    /// of the class are not carried across the wire.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    public class IncidentView : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IncidentId and, through ArtifactId and ArtifactToken, for the artifact
        /// identity. Like every value-type field here it starts at its default (0) until a setter
        /// or the serializer assigns it.
        /// </summary>
        private int _incidentId;
        /// <summary>
        /// Nullable ints use lifted comparison in their setters: null compared with null counts as
        /// equal, and null compared with any number counts as different. Assigning null to a field
        /// that is already null is therefore a no-op that neither records an original value nor
        /// raises PropertyChanged.
        /// </summary>
        private System.Nullable<int> _severityId;
        private System.Nullable<int> _detectedReleaseId;
        private System.Nullable<int> _priorityId;
        /// <summary>
        /// Backing field for ProjectId; its setter belongs to the guarded group that rejects
        /// changes while tracking is enabled and the object is not in the Added state.
        /// </summary>
        private int _projectId;
        private int _incidentStatusId;
        private int _incidentTypeId;
        private int _openerId;
        private System.Nullable<int> _ownerId;
        /// <summary>
        /// Reference-type fields start as null. The string setters compare with the string !=
        /// operator, which compares contents, so an equal string held in a different instance is
        /// treated as no change.
        /// </summary>
        private string _name;
        private System.Nullable<int> _resolvedReleaseId;
        private string _description;
        private System.Nullable<int> _verifiedReleaseId;
        /// <summary>
        /// Non-nullable DateTime fields start at DateTime.MinValue until assigned. CreationDate,
        /// LastUpdateDate and ConcurrencyDate all use the guarded setter pattern, while StartDate,
        /// ClosedDate and EndDate below are nullable and record their original values instead.
        /// </summary>
        private System.DateTime _creationDate;
        private System.DateTime _lastUpdateDate;
        /// <summary>
        /// Plain bool flags such as this one start false. Because the setters compare before
        /// acting, assigning the same flag twice produces a single notification at most.
        /// </summary>
        private bool _isAttachments;
        private System.Nullable<System.DateTime> _startDate;
        private System.Nullable<System.DateTime> _closedDate;
        /// <summary>
        /// Backing field for CompletionPercent. Its setter only compares for change and applies the
        /// tracking guard; it does not clamp or reject any int value, so whatever range the number
        /// should keep has to be ensured by the caller.
        /// </summary>
        private int _completionPercent;
        /// <summary>
        /// The four effort fields are nullable ints and each is changed through the
        /// record-original-value pattern, so a reset to null is a real change when a number was
        /// held before.
        /// </summary>
        private System.Nullable<int> _estimatedEffort;
        private System.Nullable<int> _actualEffort;
        private System.Nullable<int> _projectedEffort;
        private System.Nullable<int> _remainingEffort;
        private bool _isDeleted;
        /// <summary>
        /// Kept as a single string; this class neither parses nor validates its contents, and only
        /// compares it as a whole when it is assigned.
        /// </summary>
        private string _componentIds;
        /// <summary>
        /// Text and color fields for priority, severity, status, type, people and releases are
        /// stored as given. Nothing in this class keeps them in step with the matching id fields,
        /// so changing PriorityId, for example, leaves PriorityName untouched.
        /// </summary>
        private string _priorityName;
        private string _priorityColor;
        private string _severityName;
        private string _severityColor;
        private string _incidentStatusName;
        /// <summary>
        /// Flag paired with the status fields; like IncidentStatusName, its setter is in the
        /// guarded group rather than the recorded group.
        /// </summary>
        private bool _incidentStatusIsOpenStatus;
        private string _incidentTypeName;
        private string _openerName;
        private string _ownerName;
        private string _detectedReleaseVersionNumber;
        private string _resolvedReleaseVersionNumber;
        private string _verifiedReleaseVersionNumber;
        private bool _projectIsActive;
        private int _projectGroupId;
        /// <summary>
        /// The two type flags are independent booleans; nothing here prevents both from being true
        /// or both false at once.
        /// </summary>
        private bool _incidentTypeIsIssue;
        private bool _incidentTypeIsRisk;
        private string _projectName;
        /// <summary>
        /// First block of custom string slots. Each has its own property with the same
        /// recorded-change setter, and each is null until assigned.
        /// </summary>
        private string _custom_01;
        private string _custom_02;
        private string _custom_03;
        private string _custom_04;
        private string _custom_05;
        private string _custom_06;
        private string _custom_07;
        private string _custom_08;
        private string _custom_09;
        private string _custom_10;
        private string _custom_11;
        private string _custom_12;
        private string _custom_13;
        private string _custom_14;
        private string _custom_15;
        private string _custom_16;
        private string _custom_17;
        private string _custom_18;
        private string _custom_19;
        private string _custom_20;
        private string _custom_21;
        private string _custom_22;
        private string _custom_23;
        private string _custom_24;
        private string _custom_25;
        private string _custom_26;
        private string _custom_27;
        private string _custom_28;
        private string _custom_29;
        private string _custom_30;
        /// <summary>
        /// Backing field for ConcurrencyDate, another guarded DateTime that starts at
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime _concurrencyDate;
        /// <summary>
        /// Nullable rank; a null rank and a numeric rank are distinct values to the setter's
        /// comparison.
        /// </summary>
        private System.Nullable<int> _rank;
        private System.Nullable<System.DateTime> _endDate;
        /// <summary>
        /// The two build ids are independent nullable ints, and BuildName below is a separate
        /// string that is not derived from either of them.
        /// </summary>
        private System.Nullable<int> _detectedBuildId;
        private System.Nullable<int> _buildId;
        private string _buildName;
        /// <summary>
        /// Second block of custom string slots, continuing the numbering from 31 through 99 with
        /// the same setter pattern as the first block.
        /// </summary>
        private string _custom_31;
        private string _custom_32;
        private string _custom_33;
        private string _custom_34;
        private string _custom_35;
        private string _custom_36;
        private string _custom_37;
        private string _custom_38;
        private string _custom_39;
        private string _custom_40;
        private string _custom_41;
        private string _custom_42;
        private string _custom_43;
        private string _custom_44;
        private string _custom_45;
        private string _custom_46;
        private string _custom_47;
        private string _custom_48;
        private string _custom_49;
        private string _custom_50;
        private string _custom_51;
        private string _custom_52;
        private string _custom_53;
        private string _custom_54;
        private string _custom_55;
        private string _custom_56;
        private string _custom_57;
        private string _custom_58;
        private string _custom_59;
        private string _custom_60;
        private string _custom_61;
        private string _custom_62;
        private string _custom_63;
        private string _custom_64;
        private string _custom_65;
        private string _custom_66;
        private string _custom_67;
        private string _custom_68;
        private string _custom_69;
        private string _custom_70;
        private string _custom_71;
        private string _custom_72;
        private string _custom_73;
        private string _custom_74;
        private string _custom_75;
        private string _custom_76;
        private string _custom_77;
        private string _custom_78;
        private string _custom_79;
        private string _custom_80;
        private string _custom_81;
        private string _custom_82;
        private string _custom_83;
        private string _custom_84;
        private string _custom_85;
        private string _custom_86;
        private string _custom_87;
        private string _custom_88;
        private string _custom_89;
        private string _custom_90;
        private string _custom_91;
        private string _custom_92;
        private string _custom_93;
        private string _custom_94;
        private string _custom_95;
        private string _custom_96;
        private string _custom_97;
        private string _custom_98;
        private string _custom_99;
        /// <summary>
        /// Backing field for Tags, stored as one string and compared as a whole in its setter.
        /// </summary>
        private string _tags;

        #region Primitive Properties
    
        // Primary Key
        [DataMember()]
        public int IncidentId
        {
            // Getters in this region return the backing field directly, with no lazy loading,
            // conversion or tracking side effects.
            get { return _incidentId; }
            set
            {
                // The equality check comes before the key guard, so re-assigning the current id is
                // allowed even on a tracked object in any state; only an actual change can reach
                // the exception.
                if (_incidentId != value)
                {
                    // Guard shared by the key-style setters: with tracking enabled and a State
                    // other than Added, a different value throws InvalidOperationException before
                    // the field is written. Example: a tracked, non-Added object with IncidentId 5
                    // accepts 5 silently, but 6 throws, leaving the id at 5 with no
                    // PropertyChanged. With tracking disabled, or in Added, the change is stored.
                    // Guarded setters never call RecordOriginalValue, so no prior value is kept
                    // for them.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IncidentId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    // The field is written only after the guard has passed, so a thrown exception
                    // leaves the object exactly as it was.
                    _incidentId = value;
                    // Raising the change after the store means handlers already read the new
                    // value. Even when tracking is disabled this call can move the tracker's State
                    // to Modified, because OnPropertyChanged does not check ChangeTrackingEnabled.
                    OnPropertyChanged("IncidentId");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter: unlike the guarded group, it never throws on a change, whatever
        /// the tracking state.
        /// </summary>
        [DataMember()]
        public Nullable<int> SeverityId
        {
            get { return _severityId; }
            set
            {
                // Lifted comparison of nullable ints. Example: from null to 3 counts as a change,
                // from 3 to 3 does not, and from 3 to null counts as a change again.
                if (_severityId != value)
                {
                    // The old value is handed to RecordOriginalValue before the field is
                    // overwritten; after the assignment the previous value would no longer be
                    // available here. The property name string must match the property exactly,
                    // since it is the only link between the recorded value and this member.
                    ChangeTracker.RecordOriginalValue("SeverityId", _severityId);
                    _severityId = value;
                    // After the store, OnPropertyChanged may move the tracker to Modified and
                    // notifies subscribers with the same property name that was used for the
                    // recorded value.
                    OnPropertyChanged("SeverityId");
                }
            }
        }

        /// <summary>
        /// Same recorded-change pattern as SeverityId. The matching DetectedReleaseVersionNumber
        /// text is a separate property and is not updated here.
        /// </summary>
        [DataMember()]
        public Nullable<int> DetectedReleaseId
        {
            get { return _detectedReleaseId; }
            set
            {
                if (_detectedReleaseId != value)
                {
                    // Example: changing 10 to 12 passes 10 to RecordOriginalValue, stores 12, then
                    // raises PropertyChanged for "DetectedReleaseId".
                    ChangeTracker.RecordOriginalValue("DetectedReleaseId", _detectedReleaseId);
                    _detectedReleaseId = value;
                    OnPropertyChanged("DetectedReleaseId");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for the priority id; PriorityName and PriorityColor are
        /// independent properties and stay as they were.
        /// </summary>
        [DataMember()]
        public Nullable<int> PriorityId
        {
            get { return _priorityId; }
            set
            {
                if (_priorityId != value)
                {
                    ChangeTracker.RecordOriginalValue("PriorityId", _priorityId);
                    _priorityId = value;
                    OnPropertyChanged("PriorityId");
                }
            }
        }

        /// <summary>
        /// ProjectId is in the guarded group, so once the object is tracked and not Added, moving
        /// it to another project id throws instead of recording a change.
        /// </summary>
        [DataMember()]
        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'ProjectId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }

        /// <summary>
        /// Guarded setter for the status id. Because a tracked, non-Added object rejects a new
        /// value here, any status change on such an object has to go through some other path than
        /// this setter.
        /// </summary>
        [DataMember()]
        public int IncidentStatusId
        {
            get { return _incidentStatusId; }
            set
            {
                if (_incidentStatusId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IncidentStatusId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _incidentStatusId = value;
                    OnPropertyChanged("IncidentStatusId");
                }
            }
        }

        /// <summary>
        /// Guarded setter for the type id; the type name and the two type flags are set separately
        /// and are not checked against it.
        /// </summary>
        [DataMember()]
        public int IncidentTypeId
        {
            get { return _incidentTypeId; }
            set
            {
                if (_incidentTypeId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IncidentTypeId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _incidentTypeId = value;
                    OnPropertyChanged("IncidentTypeId");
                }
            }
        }

        /// <summary>
        /// Guarded setter for the opener id, while the owner id below uses the recorded pattern and
        /// can change freely under tracking.
        /// </summary>
        [DataMember()]
        public int OpenerId
        {
            get { return _openerId; }
            set
            {
                if (_openerId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'OpenerId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _openerId = value;
                    OnPropertyChanged("OpenerId");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for a nullable owner id; assigning null when an owner is set
        /// counts as a change and records the previous id.
        /// </summary>
        [DataMember()]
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

        /// <summary>
        /// Name uses the guarded pattern, so on a tracked object outside the Added state a
        /// different string throws. The comparison is by content, so assigning an identical string
        /// is accepted.
        /// </summary>
        [DataMember()]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'Name' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for the resolved release id, with the same null-handling rules as
        /// the other nullable ids.
        /// </summary>
        [DataMember()]
        public Nullable<int> ResolvedReleaseId
        {
            get { return _resolvedReleaseId; }
            set
            {
                if (_resolvedReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("ResolvedReleaseId", _resolvedReleaseId);
                    _resolvedReleaseId = value;
                    OnPropertyChanged("ResolvedReleaseId");
                }
            }
        }

        /// <summary>
        /// Description uses the guarded pattern as well; a tracked, non-Added object can only be
        /// given back the exact same text.
        /// </summary>
        [DataMember()]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'Description' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for the verified release id; the version-number text for it is a
        /// separate property.
        /// </summary>
        [DataMember()]
        public Nullable<int> VerifiedReleaseId
        {
            get { return _verifiedReleaseId; }
            set
            {
                if (_verifiedReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("VerifiedReleaseId", _verifiedReleaseId);
                    _verifiedReleaseId = value;
                    OnPropertyChanged("VerifiedReleaseId");
                }
            }
        }

        /// <summary>
        /// Guarded DateTime setter. Assigning the DateTime already held is a no-op, so
        /// round-tripping an unchanged value on a tracked object does not throw.
        /// </summary>
        [DataMember()]
        public System.DateTime CreationDate
        {
            get { return _creationDate; }
            set
            {
                if (_creationDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'CreationDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        /// <summary>
        /// Guarded in the same way as CreationDate; a tracked, non-Added object rejects a new
        /// LastUpdateDate through this setter.
        /// </summary>
        [DataMember()]
        public System.DateTime LastUpdateDate
        {
            get { return _lastUpdateDate; }
            set
            {
                if (_lastUpdateDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'LastUpdateDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _lastUpdateDate = value;
                    OnPropertyChanged("LastUpdateDate");
                }
            }
        }
    
        /// <summary>
        /// Guarded bool flag: on a tracked, non-Added object, flipping it in either direction
        /// throws.
        /// </summary>
        [DataMember()]
        public bool IsAttachments
        {
            get { return _isAttachments; }
            set
            {
                if (_isAttachments != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IsAttachments' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _isAttachments = value;
                    OnPropertyChanged("IsAttachments");
                }
            }
        }

        /// <summary>
        /// Nullable DateTime with recorded changes. Example: clearing a set StartDate to null
        /// records the old date, stores null and raises "StartDate".
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    ChangeTracker.RecordOriginalValue("StartDate", _startDate);
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// Same recorded pattern as StartDate, so ClosedDate can be set or cleared on a tracked
        /// object without any exception.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> ClosedDate
        {
            get { return _closedDate; }
            set
            {
                if (_closedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ClosedDate", _closedDate);
                    _closedDate = value;
                    OnPropertyChanged("ClosedDate");
                }
            }
        }
    
        /// <summary>
        /// Guarded int setter; see the field comment about range, since no bounds are applied here.
        /// </summary>
        [DataMember()]
        public int CompletionPercent
        {
            get { return _completionPercent; }
            set
            {
                if (_completionPercent != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'CompletionPercent' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _completionPercent = value;
                    OnPropertyChanged("CompletionPercent");
                }
            }
        }

        /// <summary>
        /// First of four nullable effort setters that share the recorded pattern. Each value is
        /// stored as given, and none is derived from the others in this class.
        /// </summary>
        [DataMember()]
        public Nullable<int> EstimatedEffort
        {
            get { return _estimatedEffort; }
            set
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
        /// Recorded-change setter for actual effort; independent of the estimate above.
        /// </summary>
        [DataMember()]
        public Nullable<int> ActualEffort
        {
            get { return _actualEffort; }
            set
            {
                if (_actualEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("ActualEffort", _actualEffort);
                    _actualEffort = value;
                    OnPropertyChanged("ActualEffort");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for projected effort; nothing here computes it from the estimated
        /// or actual values.
        /// </summary>
        [DataMember()]
        public Nullable<int> ProjectedEffort
        {
            get { return _projectedEffort; }
            set
            {
                if (_projectedEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectedEffort", _projectedEffort);
                    _projectedEffort = value;
                    OnPropertyChanged("ProjectedEffort");
                }
            }
        }

        /// <summary>
        /// Recorded-change setter for remaining effort, also stored as given.
        /// </summary>
        [DataMember()]
        public Nullable<int> RemainingEffort
        {
            get { return _remainingEffort; }
            set
            {
                if (_remainingEffort != value)
                {
                    ChangeTracker.RecordOriginalValue("RemainingEffort", _remainingEffort);
                    _remainingEffort = value;
                    OnPropertyChanged("RemainingEffort");
                }
            }
        }
    
        /// <summary>
        /// Guarded bool: on a tracked object that is not Added, this flag cannot be flipped through
        /// the setter. It is a plain field and is unrelated to ObjectState.Deleted on the tracker.
        /// </summary>
        [DataMember()]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IsDeleted' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter for the whole component id string; a change anywhere in the
        /// string counts as one change of the property.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Recorded-change setter for display text that sits beside PriorityId but is not kept in
        /// step with it.
        /// </summary>
        [DataMember()]
        public string PriorityName
        {
            get { return _priorityName; }
            set
            {
                if (_priorityName != value)
                {
                    ChangeTracker.RecordOriginalValue("PriorityName", _priorityName);
                    _priorityName = value;
                    OnPropertyChanged("PriorityName");
                }
            }
        }
    
        /// <summary>
        /// Stored as the string given; nothing here checks its format.
        /// </summary>
        [DataMember()]
        public string PriorityColor
        {
            get { return _priorityColor; }
            set
            {
                if (_priorityColor != value)
                {
                    ChangeTracker.RecordOriginalValue("PriorityColor", _priorityColor);
                    _priorityColor = value;
                    OnPropertyChanged("PriorityColor");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter for severity text, independent of SeverityId.
        /// </summary>
        [DataMember()]
        public string SeverityName
        {
            get { return _severityName; }
            set
            {
                if (_severityName != value)
                {
                    ChangeTracker.RecordOriginalValue("SeverityName", _severityName);
                    _severityName = value;
                    OnPropertyChanged("SeverityName");
                }
            }
        }
    
        /// <summary>
        /// Stored as the string given, with the same recorded pattern as PriorityColor.
        /// </summary>
        [DataMember()]
        public string SeverityColor
        {
            get { return _severityColor; }
            set
            {
                if (_severityColor != value)
                {
                    ChangeTracker.RecordOriginalValue("SeverityColor", _severityColor);
                    _severityColor = value;
                    OnPropertyChanged("SeverityColor");
                }
            }
        }
    
        /// <summary>
        /// Unlike the other name strings, IncidentStatusName is guarded, so changing it on a
        /// tracked, non-Added object throws rather than being recorded.
        /// </summary>
        [DataMember()]
        public string IncidentStatusName
        {
            get { return _incidentStatusName; }
            set
            {
                if (_incidentStatusName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IncidentStatusName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _incidentStatusName = value;
                    OnPropertyChanged("IncidentStatusName");
                }
            }
        }
    
        /// <summary>
        /// Guarded bool that sits alongside the status name; both fall under the same tracking
        /// rule.
        /// </summary>
        [DataMember()]
        public bool IncidentStatusIsOpenStatus
        {
            get { return _incidentStatusIsOpenStatus; }
            set
            {
                if (_incidentStatusIsOpenStatus != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'IncidentStatusIsOpenStatus' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _incidentStatusIsOpenStatus = value;
                    OnPropertyChanged("IncidentStatusIsOpenStatus");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter, in contrast to the guarded IncidentStatusName above.
        /// </summary>
        [DataMember()]
        public string IncidentTypeName
        {
            get { return _incidentTypeName; }
            set
            {
                if (_incidentTypeName != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentTypeName", _incidentTypeName);
                    _incidentTypeName = value;
                    OnPropertyChanged("IncidentTypeName");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter for opener text, even though OpenerId itself is guarded.
        /// </summary>
        [DataMember()]
        public string OpenerName
        {
            get { return _openerName; }
            set
            {
                if (_openerName != value)
                {
                    ChangeTracker.RecordOriginalValue("OpenerName", _openerName);
                    _openerName = value;
                    OnPropertyChanged("OpenerName");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter for owner text, independent of OwnerId.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// The three version-number strings are recorded-change properties, separate from the
        /// matching nullable release ids.
        /// </summary>
        [DataMember()]
        public string DetectedReleaseVersionNumber
        {
            get { return _detectedReleaseVersionNumber; }
            set
            {
                if (_detectedReleaseVersionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("DetectedReleaseVersionNumber", _detectedReleaseVersionNumber);
                    _detectedReleaseVersionNumber = value;
                    OnPropertyChanged("DetectedReleaseVersionNumber");
                }
            }
        }
    
        [DataMember()]
        public string ResolvedReleaseVersionNumber
        {
            get { return _resolvedReleaseVersionNumber; }
            set
            {
                if (_resolvedReleaseVersionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("ResolvedReleaseVersionNumber", _resolvedReleaseVersionNumber);
                    _resolvedReleaseVersionNumber = value;
                    OnPropertyChanged("ResolvedReleaseVersionNumber");
                }
            }
        }
    
        /// <summary>
        /// Same pattern as the detected and resolved version numbers.
        /// </summary>
        [DataMember()]
        public string VerifiedReleaseVersionNumber
        {
            get { return _verifiedReleaseVersionNumber; }
            set
            {
                if (_verifiedReleaseVersionNumber != value)
                {
                    ChangeTracker.RecordOriginalValue("VerifiedReleaseVersionNumber", _verifiedReleaseVersionNumber);
                    _verifiedReleaseVersionNumber = value;
                    OnPropertyChanged("VerifiedReleaseVersionNumber");
                }
            }
        }
    
        /// <summary>
        /// Guarded bool, along with ProjectId, ProjectGroupId and ProjectName.
        /// </summary>
        [DataMember()]
        public bool ProjectIsActive
        {
            get { return _projectIsActive; }
            set
            {
                if (_projectIsActive != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'ProjectIsActive' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _projectIsActive = value;
                    OnPropertyChanged("ProjectIsActive");
                }
            }
        }
    
        /// <summary>
        /// Guarded int setter for the group id; a tracked, non-Added object rejects any different
        /// value.
        /// </summary>
        [DataMember()]
        public int ProjectGroupId
        {
            get { return _projectGroupId; }
            set
            {
                if (_projectGroupId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'ProjectGroupId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change bool; flipping it under tracking passes the old bool to
        /// RecordOriginalValue.
        /// </summary>
        [DataMember()]
        public bool IncidentTypeIsIssue
        {
            get { return _incidentTypeIsIssue; }
            set
            {
                if (_incidentTypeIsIssue != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentTypeIsIssue", _incidentTypeIsIssue);
                    _incidentTypeIsIssue = value;
                    OnPropertyChanged("IncidentTypeIsIssue");
                }
            }
        }
    
        /// <summary>
        /// Same recorded pattern as IncidentTypeIsIssue and unrelated to it in this class.
        /// </summary>
        [DataMember()]
        public bool IncidentTypeIsRisk
        {
            get { return _incidentTypeIsRisk; }
            set
            {
                if (_incidentTypeIsRisk != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentTypeIsRisk", _incidentTypeIsRisk);
                    _incidentTypeIsRisk = value;
                    OnPropertyChanged("IncidentTypeIsRisk");
                }
            }
        }
    
        /// <summary>
        /// Guarded string; with tracking on outside the Added state, only the current text can be
        /// assigned.
        /// </summary>
        [DataMember()]
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'ProjectName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _projectName = value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }
    
        /// <summary>
        /// First custom slot. Every custom slot setter records the old string, stores the new one
        /// and raises PropertyChanged named after the slot, and never throws on a change.
        /// </summary>
        [DataMember()]
        public string Custom_01
        {
            get { return _custom_01; }
            set
            {
                if (_custom_01 != value)
                {
                    // The name passed here and to OnPropertyChanged must be the slot's own name;
                    // copying a neighbor's block without renaming both strings would record and
                    // notify under the wrong property.
                    ChangeTracker.RecordOriginalValue("Custom_01", _custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        /// <summary>
        /// Custom slots in the middle of the range behave exactly like Custom_01; nothing here
        /// gives any slot special meaning or validation.
        /// </summary>
        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
        /// Last slot of the first block; the properties that follow before Custom_31 are not custom
        /// slots.
        /// </summary>
        [DataMember()]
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
        /// Guarded DateTime. On a tracked object outside the Added state it cannot be changed here;
        /// assigning the held value is still a no-op.
        /// </summary>
        [DataMember()]
        public System.DateTime ConcurrencyDate
        {
            get { return _concurrencyDate; }
            set
            {
                if (_concurrencyDate != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new System.InvalidOperationException("The property 'ConcurrencyDate' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter for a nullable rank; null and any number are treated as different
        /// values.
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Nullable DateTime with recorded changes, like StartDate and ClosedDate.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> EndDate
        {
            get { return _endDate; }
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
        /// Recorded-change setter for the detected build id, separate from BuildId.
        /// </summary>
        [DataMember()]
        public Nullable<int> DetectedBuildId
        {
            get { return _detectedBuildId; }
            set
            {
                if (_detectedBuildId != value)
                {
                    ChangeTracker.RecordOriginalValue("DetectedBuildId", _detectedBuildId);
                    _detectedBuildId = value;
                    OnPropertyChanged("DetectedBuildId");
                }
            }
        }
    
        /// <summary>
        /// Recorded-change setter; BuildName is not refreshed when this id changes.
        /// </summary>
        [DataMember()]
        public Nullable<int> BuildId
        {
            get { return _buildId; }
            set
            {
                if (_buildId != value)
                {
                    ChangeTracker.RecordOriginalValue("BuildId", _buildId);
                    _buildId = value;
                    OnPropertyChanged("BuildId");
                }
            }
        }
    
        /// <summary>
        /// Stored as the string given with the recorded pattern.
        /// </summary>
        [DataMember()]
        public string BuildName
        {
            get { return _buildName; }
            set
            {
                if (_buildName != value)
                {
                    ChangeTracker.RecordOriginalValue("BuildName", _buildName);
                    _buildName = value;
                    OnPropertyChanged("BuildName");
                }
            }
        }
    
        /// <summary>
        /// Start of the second custom block; the setter pattern is identical to the first block.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        /// <summary>
        /// Custom slots here follow the same rule: content comparison, recorded original value,
        /// then notification under the slot's name.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        /// <summary>
        /// Same recorded pattern; the slot number in the field name, the recorded name and the
        /// notified name all match.
        /// </summary>
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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
    
        [DataMember()]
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

        [DataMember()]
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

        [DataMember()]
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
        /// Last custom slot; its recorded and notified names are both "Custom_99".
        /// </summary>
        [DataMember()]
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
    
        /// <summary>
        /// Recorded-change setter for Tags, stored and compared as one string.
        /// </summary>
        [DataMember()]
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

        #endregion

        #region INotifyPropertyChanged
		
        /// <summary>
        /// Runs after every tracked property change. It marks the tracker Modified unless the
        /// object is Added or Deleted, then raises PropertyChanged. Being virtual, a derived class
        /// can extend it, and an override that skips the base call would stop both the state change
        /// and the notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are left alone so that an edit to a new object keeps it Added and
            // an edit to a deleted one keeps it Deleted. Any other state becomes Modified,
            // including a state already Modified.
            if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Setting State goes through the ChangeTracker getter, which creates the tracker
                // if none exists, so a property change on a fresh object also creates its tracker.
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, and the check avoids invoking it; the
            // state change above has already happened either way.
            if (_propertyChanged != null)
            {
                // Listeners receive this object as the sender and the name that the setter passed
                // in.
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching the tracker's state, so a navigation change
        /// notifies listeners but does not by itself mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Private backing event; both OnPropertyChanged and OnNavigationPropertyChanged invoke it
        /// directly.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Implemented explicitly, so callers can subscribe only through an INotifyPropertyChanged
        /// reference, not through an IncidentView-typed reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Adds the handler to the private event, so it fires for both property and navigation
            // notifications.
            add
            {
                _propertyChanged += value;
            }
            // Removes a handler previously added; removing one that was never added leaves the
            // list unchanged.
            remove
            {
                _propertyChanged -= value;
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// The current change tracking mode.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            // Lazy getter: the first read creates an ObjectChangeTracker and hooks the
            // state-changing handler, so reading this property never returns null even after the
            // setter assigned null.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Hooked at creation so that a later move to Deleted reaches
                    // HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Replacing the tracker moves the handler subscription: it is removed from the old
            // instance first and added to the new one, so a discarded tracker can no longer
            // trigger ClearNavigationProperties on this object. Assigning the same instance
            // removes and re-adds the handler, leaving one subscription.
            set
            {
                if (_changeTracker != null)
                {
                    // Unsubscribing before the swap matters when a tracker was already created
                    // lazily by an earlier read; without it the old tracker would keep a reference
                    // to this object's handler.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Assigning null is accepted and leaves no tracker, but the next read of
                // ChangeTracker creates a new one.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        /// <summary>
        /// Backing field for ChangeTracker; accessed only through the property and its setter in
        /// this class.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        ///   Handles the state of the object changing event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        ///   The <see cref = "Branonor.ElsaLix.DataModel.ObjectStateChangingEventArgs" /> instance containing the event data.
        /// </param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers clearing; every other new state is ignored by this
            // handler.
            if (e.NewState == ObjectState.Deleted)
            {
                // Here ClearNavigationProperties has an empty body, so the call has an effect only
                // in a derived class that overrides it.
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True if this object is in the process of being deserialized.
        /// </summary>
        /// <value> True if deserializing; otherwise, false.</value>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before the serializer populates any members. The data contract serializer does not
        /// run the constructor, so this callback is the earliest point at which the instance can be
        /// marked.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Stays true while members are being assigned; derived code can read IsDeserializing
            // to tell serializer-driven assignments from ordinary ones.
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after every member has been populated, including the ChangeTracker member when it
        /// was present in the data.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Cleared before tracking is enabled, so by the time tracking is on the object no
            // longer reports that it is deserializing.
            IsDeserializing = false;
            // Tracking is switched on only after all values are in place, so the guarded setters
            // cannot throw on values restored by the serializer. If no tracker arrived with the
            // data, the getter creates one here first.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// When overridden in a derived class, clears the current values of all navigation properties.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Empty constructor: fields keep their defaults and no tracker exists until ChangeTracker
        /// is first read or assigned.
        /// </summary>
        public IncidentView()
        {
        }

        #endregion

        /// <summary>
        /// Prefix that ArtifactPrefix returns and that leads every ArtifactToken built by this
        /// class.
        /// </summary>
        public const string ARTIFACT_PREFIX = "IN";
        /// <summary>
        /// Returns the constant rather than storing a copy, so the prefix cannot vary between
        /// instances.
        /// </summary>
        public override string ArtifactPrefix { get { return ARTIFACT_PREFIX; } }
        /// <summary>
        /// Reports this type as the Incident artifact type to code working through the Artifact
        /// base class.
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType { get { return Artifact.ArtifactTypeEnum.Incident; } }
        /// <summary>
        /// Joins the prefix, a colon and the id text. Example: IncidentId 42 gives "IN:42"; a new
        /// object with the default id 0 gives "IN:0".
        /// </summary>
        public override string ArtifactToken { get { return ArtifactPrefix + ":" + IncidentId.ToString(); } }
        /// <summary>
        /// The artifact id is the incident id, so it follows any change made through the IncidentId
        /// setter.
        /// </summary>
        public override int ArtifactId { get { return IncidentId; } }

        /// <summary>
        /// Plain auto-property: it has no DataMember attribute, so it is not serialized with the
        /// object, and setting it neither records an original value nor raises PropertyChanged.
        /// </summary>
        public int? ProgressId { get; set; }
    }
}
