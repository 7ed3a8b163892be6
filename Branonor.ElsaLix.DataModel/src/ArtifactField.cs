/*
 * Holds one artifact field as a change-tracked entity that can be serialized as a data contract.
 * It has scalar columns, two single references (ArtifactType and Type) kept in step with their id
 * columns, and a set of child collections. Scalar setters record the old value in ChangeTracker
 * and call OnPropertyChanged, which marks the entity Modified. Reference setters and collection
 * CollectionChanged handlers run Fixup methods that update the other end of each link and record
 * the change. A move to Deleted clears every link. While deserializing, the fixups stay idle until
 * OnDeserializedMethod turns tracking on.
 */
namespace Branonor.ElsaLix.DataModel {
    using System;
    using System.ComponentModel;
    using System.Collections.Specialized;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each object once and point to it
    /// by id after that. Cycles such as field → ArtifactType → Fields → this field therefore
    /// survive a round trip without infinite recursion. The KnownType entries name the related
    /// entity types the serializer may meet while walking the graph from this class, so it can
    /// deserialize them from declared base or interface types.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(ArtifactType))]
    [KnownType(typeof(UserArtifactField))]
    [KnownType(typeof(ArtifactFieldType))]
    [KnownType(typeof(WorkflowField))]
    [KnownType(typeof(RequirementWorkflowField))]
    [KnownType(typeof(TaskWorkflowField))]
    [KnownType(typeof(HistoryDetail))]
    [KnownType(typeof(ReleaseWorkflowField))]
    [KnownType(typeof(TestCaseWorkflowField))]
    [KnownType(typeof(DataSyncArtifactFieldValueMapping))]
    [KnownType(typeof(NotificationEvent))]
    [KnownType(typeof(DocumentWorkflowField))]
    [KnownType(typeof(RiskWorkflowField))]
    [KnownType(typeof(UserSystemArtifactField))]
    public class ArtifactField : Entity, IObjectWithChangeTracker, INotifyPropertyChanged {
        /// <summary>
        /// Primary key value. Its setter locks it once the object is tracked and not Added, and
        /// unlike the other scalars it records no original value.
        /// </summary>
        private int _artifactFieldId;
        /// <summary>
        /// Id column for the Type reference. The setter and FixupType keep it equal to
        /// Type.ArtifactFieldTypeId whenever Type is set.
        /// </summary>
        private int _artifactFieldTypeId;
        /// <summary>
        /// Id column for the ArtifactType reference. The setter and FixupArtifactType keep it equal
        /// to ArtifactType.ArtifactTypeId whenever ArtifactType is set.
        /// </summary>
        private int _artifactTypeId;
        private string _Name;
        private string _Caption;
        /// <summary>
        /// Nullable, so "no position" (null) differs from position 0. The parameterized constructor
        /// always supplies an int, so objects built through it never start with null here.
        /// </summary>
        private global::System.Nullable<int> _listDefaultPosition;
        private string _Description;
        private string _LookupProperty;
        private bool _isHistoryRecorded;
        private bool _isWorkflowConfig;
        private bool _isActive;
        private bool _isListConfig;
        private bool _isListDefault;
        private bool _isDataMapping;
        private bool _isReport;
        private bool _isNotify;
        /// <summary>
        /// Single references are set only through their properties. Writing these fields directly
        /// would skip the fixups that keep the other side's Fields collection and the id columns
        /// consistent.
        /// </summary>
        private ArtifactType _ArtifactType;
        /// <summary>
        /// Every collection field starts null. The matching getter creates it on first read and
        /// attaches the fixup handler, so code inside the class should go through the property
        /// rather than the field.
        /// </summary>
        private TrackableCollection<UserArtifactField> _UserFields;
        private ArtifactFieldType _Type;
        private TrackableCollection<WorkflowField> _IncidentWorkflowFields;
        private TrackableCollection<RequirementWorkflowField> _RequirementWorkflowFields;
        private TrackableCollection<TaskWorkflowField> _TaskWorkflowFields;
        private TrackableCollection<HistoryDetail> _HistoryDetails;
        private TrackableCollection<ReleaseWorkflowField> _ReleaseWorkflowFields;
        private TrackableCollection<TestCaseWorkflowField> _TestCaseWorkflowFields;
        private TrackableCollection<DataSyncArtifactFieldValueMapping> _DataSyncMappings;
        private TrackableCollection<NotificationEvent> _NotificationEvents;
        private TrackableCollection<DocumentWorkflowField> _DocumentWorkflowFields;
        private TrackableCollection<RiskWorkflowField> _RiskWorkflowFields;
        private TrackableCollection<UserSystemArtifactField> _UserSystemArtifactField;
        
        /// <summary>
        /// Key property. It can be changed only while change tracking is off or the tracker state
        /// is Added. Any other change throws InvalidOperationException before the field is touched,
        /// so the object stays unchanged.
        /// </summary>
        [DataMemberAttribute()]
        public int ArtifactFieldId {
            get {
                return this._artifactFieldId;
            }
            set {
                // The equality check makes assigning the current value a no-op: no exception, no
                // notification and no move to Modified, even on a tracked object.
                if ((this._artifactFieldId != value)) {
                    // Example: a tracked object in state Unchanged with key 10 throws when set to
                    // 11, but setting it to 10 again passes through the outer check silently.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))) {
                        throw new InvalidOperationException("The property \'ArtifactFieldId\' is part of the object\'s key and cannot be changed." +
                                " Changes to key properties can only be made when the object is not being tracked" +
                                " or is in the Added state.");
                    }
                    this._artifactFieldId = value;
                    this.OnPropertyChanged("ArtifactFieldId");
                }
            }
        }
        
        /// <summary>
        /// Foreign-key setter. It keeps the Type reference from pointing at a different
        /// ArtifactFieldType than the id says.
        /// </summary>
        [DataMemberAttribute()]
        public int ArtifactFieldTypeId {
            get {
                return this._artifactFieldTypeId;
            }
            set {
                if ((this._artifactFieldTypeId != value)) {
                    // The old id is recorded before the reference may be cleared below. This way
                    // the tracker captures the value as it was before any cascading change.
                    this.ChangeTracker.RecordOriginalValue("ArtifactFieldTypeId", this._artifactFieldTypeId);
                    // While deserializing, the id and the Type reference can arrive in either
                    // order. Clearing Type here would drop a reference that had just been read, so
                    // the check is skipped until deserialization ends.
                    if ((this.IsDeserializing == false)) {
                        // Example: Type has ArtifactFieldTypeId 5 and this is set to 7. Type is
                        // set to null, FixupType removes this field from the old type's Fields,
                        // and then the id becomes 7. Setting 5 again while Type's id is 5 leaves
                        // Type in place.
                        if (((this.Type != null) 
                                    && (this.Type.ArtifactFieldTypeId != value))) {
                            this.Type = null;
                        }
                    }
                    this._artifactFieldTypeId = value;
                    this.OnPropertyChanged("ArtifactFieldTypeId");
                }
            }
        }
        
        /// <summary>
        /// Foreign-key setter for the owning artifact type. It mirrors ArtifactFieldTypeId but
        /// works on the ArtifactType reference.
        /// </summary>
        [DataMemberAttribute()]
        public int ArtifactTypeId {
            get {
                return this._artifactTypeId;
            }
            set {
                if ((this._artifactTypeId != value)) {
                    // Recorded first for the same reason as the other id setter: the original id
                    // must be stored before any change to the reference it cascades into.
                    this.ChangeTracker.RecordOriginalValue("ArtifactTypeId", this._artifactTypeId);
                    if ((this.IsDeserializing == false)) {
                        // If the attached ArtifactType has a different id from the new value, the
                        // reference is dropped. The id then stays the only link until a matching
                        // ArtifactType is assigned.
                        if (((this.ArtifactType != null) 
                                    && (this.ArtifactType.ArtifactTypeId != value))) {
                            this.ArtifactType = null;
                        }
                    }
                    this._artifactTypeId = value;
                    this.OnPropertyChanged("ArtifactTypeId");
                }
            }
        }
        
        /// <summary>
        /// Plain scalar. Like the other scalars below, it records the old value, stores the new one
        /// and calls OnPropertyChanged, which may move the tracker state to Modified.
        /// </summary>
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                // String != compares by value. Assigning an equal string is a no-op, while null
                // versus an empty string counts as a change.
                if ((this._Name != value)) {
                    // The original value must be captured before the field is overwritten.
                    // Reversing these two lines would make the tracker store the new value as the
                    // original.
                    this.ChangeTracker.RecordOriginalValue("Name", this._Name);
                    this._Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Caption {
            get {
                return this._Caption;
            }
            set {
                if ((this._Caption != value)) {
                    this.ChangeTracker.RecordOriginalValue("Caption", this._Caption);
                    this._Caption = value;
                    this.OnPropertyChanged("Caption");
                }
            }
        }
        
        /// <summary>
        /// Nullable column. Comparisons and the recorded original value both keep null distinct
        /// from 0.
        /// </summary>
        [DataMemberAttribute()]
        public global::System.Nullable<int> ListDefaultPosition {
            get {
                return this._listDefaultPosition;
            }
            set {
                // Under lifted comparison, null != 0 is true, so clearing a position of 0 or
                // setting 0 on a null position is recorded as a change.
                if ((this._listDefaultPosition != value)) {
                    this.ChangeTracker.RecordOriginalValue("ListDefaultPosition", this._listDefaultPosition);
                    this._listDefaultPosition = value;
                    this.OnPropertyChanged("ListDefaultPosition");
                }
            }
        }

        [DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                if ((this._Description != value)) {
                    this.ChangeTracker.RecordOriginalValue("Description", this._Description);
                    this._Description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Neither constructor sets this value, so it stays null until assigned.
        /// </summary>
        [DataMemberAttribute()]
        public string LookupProperty
        {
            get
            {
                return this._LookupProperty;
            }
            set
            {
                // Same record-then-assign order as the other scalars. The tracker only sees
                // changes that differ from the current value.
                if ((this._LookupProperty != value))
                {
                    this.ChangeTracker.RecordOriginalValue("LookupProperty", this._LookupProperty);
                    this._LookupProperty = value;
                    this.OnPropertyChanged("LookupProperty");
                }
            }
        }

        /// <summary>
        /// Neither constructor sets this flag, so objects start with false until it is assigned.
        /// </summary>
        [DataMemberAttribute()]
        public bool IsHistoryRecorded {
            get {
                return this._isHistoryRecorded;
            }
            set {
                // Boolean flags use the same pattern: no-op on an equal value, otherwise record
                // the old flag, assign it, then notify and possibly move the state to Modified.
                if ((this._isHistoryRecorded != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsHistoryRecorded", this._isHistoryRecorded);
                    this._isHistoryRecorded = value;
                    this.OnPropertyChanged("IsHistoryRecorded");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsWorkflowConfig {
            get {
                return this._isWorkflowConfig;
            }
            set {
                if ((this._isWorkflowConfig != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsWorkflowConfig", this._isWorkflowConfig);
                    this._isWorkflowConfig = value;
                    this.OnPropertyChanged("IsWorkflowConfig");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                if ((this._isActive != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsActive", this._isActive);
                    this._isActive = value;
                    this.OnPropertyChanged("IsActive");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsListConfig {
            get {
                return this._isListConfig;
            }
            set {
                if ((this._isListConfig != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsListConfig", this._isListConfig);
                    this._isListConfig = value;
                    this.OnPropertyChanged("IsListConfig");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsListDefault {
            get {
                return this._isListDefault;
            }
            set {
                if ((this._isListDefault != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsListDefault", this._isListDefault);
                    this._isListDefault = value;
                    this.OnPropertyChanged("IsListDefault");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsDataMapping {
            get {
                return this._isDataMapping;
            }
            set {
                if ((this._isDataMapping != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsDataMapping", this._isDataMapping);
                    this._isDataMapping = value;
                    this.OnPropertyChanged("IsDataMapping");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsReport {
            get {
                return this._isReport;
            }
            set {
                if ((this._isReport != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsReport", this._isReport);
                    this._isReport = value;
                    this.OnPropertyChanged("IsReport");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsNotify {
            get {
                return this._isNotify;
            }
            set {
                if ((this._isNotify != value)) {
                    this.ChangeTracker.RecordOriginalValue("IsNotify", this._isNotify);
                    this._isNotify = value;
                    this.OnPropertyChanged("IsNotify");
                }
            }
        }
        
        /// <summary>
        /// Reference to the owning artifact type. Setting it runs FixupArtifactType, which moves
        /// this field between the old and new type's Fields collections and copies the new type's
        /// id into ArtifactTypeId.
        /// </summary>
        [DataMemberAttribute()]
        public ArtifactType ArtifactType {
            get {
                return this._ArtifactType;
            }
            set {
                // Reference equality. Reassigning the same instance does nothing, which also ends
                // any round trip in which the other side's Fields handler assigns this property
                // back.
                if ((this._ArtifactType != value)) {
                    // The previous value is kept so the fixup can detach this field from the old
                    // artifact type after the field already holds the new one.
                    ArtifactType previousValue = this._ArtifactType;
                    this._ArtifactType = value;
                    this.FixupArtifactType(previousValue);
                    // The navigation notification does not change tracker state. A state change
                    // comes only through ArtifactTypeId, which FixupArtifactType sets when a
                    // non-null type with a different id is attached.
                    this.OnNavigationPropertyChanged("ArtifactType");
                }
            }
        }
        
        /// <summary>
        /// Child collection of UserArtifactField items linked back to this field through their
        /// ArtifactField property.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<UserArtifactField> UserFields {
            get {
                // Lazy creation: the first read builds an empty collection and hooks
                // FixupUserFields. Items added later then get their back-reference and tracking
                // wired automatically.
                if ((this._UserFields == null)) {
                    this._UserFields = new TrackableCollection<UserArtifactField>();
                    this._UserFields.CollectionChanged += this.FixupUserFields;
                }
                return this._UserFields;
            }
            // Replacing the whole collection is allowed only while tracking is off, for example
            // while building an untracked graph. Swapping it on a tracked entity throws, because
            // the tracker could not record the change as item additions and removals.
            set {
                if ((this._UserFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection's handler and each old item's cascade handler are
                    // detached first. Otherwise old items would still react to this entity's state
                    // changes after leaving it.
                    if ((this._UserFields != null)) {
                        this._UserFields.CollectionChanged -= this.FixupUserFields;
                        foreach (UserArtifactField item in this._UserFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // The new value may be null. In that case nothing is subscribed, and the next
                    // getter read creates a fresh empty collection.
                    this._UserFields = value;
                    // Items already in the new collection are subscribed to cascade handling here,
                    // because they never pass through FixupUserFields as added items.
                    if ((this._UserFields != null)) {
                        this._UserFields.CollectionChanged += this.FixupUserFields;
                        foreach (UserArtifactField item in this._UserFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("UserFields");
                }
            }
        }
        
        /// <summary>
        /// Reference to the field's type. FixupType keeps the type's Fields collection and
        /// ArtifactFieldTypeId in step with it, in the same way as ArtifactType.
        /// </summary>
        [DataMemberAttribute()]
        public ArtifactFieldType Type {
            get {
                return this._Type;
            }
            set {
                if ((this._Type != value)) {
                    // The previous type is captured before the overwrite so FixupType can remove
                    // this field from its Fields collection.
                    ArtifactFieldType previousValue = this._Type;
                    this._Type = value;
                    this.FixupType(previousValue);
                    this.OnNavigationPropertyChanged("Type");
                }
            }
        }
        
        /// <summary>
        /// Collection of WorkflowField items. Their link back to this object is the Field property,
        /// not ArtifactField.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<WorkflowField> IncidentWorkflowFields {
            get {
                if ((this._IncidentWorkflowFields == null)) {
                    this._IncidentWorkflowFields = new TrackableCollection<WorkflowField>();
                    this._IncidentWorkflowFields.CollectionChanged += this.FixupIncidentWorkflowFields;
                }
                return this._IncidentWorkflowFields;
            }
            // Same swap rules as UserFields: throws while tracked, moves the CollectionChanged
            // handler and each item's cascade handler from the old collection to the new one.
            set {
                if ((this._IncidentWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._IncidentWorkflowFields != null)) {
                        this._IncidentWorkflowFields.CollectionChanged -= this.FixupIncidentWorkflowFields;
                        foreach (WorkflowField item in this._IncidentWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._IncidentWorkflowFields = value;
                    if ((this._IncidentWorkflowFields != null)) {
                        this._IncidentWorkflowFields.CollectionChanged += this.FixupIncidentWorkflowFields;
                        foreach (WorkflowField item in this._IncidentWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("IncidentWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of RequirementWorkflowField items linked back through ArtifactField. It is
        /// lazily created and swap-guarded like the other child collections.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<RequirementWorkflowField> RequirementWorkflowFields {
            get {
                if ((this._RequirementWorkflowFields == null)) {
                    this._RequirementWorkflowFields = new TrackableCollection<RequirementWorkflowField>();
                    this._RequirementWorkflowFields.CollectionChanged += this.FixupRequirementWorkflowFields;
                }
                return this._RequirementWorkflowFields;
            }
            set {
                if ((this._RequirementWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._RequirementWorkflowFields != null)) {
                        this._RequirementWorkflowFields.CollectionChanged -= this.FixupRequirementWorkflowFields;
                        foreach (RequirementWorkflowField item in this._RequirementWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._RequirementWorkflowFields = value;
                    if ((this._RequirementWorkflowFields != null)) {
                        this._RequirementWorkflowFields.CollectionChanged += this.FixupRequirementWorkflowFields;
                        foreach (RequirementWorkflowField item in this._RequirementWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("RequirementWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of TaskWorkflowField items, handled the same way as
        /// RequirementWorkflowFields.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<TaskWorkflowField> TaskWorkflowFields {
            get {
                if ((this._TaskWorkflowFields == null)) {
                    this._TaskWorkflowFields = new TrackableCollection<TaskWorkflowField>();
                    this._TaskWorkflowFields.CollectionChanged += this.FixupTaskWorkflowFields;
                }
                return this._TaskWorkflowFields;
            }
            set {
                if ((this._TaskWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._TaskWorkflowFields != null)) {
                        this._TaskWorkflowFields.CollectionChanged -= this.FixupTaskWorkflowFields;
                        foreach (TaskWorkflowField item in this._TaskWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._TaskWorkflowFields = value;
                    if ((this._TaskWorkflowFields != null)) {
                        this._TaskWorkflowFields.CollectionChanged += this.FixupTaskWorkflowFields;
                        foreach (TaskWorkflowField item in this._TaskWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("TaskWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of HistoryDetail items linked back through their Field property.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<HistoryDetail> HistoryDetails {
            get {
                if ((this._HistoryDetails == null)) {
                    this._HistoryDetails = new TrackableCollection<HistoryDetail>();
                    this._HistoryDetails.CollectionChanged += this.FixupHistoryDetails;
                }
                return this._HistoryDetails;
            }
            // Unlike most collections, this setter moves no per-item cascade handlers.
            // FixupHistoryDetails never subscribes them, so history items do not react to this
            // entity's state changes.
            set {
                if ((this._HistoryDetails != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._HistoryDetails != null)) {
                        this._HistoryDetails.CollectionChanged -= this.FixupHistoryDetails;
                    }
                    this._HistoryDetails = value;
                    if ((this._HistoryDetails != null)) {
                        this._HistoryDetails.CollectionChanged += this.FixupHistoryDetails;
                    }
                    this.OnNavigationPropertyChanged("HistoryDetails");
                }
            }
        }
        
        /// <summary>
        /// Collection of ReleaseWorkflowField items linked back through ArtifactField, with the
        /// usual lazy creation and swap guard.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<ReleaseWorkflowField> ReleaseWorkflowFields {
            get {
                if ((this._ReleaseWorkflowFields == null)) {
                    this._ReleaseWorkflowFields = new TrackableCollection<ReleaseWorkflowField>();
                    this._ReleaseWorkflowFields.CollectionChanged += this.FixupReleaseWorkflowFields;
                }
                return this._ReleaseWorkflowFields;
            }
            set {
                if ((this._ReleaseWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._ReleaseWorkflowFields != null)) {
                        this._ReleaseWorkflowFields.CollectionChanged -= this.FixupReleaseWorkflowFields;
                        foreach (ReleaseWorkflowField item in this._ReleaseWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._ReleaseWorkflowFields = value;
                    if ((this._ReleaseWorkflowFields != null)) {
                        this._ReleaseWorkflowFields.CollectionChanged += this.FixupReleaseWorkflowFields;
                        foreach (ReleaseWorkflowField item in this._ReleaseWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("ReleaseWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of TestCaseWorkflowField items linked back through ArtifactField, with the
        /// usual lazy creation and swap guard.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<TestCaseWorkflowField> TestCaseWorkflowFields {
            get {
                if ((this._TestCaseWorkflowFields == null)) {
                    this._TestCaseWorkflowFields = new TrackableCollection<TestCaseWorkflowField>();
                    this._TestCaseWorkflowFields.CollectionChanged += this.FixupTestCaseWorkflowFields;
                }
                return this._TestCaseWorkflowFields;
            }
            set {
                if ((this._TestCaseWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._TestCaseWorkflowFields != null)) {
                        this._TestCaseWorkflowFields.CollectionChanged -= this.FixupTestCaseWorkflowFields;
                        foreach (TestCaseWorkflowField item in this._TestCaseWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._TestCaseWorkflowFields = value;
                    if ((this._TestCaseWorkflowFields != null)) {
                        this._TestCaseWorkflowFields.CollectionChanged += this.FixupTestCaseWorkflowFields;
                        foreach (TestCaseWorkflowField item in this._TestCaseWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("TestCaseWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of DataSyncArtifactFieldValueMapping items linked back through ArtifactField.
        /// Items get cascade handlers like the workflow collections.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<DataSyncArtifactFieldValueMapping> DataSyncMappings {
            get {
                if ((this._DataSyncMappings == null)) {
                    this._DataSyncMappings = new TrackableCollection<DataSyncArtifactFieldValueMapping>();
                    this._DataSyncMappings.CollectionChanged += this.FixupDataSyncMappings;
                }
                return this._DataSyncMappings;
            }
            set {
                if ((this._DataSyncMappings != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._DataSyncMappings != null)) {
                        this._DataSyncMappings.CollectionChanged -= this.FixupDataSyncMappings;
                        foreach (DataSyncArtifactFieldValueMapping item in this._DataSyncMappings) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._DataSyncMappings = value;
                    if ((this._DataSyncMappings != null)) {
                        this._DataSyncMappings.CollectionChanged += this.FixupDataSyncMappings;
                        foreach (DataSyncArtifactFieldValueMapping item in this._DataSyncMappings) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("DataSyncMappings");
                }
            }
        }
        
        /// <summary>
        /// Many-to-many collection. Each NotificationEvent holds its own ArtifactFields collection,
        /// which FixupNotificationEvents keeps as the inverse of this one.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<NotificationEvent> NotificationEvents {
            get {
                if ((this._NotificationEvents == null)) {
                    this._NotificationEvents = new TrackableCollection<NotificationEvent>();
                    this._NotificationEvents.CollectionChanged += this.FixupNotificationEvents;
                }
                return this._NotificationEvents;
            }
            // As with HistoryDetails, only the CollectionChanged handler moves on a swap.
            // Notification events are never subscribed to this entity's cascade handling.
            set {
                if ((this._NotificationEvents != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._NotificationEvents != null)) {
                        this._NotificationEvents.CollectionChanged -= this.FixupNotificationEvents;
                    }
                    this._NotificationEvents = value;
                    if ((this._NotificationEvents != null)) {
                        this._NotificationEvents.CollectionChanged += this.FixupNotificationEvents;
                    }
                    this.OnNavigationPropertyChanged("NotificationEvents");
                }
            }
        }
        
        /// <summary>
        /// Collection of DocumentWorkflowField items linked back through ArtifactField, with lazy
        /// creation, the swap guard and cascade wiring.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<DocumentWorkflowField> DocumentWorkflowFields {
            get {
                if ((this._DocumentWorkflowFields == null)) {
                    this._DocumentWorkflowFields = new TrackableCollection<DocumentWorkflowField>();
                    this._DocumentWorkflowFields.CollectionChanged += this.FixupDocumentWorkflowFields;
                }
                return this._DocumentWorkflowFields;
            }
            set {
                if ((this._DocumentWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._DocumentWorkflowFields != null)) {
                        this._DocumentWorkflowFields.CollectionChanged -= this.FixupDocumentWorkflowFields;
                        foreach (DocumentWorkflowField item in this._DocumentWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._DocumentWorkflowFields = value;
                    if ((this._DocumentWorkflowFields != null)) {
                        this._DocumentWorkflowFields.CollectionChanged += this.FixupDocumentWorkflowFields;
                        foreach (DocumentWorkflowField item in this._DocumentWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("DocumentWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of RiskWorkflowField items linked back through ArtifactField, handled like
        /// the other workflow collections.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<RiskWorkflowField> RiskWorkflowFields {
            get {
                if ((this._RiskWorkflowFields == null)) {
                    this._RiskWorkflowFields = new TrackableCollection<RiskWorkflowField>();
                    this._RiskWorkflowFields.CollectionChanged += this.FixupRiskWorkflowFields;
                }
                return this._RiskWorkflowFields;
            }
            set {
                if ((this._RiskWorkflowFields != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._RiskWorkflowFields != null)) {
                        this._RiskWorkflowFields.CollectionChanged -= this.FixupRiskWorkflowFields;
                        foreach (RiskWorkflowField item in this._RiskWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._RiskWorkflowFields = value;
                    if ((this._RiskWorkflowFields != null)) {
                        this._RiskWorkflowFields.CollectionChanged += this.FixupRiskWorkflowFields;
                        foreach (RiskWorkflowField item in this._RiskWorkflowFields) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("RiskWorkflowFields");
                }
            }
        }
        
        /// <summary>
        /// Collection of UserSystemArtifactField items linked back through ArtifactField. The
        /// property name is singular even though it holds a collection.
        /// </summary>
        [DataMemberAttribute()]
        public TrackableCollection<UserSystemArtifactField> UserSystemArtifactField {
            get {
                if ((this._UserSystemArtifactField == null)) {
                    this._UserSystemArtifactField = new TrackableCollection<UserSystemArtifactField>();
                    this._UserSystemArtifactField.CollectionChanged += this.FixupUserSystemArtifactField;
                }
                return this._UserSystemArtifactField;
            }
            set {
                if ((this._UserSystemArtifactField != value)) {
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._UserSystemArtifactField != null)) {
                        this._UserSystemArtifactField.CollectionChanged -= this.FixupUserSystemArtifactField;
                        foreach (UserSystemArtifactField item in this._UserSystemArtifactField) {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    this._UserSystemArtifactField = value;
                    if ((this._UserSystemArtifactField != null)) {
                        this._UserSystemArtifactField.CollectionChanged += this.FixupUserSystemArtifactField;
                        foreach (UserSystemArtifactField item in this._UserSystemArtifactField) {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("UserSystemArtifactField");
                }
            }
        }
        
        /// <summary>
        /// Called by every scalar setter. It moves the entity to Modified unless it is Added or
        /// Deleted, then raises PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            // An Added entity stays Added, because its pending insert already includes all current
            // values. A Deleted entity stays Deleted, so an edit does not undo the deletion. Any
            // other state becomes Modified.
            if ((this.ChangeTracker.State != ObjectState.Added)) {
                if ((this.ChangeTracker.State != ObjectState.Deleted)) {
                    this.ChangeTracker.State = ObjectState.Modified;
                }
            }
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Navigation changes only notify listeners and leave the state alone. They are tracked
        /// through OriginalValues and the collection add/remove records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName) {
            if ((this._propertyChanged != null)) {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The interface event is implemented explicitly, so callers subscribe through an
        /// INotifyPropertyChanged reference. Handlers are stored in the private _propertyChanged
        /// event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged {
            add {
                this._propertyChanged += value;
            }
            remove {
                this._propertyChanged -= value;
            }
        }
        
        /// <summary>
        /// Backing event for PropertyChanged. It is null while no handler is attached, which is why
        /// both notify methods check it first.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Tracker backing field, created on first read of ChangeTracker. It holds the state, the
        /// original values and the collection change records.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// The tracker is a data member, so state, original values and recorded collection changes
        /// are serialized along with the entity.
        /// </summary>
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                // Lazy creation attaches HandleObjectStateChanging straight away. Any state change
                // after that, including one to Deleted, reaches this entity.
                if ((this._changeTracker == null)) {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += this.HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            // Replacing the tracker detaches this entity's handler from the old tracker first.
            // Otherwise a deletion through the old tracker would still clear this entity's links.
            // Child items subscribed to the old tracker's ObjectStateChanging stay on it.
            set {
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging -= this.HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null)) {
                    this._changeTracker.ObjectStateChanging += this.HandleObjectStateChanging;
                }
            }
        }
        
        /// <summary>
        /// Reacts only to a pending move to Deleted. It then cuts every reference and empties every
        /// collection so the deleted field no longer appears in any related object.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
            if ((e.NewState == ObjectState.Deleted)) {
                this.ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The fixups and id
        /// setters check it so they do not rewire a graph that is only partly read.
        /// </summary>
        protected bool IsDeserializing {
            get;
            private set;
        }
        
        /// <summary>
        /// Runs before the serializer fills any member. Because it sets the flag first, property
        /// setters called during reading skip their fixups.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context) {
            this.IsDeserializing = true;
        }
        
        /// <summary>
        /// Runs after all members are read. Clearing the flag and then enabling tracking means
        /// later edits are recorded, and collection swaps start throwing from this point on.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context) {
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Clears the two references first, then empties each collection, always through
        /// properties. This way each fixup detaches the other side and, while tracking is on,
        /// records removals and marks removed children Deleted except those in state Added.
        /// </summary>
        protected virtual void ClearNavigationProperties() {
            this.ArtifactType = null;
            // Reading the property first creates an empty collection if none exists, so Clear
            // never runs on null.
            this.UserFields.Clear();
            this.Type = null;
            this.IncidentWorkflowFields.Clear();
            this.RequirementWorkflowFields.Clear();
            this.TaskWorkflowFields.Clear();
            this.HistoryDetails.Clear();
            this.ReleaseWorkflowFields.Clear();
            this.TestCaseWorkflowFields.Clear();
            this.DataSyncMappings.Clear();
            this.NotificationEvents.Clear();
            this.DocumentWorkflowFields.Clear();
            this.RiskWorkflowFields.Clear();
            this.UserSystemArtifactField.Clear();
        }
        
        /// <summary>
        /// Keeps the artifact type's Fields collection and this field's ArtifactTypeId consistent
        /// after ArtifactType changes. While tracking is on, it also records or cancels the
        /// original reference.
        /// </summary>
        private void FixupArtifactType(ArtifactType previousValue) {
            // During deserialization the serializer rebuilds both sides of the link itself, so no
            // fixup is done.
            if (this.IsDeserializing) {
                return;
            }
            // Contains guards the removal, so a field no longer in the old type's Fields does not
            // cause a second remove or a redundant collection event.
            if (((previousValue != null) 
                        && previousValue.Fields.Contains(this))) {
                previousValue.Fields.Remove(this);
            }
            if ((this.ArtifactType != null)) {
                // Contains guards the add, so the field is never listed twice even when the other
                // side has already added it.
                if ((this.ArtifactType.Fields.Contains(this) == false)) {
                    this.ArtifactType.Fields.Add(this);
                }
                // Example: attaching an artifact type with ArtifactTypeId 3 sets ArtifactTypeId to
                // 3. That setter then finds the type's id equal to the new value and keeps the
                // reference.
                ArtifactTypeId = this.ArtifactType.ArtifactTypeId;
            }
            // Original references are only kept while tracking is on. Untracked objects build up
            // no change history.
            if (this.ChangeTracker.ChangeTrackingEnabled) {
                // If the recorded original equals the new value, the change has been reverted and
                // the entry is removed. Example: A→B records A, then B→A finds A and removes it.
                // In any other case the previous value is recorded.
                if (this.ChangeTracker.OriginalValues.ContainsKey("ArtifactType")
                            && (this.ChangeTracker.OriginalValues["ArtifactType"] == this.ArtifactType)) {
                    this.ChangeTracker.OriginalValues.Remove("ArtifactType");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("ArtifactType", previousValue);
                }
                // A newly attached artifact type that is not tracked yet is started here. That way
                // both ends of a tracked link are tracked too.
                if (((this.ArtifactType != null) 
                            && (this.ArtifactType.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.ArtifactType.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupArtifactType, but for the Type reference, its Fields collection and
        /// ArtifactFieldTypeId. Setting Type to null detaches the field but leaves
        /// ArtifactFieldTypeId unchanged.
        /// </summary>
        private void FixupType(ArtifactFieldType previousValue) {
            if (this.IsDeserializing) {
                return;
            }
            if (((previousValue != null) 
                        && previousValue.Fields.Contains(this))) {
                previousValue.Fields.Remove(this);
            }
            if ((this.Type != null)) {
                if ((this.Type.Fields.Contains(this) == false)) {
                    this.Type.Fields.Add(this);
                }
                // Copying the id here cannot clear Type again, because the id setter keeps Type
                // when its id equals the new value.
                ArtifactFieldTypeId = this.Type.ArtifactFieldTypeId;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled) {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Type")
                            && (this.ChangeTracker.OriginalValues["Type"] == this.Type)) {
                    this.ChangeTracker.OriginalValues.Remove("Type");
                }
                else {
                    this.ChangeTracker.RecordOriginalValue("Type", previousValue);
                }
                if (((this.Type != null) 
                            && (this.Type.ChangeTracker.ChangeTrackingEnabled == false))) {
                    this.Type.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// CollectionChanged handler for UserFields. It sets added items' back-references, records
        /// changes while tracking is on, and keeps each item's cascade handler subscribed to this
        /// entity's tracker for exactly as long as the item is in the collection.
        /// </summary>
        private void FixupUserFields(object sender, NotifyCollectionChangedEventArgs e) {
            // While deserializing, collection contents are being restored rather than changed by a
            // user, so nothing is wired or recorded.
            if (this.IsDeserializing) {
                return;
            }
            // NewItems and OldItems can both be set in one event (for example on a replace), so
            // both branches run independently.
            if ((e.NewItems != null)) {
                foreach (UserArtifactField item in e.NewItems) {
                    // The back-reference always points at this field, even when tracking is off,
                    // so both directions of the link stay consistent.
                    item.ArtifactField = this;
                    // An added child is brought under tracking before the addition is recorded.
                    // The tracker then sees a tracked object in the collection record.
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("UserFields", item);
                    }
                    // Subscribing the item to this entity's state changes lets it react when this
                    // field is deleted. The subscription happens whether or not tracking is on.
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (UserArtifactField item in e.OldItems) {
                    // The back-reference is cleared only if it still points here. An item that was
                    // already moved to another field keeps its new owner.
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("UserFields", item);
                        // While tracking is on, a removed child in any state other than Added is
                        // marked Deleted. A child in state Added is not marked Deleted.
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    // The cascade handler is detached so a removed item no longer reacts when this
                    // field's state changes.
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Same fixup as UserFields, but the back-reference on WorkflowField is named Field.
        /// </summary>
        private void FixupIncidentWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (WorkflowField item in e.NewItems) {
                    // Sets the WorkflowField's Field reference to this field. This is the
                    // WorkflowField-side link, unlike the ArtifactField property used by the other
                    // workflow item types.
                    item.Field = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("IncidentWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (WorkflowField item in e.OldItems) {
                    if ((item.Field == this)) {
                        item.Field = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("IncidentWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for RequirementWorkflowFields. It follows the UserFields steps: back-reference,
        /// tracking start, record, cascade wiring, and Deleted marking on removal unless the item
        /// is Added.
        /// </summary>
        private void FixupRequirementWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (RequirementWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("RequirementWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (RequirementWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("RequirementWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for TaskWorkflowFields, with the same add and remove steps as the other workflow
        /// collections.
        /// </summary>
        private void FixupTaskWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (TaskWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("TaskWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (TaskWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("TaskWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for HistoryDetails. It sets and clears the Field back-reference and records
        /// changes, but never subscribes cascade handlers or marks removed items Deleted, so a
        /// removed history detail only loses its link.
        /// </summary>
        private void FixupHistoryDetails(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (HistoryDetail item in e.NewItems) {
                    item.Field = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("HistoryDetails", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (HistoryDetail item in e.OldItems) {
                    // As in the other fixups, only a back-reference still pointing here is
                    // cleared.
                    if ((item.Field == this)) {
                        item.Field = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("HistoryDetails", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Fixup for ReleaseWorkflowFields, with the same steps as the other workflow collections,
        /// including Deleted marking on removal unless the item is Added.
        /// </summary>
        private void FixupReleaseWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (ReleaseWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("ReleaseWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (ReleaseWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("ReleaseWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for TestCaseWorkflowFields, with the same steps as the other workflow collections.
        /// </summary>
        private void FixupTestCaseWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (TestCaseWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("TestCaseWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (TestCaseWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("TestCaseWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for DataSyncMappings. Added mappings get this field as ArtifactField and cascade
        /// wiring, and removed mappings are marked Deleted while tracked unless they are in state
        /// Added.
        /// </summary>
        private void FixupDataSyncMappings(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (DataSyncArtifactFieldValueMapping item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("DataSyncMappings", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (DataSyncArtifactFieldValueMapping item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("DataSyncMappings", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for the many-to-many NotificationEvents link. Instead of setting a single
        /// back-reference, it adds this field to or removes it from each event's ArtifactFields
        /// collection. Removed events are only unlinked, never marked Deleted.
        /// </summary>
        private void FixupNotificationEvents(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (NotificationEvent item in e.NewItems) {
                    // The Contains check stops duplicates and ends the mirror round trip. If the
                    // event's own handler adds the event back here, this field is already in its
                    // ArtifactFields, so no further add follows.
                    if ((item.ArtifactFields.Contains(this) == false)) {
                        item.ArtifactFields.Add(this);
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("NotificationEvents", item);
                    }
                }
            }
            if ((e.OldItems != null)) {
                foreach (NotificationEvent item in e.OldItems) {
                    // Only removes this field if the event still lists it, so a removal the other
                    // side has already done is not repeated.
                    if (item.ArtifactFields.Contains(this)) {
                        item.ArtifactFields.Remove(this);
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("NotificationEvents", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Fixup for DocumentWorkflowFields, with the same add and remove steps as the other
        /// workflow collections.
        /// </summary>
        private void FixupDocumentWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (DocumentWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("DocumentWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (DocumentWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("DocumentWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for RiskWorkflowFields, with the same add and remove steps as the other workflow
        /// collections.
        /// </summary>
        private void FixupRiskWorkflowFields(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (RiskWorkflowField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("RiskWorkflowFields", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (RiskWorkflowField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("RiskWorkflowFields", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Fixup for the UserSystemArtifactField collection. Added items point back through
        /// ArtifactField, and removed ones are marked Deleted while tracked unless they are Added.
        /// </summary>
        private void FixupUserSystemArtifactField(object sender, NotifyCollectionChangedEventArgs e) {
            if (this.IsDeserializing) {
                return;
            }
            if ((e.NewItems != null)) {
                foreach (UserSystemArtifactField item in e.NewItems) {
                    item.ArtifactField = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false)) {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("UserSystemArtifactField", item);
                    }
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if ((e.OldItems != null)) {
                foreach (UserSystemArtifactField item in e.OldItems) {
                    if ((item.ArtifactField == this)) {
                        item.ArtifactField = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled) {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("UserSystemArtifactField", item);
                        if ((item.ChangeTracker.State != ObjectState.Added)) {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Leaves every field at its default and creates nothing. The tracker and the collections
        /// appear only on first access.
        /// </summary>
        public ArtifactField() {
        }
        
        /// <summary>
        /// Create a new ArtifactField object.
        /// </summary>
        /// <param name="artifactFieldId">Initial value of the ArtifactFieldId property.</param>
        /// <param name="artifactFieldTypeId">Initial value of the ArtifactFieldTypeId property.</param>
        /// <param name="artifactTypeId">Initial value of the ArtifactTypeId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="caption">Initial value of the Caption property.</param>
        /// <param name="isWorkflowConfig">Initial value of the IsWorkflowConfig property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="isListConfig">Initial value of the IsListConfig property.</param>
        /// <param name="isListDefault">Initial value of the IsListDefault property.</param>
        /// <param name="listDefaultPosition">Initial value of the ListDefaultPosition property.</param>
        /// <param name="isDataMapping">Initial value of the IsDataMapping property.</param>
        /// <param name="isReport">Initial value of the IsReport property.</param>
        /// <param name="isNotify">Initial value of the IsNotify property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public ArtifactField(int artifactFieldId, int artifactFieldTypeId, int artifactTypeId, string name, string caption, bool isWorkflowConfig, bool isActive, bool isListConfig, bool isListDefault, int listDefaultPosition, bool isDataMapping, bool isReport, bool isNotify, string description) {
            // Every value goes through its property setter, so the usual comparisons,
            // original-value recording and OnPropertyChanged calls all run. If the tracker is
            // already tracking and not in state Added, setting a non-zero key throws here.
            this.ArtifactFieldId = artifactFieldId;
            // No references exist yet, so the id setters find Type and ArtifactType null and have
            // nothing to clear.
            this.ArtifactFieldTypeId = artifactFieldTypeId;
            this.ArtifactTypeId = artifactTypeId;
            this.Name = name;
            this.Caption = caption;
            this.IsWorkflowConfig = isWorkflowConfig;
            this.IsActive = isActive;
            this.IsListConfig = isListConfig;
            this.IsListDefault = isListDefault;
            // The int argument converts implicitly to a nullable value, so a position built this
            // way is never null.
            this.ListDefaultPosition = listDefaultPosition;
            this.IsDataMapping = isDataMapping;
            this.IsReport = isReport;
            this.IsNotify = isNotify;
            // IsHistoryRecorded and LookupProperty are not among the parameters, so they keep
            // false and null.
            this.Description = description;
        }
    }
}
