/*
 * Holds one project group requirement row as a serializable object: its own columns, copies of the
 * names and flags of its status, type, priority, milestone, creator and owner, and thirty
 * free-text custom values. Each non-key setter skips an unchanged value, passes the old value to
 * the ChangeTracker through RecordOriginalValue, stores the new one, then calls OnPropertyChanged,
 * which moves the tracker state to Modified and raises PropertyChanged. The key setter instead
 * refuses changes once tracking is on and the object is not Added. The tracker is created on first
 * use and wired to HandleObjectStateChanging, and the deserialization callbacks switch tracking on
 * once a received copy is complete.
 */
namespace Branonor.ElsaLix.DataModel
{

    /// <summary>
    /// With IsReference set, the data contract serializer writes each instance once and refers back
    /// to it by id. An object reached twice in one graph therefore comes back as a single shared
    /// instance, not two copies, and a cycle does not loop.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ProjectGroupRequirementView : SystemArtifact, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Backing field for the key; only the setter at the ProjectGroupRequirementId property
        /// guards it, so code inside the class that writes this field directly bypasses the key
        /// lock and the change notification.
        /// </summary>
        private int _projectGroupRequirementId;

        private int _projectGroupId;

        /// <summary>
        /// Nullable, so having no milestone is a distinct value (null) and is not confused with an
        /// id of 0.
        /// </summary>
        private System.Nullable<int> _milestoneId;

        private int _statusId;

        private int _typeId;

        private System.Nullable<int> _priorityId;

        private string _name;

        private string _description;

        private bool _isDeleted;

        private int _percentComplete;

        private int _projectRequirementCount;

        /// <summary>
        /// Kept as text, so comparisons in its setter are string comparisons: "2" and "02" count as
        /// different values.
        /// </summary>
        private string _indentLevel;

        /// <summary>
        /// Compared by value in its setter; a new Guid with the same 16 bytes is not a change.
        /// </summary>
        private System.Guid _concurrencyGuid;

        private int _creatorId;

        private System.Nullable<int> _ownerId;

        private System.DateTime _creationDate;

        private System.DateTime _lastUpdatedDate;

        private bool _isSummary;

        /// <summary>
        /// From here to _ownerName the fields are copies of related rows' values. No setter in this
        /// class keeps them in step with StatusId, TypeId, PriorityId, CreatorId or OwnerId; each
        /// is set on its own and tracked like any other column.
        /// </summary>
        private string _statusName;

        private bool _status_IsActive;

        private bool _status_IsOpen;

        private bool _status_IsDefault;

        private bool _status_OnBoard;

        private int _status_Position;

        private string _typeName;

        private bool _type_IsActive;

        private bool _type_IsDefault;

        private string _priorityName;

        private System.Nullable<bool> _priority_IsActive;

        private string _priority_Color;

        private System.Nullable<int> _priority_Score;

        private string _creatorName;

        private string _ownerName;

        /// <summary>
        /// Thirty free-text slots, each with its own property, all following the same
        /// record-then-notify setter pattern.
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
        /// Nullable bools have three states, so null, false and true are all distinct and a move
        /// between any two of them is recorded as a change.
        /// </summary>
        private System.Nullable<bool> _isCollapsed;

        private System.Nullable<bool> _isHidden;

        private string _milestoneName;

        private System.Nullable<int> _milestoneTypeId;

        private System.Nullable<int> _milestoneStatusId;

        private System.Nullable<int> _rank;
        /// <summary>
        /// Stays null until ChangeTracker is first read or assigned; all code here reaches it
        /// through that property, which creates it on demand.
        /// </summary>
        ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The attribute sits on the property, so the data contract serializer reads and writes
        /// through these accessors; during deserialization the setter below runs too, before
        /// OnDeserializedMethod turns tracking on.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectGroupRequirementId
        {
            get
            {
                return _projectGroupRequirementId;
            }
            set
            {
                // The equality check comes first, so assigning the current id, for example 42 to
                // an object whose id is already 42, never throws, even when the object is locked.
                if ((_projectGroupRequirementId != value))
                {
                    // Both conditions must hold to throw. With tracking on and state Unchanged,
                    // changing 42 to 43 throws; in state Added, or with tracking off, the change
                    // goes through. Reading ChangeTracker here creates a tracker if none exists
                    // yet.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new System.InvalidOperationException(("The property \'ProjectGroupRequirementId\' is part of the object\'s key and cannot be " +
                                "changed. Changes to key properties can only be made when the object is not bein" +
                                "g tracked or is in the Added state."));
                    }
                    // Unlike every other setter, the key setter does not call RecordOriginalValue,
                    // so no previous key value is handed to the tracker.
                    _projectGroupRequirementId = value;
                    // The key can only change in the Added state or with tracking off, and
                    // OnPropertyChanged leaves Added as it is, so an Added object stays Added
                    // after its key is set.
                    OnPropertyChanged("ProjectGroupRequirementId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectGroupId
        {
            get
            {
                return _projectGroupId;
            }
            set
            {
                // The pattern every ordinary setter shares starts here: compare, record, assign,
                // notify. The record call has to come before the assignment, because afterwards
                // the old value is gone from the field.
                if ((_projectGroupId != value))
                {

                    // The name string must match the property name exactly, since the tracker
                    // files the original value under this key.
                    this.ChangeTracker.RecordOriginalValue("ProjectGroupId", this._projectGroupId);
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MilestoneId
        {
            get
            {
                return _milestoneId;
            }
            set
            {
                // Nullable != is lifted: null against null is equal, null against 7 is not.
                // Clearing a milestone of 7 to null is therefore a change, and 7 is passed as the
                // original value.
                if ((_milestoneId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("MilestoneId", this._milestoneId);
                    _milestoneId = value;
                    OnPropertyChanged("MilestoneId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatusId
        {
            get
            {
                return _statusId;
            }
            set
            {
                // Changing the id does not touch StatusName or the Status_ flags; they keep
                // describing the old status until they are set separately.
                if ((_statusId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("StatusId", this._statusId);
                    _statusId = value;
                    OnPropertyChanged("StatusId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TypeId
        {
            get
            {
                return _typeId;
            }
            set
            {
                if ((_typeId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("TypeId", this._typeId);
                    _typeId = value;
                    OnPropertyChanged("TypeId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PriorityId
        {
            get
            {
                return _priorityId;
            }
            set
            {
                // Same lifted comparison as MilestoneId; PriorityName, Priority_Color and the
                // other Priority_ values are not refreshed by this setter.
                if ((_priorityId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("PriorityId", this._priorityId);
                    _priorityId = value;
                    OnPropertyChanged("PriorityId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String != compares contents with ordinal rules, so "Abc" to "abc" is a change,
                // null to "" is a change, and an equal string held by a different instance is not.
                if ((_name != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Name", this._name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if ((_description != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Description", this._description);
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                // Setting this flag is an ordinary edit. OnPropertyChanged marks the object
                // Modified, not Deleted, so HandleObjectStateChanging's Deleted branch is not
                // reached through this property.
                if ((_isDeleted != value))
                {

                    this.ChangeTracker.RecordOriginalValue("IsDeleted", this._isDeleted);
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PercentComplete
        {
            get
            {
                return _percentComplete;
            }
            set
            {
                // No range check: any int, such as -5 or 250, is stored and tracked as given.
                if ((_percentComplete != value))
                {

                    this.ChangeTracker.RecordOriginalValue("PercentComplete", this._percentComplete);
                    _percentComplete = value;
                    OnPropertyChanged("PercentComplete");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectRequirementCount
        {
            get
            {
                return _projectRequirementCount;
            }
            set
            {
                // Stored as given, not counted here; nothing in this class updates it when
                // requirements change.
                if ((_projectRequirementCount != value))
                {

                    this.ChangeTracker.RecordOriginalValue("ProjectRequirementCount", this._projectRequirementCount);
                    _projectRequirementCount = value;
                    OnPropertyChanged("ProjectRequirementCount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IndentLevel
        {
            get
            {
                return _indentLevel;
            }
            set
            {
                // Ordinal string comparison, as with Name; null and "" are different values here.
                if ((_indentLevel != value))
                {

                    this.ChangeTracker.RecordOriginalValue("IndentLevel", this._indentLevel);
                    _indentLevel = value;
                    OnPropertyChanged("IndentLevel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ConcurrencyGuid
        {
            get
            {
                return _concurrencyGuid;
            }
            set
            {
                // Guid != compares all 16 bytes. The previous guid goes to RecordOriginalValue
                // like any other column; it is not regenerated automatically when other properties
                // change.
                if ((_concurrencyGuid != value))
                {

                    this.ChangeTracker.RecordOriginalValue("ConcurrencyGuid", this._concurrencyGuid);
                    _concurrencyGuid = value;
                    OnPropertyChanged("ConcurrencyGuid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatorId
        {
            get
            {
                return _creatorId;
            }
            set
            {
                // Only this id is stored; CreatorName is a separate property and is not looked up
                // from it.
                if ((_creatorId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("CreatorId", this._creatorId);
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OwnerId
        {
            get
            {
                return _ownerId;
            }
            set
            {
                if ((_ownerId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("OwnerId", this._ownerId);
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                // DateTime != compares Ticks only and ignores Kind, so replacing a value with one
                // of equal ticks but a different Kind is treated as no change: nothing is recorded
                // and no event is raised.
                if ((_creationDate != value))
                {

                    this.ChangeTracker.RecordOriginalValue("CreationDate", this._creationDate);
                    _creationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdatedDate
        {
            get
            {
                return _lastUpdatedDate;
            }
            set
            {
                // Nothing in this class stamps this date when other properties change; a caller
                // must assign it, and that assignment is tracked like any other column.
                if ((_lastUpdatedDate != value))
                {

                    this.ChangeTracker.RecordOriginalValue("LastUpdatedDate", this._lastUpdatedDate);
                    _lastUpdatedDate = value;
                    OnPropertyChanged("LastUpdatedDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSummary
        {
            get
            {
                return _isSummary;
            }
            set
            {
                // Plain bool: only a real flip, false to true or true to false, passes the guard
                // and is recorded.
                if ((_isSummary != value))
                {

                    this.ChangeTracker.RecordOriginalValue("IsSummary", this._isSummary);
                    _isSummary = value;
                    OnPropertyChanged("IsSummary");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusName
        {
            get
            {
                return _statusName;
            }
            set
            {
                // Ordinal comparison; a case-only change such as "Open" to "open" is recorded as a
                // change.
                if ((_statusName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("StatusName", this._statusName);
                    _statusName = value;
                    OnPropertyChanged("StatusName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status_IsActive
        {
            get
            {
                return _status_IsActive;
            }
            set
            {
                // Like the other Status_ flags, this copy is set on its own; changing StatusId
                // does not reset it.
                if ((_status_IsActive != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Status_IsActive", this._status_IsActive);
                    _status_IsActive = value;
                    OnPropertyChanged("Status_IsActive");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status_IsOpen
        {
            get
            {
                return _status_IsOpen;
            }
            set
            {
                // Same compare, record, assign and notify sequence as the other bool columns.
                if ((_status_IsOpen != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Status_IsOpen", this._status_IsOpen);
                    _status_IsOpen = value;
                    OnPropertyChanged("Status_IsOpen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status_IsDefault
        {
            get
            {
                return _status_IsDefault;
            }
            set
            {
                // The guard means repeated assignments of the same flag raise PropertyChanged only
                // once, on the first real change.
                if ((_status_IsDefault != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Status_IsDefault", this._status_IsDefault);
                    _status_IsDefault = value;
                    OnPropertyChanged("Status_IsDefault");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status_OnBoard
        {
            get
            {
                return _status_OnBoard;
            }
            set
            {
                // Tracked separately from StatusId even though both describe the same status.
                if ((_status_OnBoard != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Status_OnBoard", this._status_OnBoard);
                    _status_OnBoard = value;
                    OnPropertyChanged("Status_OnBoard");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status_Position
        {
            get
            {
                return _status_Position;
            }
            set
            {
                // No range or uniqueness check; any int, negative or repeated, is stored as given.
                if ((_status_Position != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Status_Position", this._status_Position);
                    _status_Position = value;
                    OnPropertyChanged("Status_Position");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName
        {
            get
            {
                return _typeName;
            }
            set
            {
                // Ordinal comparison; changing TypeId does not refresh this name.
                if ((_typeName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("TypeName", this._typeName);
                    _typeName = value;
                    OnPropertyChanged("TypeName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type_IsActive
        {
            get
            {
                return _type_IsActive;
            }
            set
            {
                // Bool guard: only a real flip is recorded and raised.
                if ((_type_IsActive != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Type_IsActive", this._type_IsActive);
                    _type_IsActive = value;
                    OnPropertyChanged("Type_IsActive");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type_IsDefault
        {
            get
            {
                return _type_IsDefault;
            }
            set
            {
                // Set on its own; no setter here ties it to TypeId.
                if ((_type_IsDefault != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Type_IsDefault", this._type_IsDefault);
                    _type_IsDefault = value;
                    OnPropertyChanged("Type_IsDefault");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorityName
        {
            get
            {
                return _priorityName;
            }
            set
            {
                // May be null when no priority name was loaded; null to "" counts as a change.
                if ((_priorityName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("PriorityName", this._priorityName);
                    _priorityName = value;
                    OnPropertyChanged("PriorityName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Priority_IsActive
        {
            get
            {
                return _priority_IsActive;
            }
            set
            {
                // Nullable bool, so null to false is a change and false is not treated as the same
                // as null.
                if ((_priority_IsActive != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Priority_IsActive", this._priority_IsActive);
                    _priority_IsActive = value;
                    OnPropertyChanged("Priority_IsActive");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority_Color
        {
            get
            {
                return _priority_Color;
            }
            set
            {
                // The text is stored as given; nothing here checks its format.
                if ((_priority_Color != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Priority_Color", this._priority_Color);
                    _priority_Color = value;
                    OnPropertyChanged("Priority_Color");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Priority_Score
        {
            get
            {
                return _priority_Score;
            }
            set
            {
                // Lifted comparison: null and 0 are different, so clearing a score of 0 to null is
                // recorded.
                if ((_priority_Score != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Priority_Score", this._priority_Score);
                    _priority_Score = value;
                    OnPropertyChanged("Priority_Score");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatorName
        {
            get
            {
                return _creatorName;
            }
            set
            {
                // Not derived from CreatorId; both are set and tracked separately.
                if ((_creatorName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("CreatorName", this._creatorName);
                    _creatorName = value;
                    OnPropertyChanged("CreatorName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerName
        {
            get
            {
                return _ownerName;
            }
            set
            {
                // Independent of OwnerId, which is nullable; this name can be set while OwnerId is
                // null, and the reverse.
                if ((_ownerName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("OwnerName", this._ownerName);
                    _ownerName = value;
                    OnPropertyChanged("OwnerName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_01
        {
            get
            {
                return _custom_01;
            }
            set
            {
                // All thirty custom setters repeat this pattern with their own name string. The
                // string passed to RecordOriginalValue and to OnPropertyChanged must match the
                // property name, since PropertyChanged listeners match on it; a copied block left
                // with an old name would report the wrong property.
                if ((_custom_01 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_01", this._custom_01);
                    _custom_01 = value;
                    OnPropertyChanged("Custom_01");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_02
        {
            get
            {
                return _custom_02;
            }
            set
            {
                // Ordinal string comparison, as with Custom_01; null and "" are distinct.
                if ((_custom_02 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_02", this._custom_02);
                    _custom_02 = value;
                    OnPropertyChanged("Custom_02");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_03
        {
            get
            {
                return _custom_03;
            }
            set
            {
                // Same record-then-notify order as the other custom fields.
                if ((_custom_03 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_03", this._custom_03);
                    _custom_03 = value;
                    OnPropertyChanged("Custom_03");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_04
        {
            get
            {
                return _custom_04;
            }
            set
            {
                // Same pattern; a repeated equal assignment raises no event.
                if ((_custom_04 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_04", this._custom_04);
                    _custom_04 = value;
                    OnPropertyChanged("Custom_04");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_05
        {
            get
            {
                return _custom_05;
            }
            set
            {
                // Same pattern; whitespace differences such as "a" and "a " count as changes.
                if ((_custom_05 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_05", this._custom_05);
                    _custom_05 = value;
                    OnPropertyChanged("Custom_05");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_06
        {
            get
            {
                return _custom_06;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_06 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_06", this._custom_06);
                    _custom_06 = value;
                    OnPropertyChanged("Custom_06");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_07
        {
            get
            {
                return _custom_07;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_07 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_07", this._custom_07);
                    _custom_07 = value;
                    OnPropertyChanged("Custom_07");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_08
        {
            get
            {
                return _custom_08;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_08 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_08", this._custom_08);
                    _custom_08 = value;
                    OnPropertyChanged("Custom_08");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_09
        {
            get
            {
                return _custom_09;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_09 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_09", this._custom_09);
                    _custom_09 = value;
                    OnPropertyChanged("Custom_09");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_10
        {
            get
            {
                return _custom_10;
            }
            set
            {
                // Two-digit name: the string must read "Custom_10", matching the property.
                if ((_custom_10 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_10", this._custom_10);
                    _custom_10 = value;
                    OnPropertyChanged("Custom_10");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_11
        {
            get
            {
                return _custom_11;
            }
            set
            {
                if ((_custom_11 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_11", this._custom_11);
                    _custom_11 = value;
                    OnPropertyChanged("Custom_11");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_12
        {
            get
            {
                return _custom_12;
            }
            set
            {
                if ((_custom_12 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_12", this._custom_12);
                    _custom_12 = value;
                    OnPropertyChanged("Custom_12");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_13
        {
            get
            {
                return _custom_13;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_13 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_13", this._custom_13);
                    _custom_13 = value;
                    OnPropertyChanged("Custom_13");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_14
        {
            get
            {
                return _custom_14;
            }
            set
            {
                if ((_custom_14 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_14", this._custom_14);
                    _custom_14 = value;
                    OnPropertyChanged("Custom_14");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_15
        {
            get
            {
                return _custom_15;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_15 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_15", this._custom_15);
                    _custom_15 = value;
                    OnPropertyChanged("Custom_15");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_16
        {
            get
            {
                return _custom_16;
            }
            set
            {
                if ((_custom_16 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_16", this._custom_16);
                    _custom_16 = value;
                    OnPropertyChanged("Custom_16");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_17
        {
            get
            {
                return _custom_17;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_17 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_17", this._custom_17);
                    _custom_17 = value;
                    OnPropertyChanged("Custom_17");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_18
        {
            get
            {
                return _custom_18;
            }
            set
            {
                if ((_custom_18 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_18", this._custom_18);
                    _custom_18 = value;
                    OnPropertyChanged("Custom_18");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_19
        {
            get
            {
                return _custom_19;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_19 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_19", this._custom_19);
                    _custom_19 = value;
                    OnPropertyChanged("Custom_19");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_20
        {
            get
            {
                return _custom_20;
            }
            set
            {
                if ((_custom_20 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_20", this._custom_20);
                    _custom_20 = value;
                    OnPropertyChanged("Custom_20");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_21
        {
            get
            {
                return _custom_21;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_21 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_21", this._custom_21);
                    _custom_21 = value;
                    OnPropertyChanged("Custom_21");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_22
        {
            get
            {
                return _custom_22;
            }
            set
            {
                if ((_custom_22 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_22", this._custom_22);
                    _custom_22 = value;
                    OnPropertyChanged("Custom_22");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_23
        {
            get
            {
                return _custom_23;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_23 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_23", this._custom_23);
                    _custom_23 = value;
                    OnPropertyChanged("Custom_23");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_24
        {
            get
            {
                return _custom_24;
            }
            set
            {
                if ((_custom_24 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_24", this._custom_24);
                    _custom_24 = value;
                    OnPropertyChanged("Custom_24");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_25
        {
            get
            {
                return _custom_25;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_25 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_25", this._custom_25);
                    _custom_25 = value;
                    OnPropertyChanged("Custom_25");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_26
        {
            get
            {
                return _custom_26;
            }
            set
            {
                if ((_custom_26 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_26", this._custom_26);
                    _custom_26 = value;
                    OnPropertyChanged("Custom_26");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_27
        {
            get
            {
                return _custom_27;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_27 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_27", this._custom_27);
                    _custom_27 = value;
                    OnPropertyChanged("Custom_27");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_28
        {
            get
            {
                return _custom_28;
            }
            set
            {
                if ((_custom_28 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_28", this._custom_28);
                    _custom_28 = value;
                    OnPropertyChanged("Custom_28");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_29
        {
            get
            {
                return _custom_29;
            }
            set
            {
                // Same pattern as the other custom slots.
                if ((_custom_29 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_29", this._custom_29);
                    _custom_29 = value;
                    OnPropertyChanged("Custom_29");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom_30
        {
            get
            {
                return _custom_30;
            }
            set
            {
                // The last custom slot; any added slot needs its own field, data member property
                // and matching name strings.
                if ((_custom_30 != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Custom_30", this._custom_30);
                    _custom_30 = value;
                    OnPropertyChanged("Custom_30");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsCollapsed
        {
            get
            {
                return _isCollapsed;
            }
            set
            {
                // Three-state flag: null, false and true are all distinct, so null to false is
                // recorded.
                if ((_isCollapsed != value))
                {

                    this.ChangeTracker.RecordOriginalValue("IsCollapsed", this._isCollapsed);
                    _isCollapsed = value;
                    OnPropertyChanged("IsCollapsed");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsHidden
        {
            get
            {
                return _isHidden;
            }
            set
            {
                // Same three-state comparison as IsCollapsed.
                if ((_isHidden != value))
                {

                    this.ChangeTracker.RecordOriginalValue("IsHidden", this._isHidden);
                    _isHidden = value;
                    OnPropertyChanged("IsHidden");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilestoneName
        {
            get
            {
                return _milestoneName;
            }
            set
            {
                // Not refreshed when MilestoneId changes; set separately.
                if ((_milestoneName != value))
                {

                    this.ChangeTracker.RecordOriginalValue("MilestoneName", this._milestoneName);
                    _milestoneName = value;
                    OnPropertyChanged("MilestoneName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MilestoneTypeId
        {
            get
            {
                return _milestoneTypeId;
            }
            set
            {
                // Lifted nullable comparison, as for MilestoneId.
                if ((_milestoneTypeId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("MilestoneTypeId", this._milestoneTypeId);
                    _milestoneTypeId = value;
                    OnPropertyChanged("MilestoneTypeId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MilestoneStatusId
        {
            get
            {
                return _milestoneStatusId;
            }
            set
            {
                // Lifted nullable comparison; null and 0 differ.
                if ((_milestoneStatusId != value))
                {

                    this.ChangeTracker.RecordOriginalValue("MilestoneStatusId", this._milestoneStatusId);
                    _milestoneStatusId = value;
                    OnPropertyChanged("MilestoneStatusId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Rank
        {
            get
            {
                return _rank;
            }
            set
            {
                // Null and 0 are distinct ranks under the lifted comparison, so setting 0 on a
                // null rank is recorded as a change.
                if ((_rank != value))
                {

                    this.ChangeTracker.RecordOriginalValue("Rank", this._rank);
                    _rank = value;
                    OnPropertyChanged("Rank");
                }
            }
        }

        /// <summary>
        /// Called by every property setter after the field is updated. It first moves the tracker
        /// state, then tells listeners: Unchanged becomes Modified, Modified stays Modified, while
        /// Added and Deleted are left as they are. An Added object is therefore still treated as
        /// new after edits, and a Deleted one stays Deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reads ChangeTracker, which creates a tracker if none exists, so this never hits a
            // null tracker; this method only ever assigns Modified.
            if (((this.ChangeTracker.State != ObjectState.Added) && (this.ChangeTracker.State != ObjectState.Deleted)))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the event field is null and nothing is raised; the state change
            // above still happens.
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, so a change reported through
        /// this method does not on its own mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if ((_propertyChanged != null))
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Implemented explicitly, so listeners must subscribe through an INotifyPropertyChanged
        /// reference; the event is not visible on a variable typed as this class. The same handler
        /// added twice is called twice.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        /// The event field has no DataMember attribute, so subscriptions are not serialized; a
        /// deserialized copy starts with no listeners.
        /// </summary>
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        
        /// <summary>
        /// Marked as a data member, so the tracker and its recorded state travel with the object
        /// through serialization, and the setter below runs when it is restored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read from any setter, from OnPropertyChanged or from
                // outside makes a fresh tracker.
                if ((this._changeTracker == null))
                {
                    this._changeTracker = new ObjectChangeTracker();
                    // Hook the new tracker so that a move to Deleted reaches
                    // HandleObjectStateChanging.
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            set
            {
                // Detach from the tracker being replaced, so it no longer calls back into this
                // object after the swap.
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                // Assigning null is allowed: no handler is attached, and the next read of the
                // getter builds and hooks a new tracker.
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        
        /// <summary>
        /// Reacts only to a move into Deleted by clearing navigation properties; every other new
        /// state is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                // Empty in this class; a derived class can override it to drop related objects
                // when the row is deleted.
                this.ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; protected so derived
        /// classes can read it, while only this class can set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // The serializer calls this before any member is set, so the flag is already true
            // while the property setters run.
            this.IsDeserializing = true;
        }
        
        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // The serializer calls this after every data member, the tracker included, has been
            // restored.
            this.IsDeserializing = false;
            // Tracking is turned on only after all members are in place, so the setter calls made
            // during deserialization come before it. From here on, a key change throws unless the
            // state is Added.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Empty hook called from HandleObjectStateChanging; derived classes supply the actual
        /// clearing.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
        
        /// <summary>
        /// Returns the prefix to use for this artifact type
        /// </summary>
        public override string ArtifactPrefix
        {
            // This fixed prefix is combined with the id in ArtifactToken.
            get { return("CP"); }
        }

        /// <summary>
        /// Returns the type of artifact this is
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            // Reports this row as a Capability artifact to the SystemArtifact base.
            get { return(Artifact.ArtifactTypeEnum.Capability); }
        }

        /// <summary>
        /// Returns the token of this artifact, i.e. “CP:123”
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Built from the current key on each read, so the token follows the key: id 123
                // gives "CP:123", and an object whose id is still 0 gives "CP:0".
                return(ArtifactPrefix + ":" + this.ProjectGroupRequirementId.ToString());
            }
        }

        /// <summary>
        /// Returns the artifact’s ID
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // The artifact id is the row key itself; no separate numbering is kept.
                return (this.ProjectGroupRequirementId);
            }
        }
    }
}
