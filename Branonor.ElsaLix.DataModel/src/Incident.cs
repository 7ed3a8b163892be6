/*
 * Defines the Incident entity as a self-tracking object: each scalar setter passes the old value
 * to an ObjectChangeTracker, marks the entity Modified and raises PropertyChanged, while each
 * reference or collection change runs a Fixup method that keeps foreign-key ids, the inverse lists
 * on related entities and the tracker's original values in step. Foreign-key setters work the
 * other way, dropping a loaded reference whose key no longer matches the new id. During
 * data-contract deserialization an IsDeserializing flag turns every Fixup method and every
 * foreign-key reference check into a no-op, and the OnDeserialized callback then switches tracking
 * on. When the tracker reports a move to Deleted, all references and both collections are cleared.
 * IsReference on the data contract lets the serializer write the incident and its related objects
 * as a shared object graph rather than copies.
 */
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// An object representing the Incidents table that implements IObjectWithChangeTracker
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Runtime.Serialization.KnownType(typeof(Build))]
	[global::System.Runtime.Serialization.KnownType(typeof(User))]
	[global::System.Runtime.Serialization.KnownType(typeof(IncidentPriority))]
	[global::System.Runtime.Serialization.KnownType(typeof(IncidentSeverity))]
	[global::System.Runtime.Serialization.KnownType(typeof(IncidentStatus))]
	[global::System.Runtime.Serialization.KnownType(typeof(IncidentType))]
	[global::System.Runtime.Serialization.KnownType(typeof(Project))]
	[global::System.Runtime.Serialization.KnownType(typeof(IncidentResolution))]
	[global::System.Runtime.Serialization.KnownType(typeof(Release))]
	[global::System.Runtime.Serialization.KnownType(typeof(TestRunStep))]
    public class Incident : Artifact, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Short code that ArtifactToken joins to IncidentId, so incident 42 is written as IN:42.
        /// </summary>
        public const string ARTIFACT_PREFIX = "IN";

        #region Primitive Properties
    
        /// <summary>
        /// Key of the incident. Unlike the other scalars, its setter passes no original value to
        /// the tracker, and once tracking is on it can change only while the tracker is in the
        /// Added state. Assigning the value it already holds returns early and never throws.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IncidentId
        {
            get
            {
                return _incidentId;
            }
            set
            {
                if (_incidentId != value)
                {
                    // Both conditions must hold to throw: with tracking off, any key may be
                    // assigned, and with tracking on, only an entity in the Added state may take a
                    // new key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new global::System.InvalidOperationException("The property 'IncidentId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _incidentId = value;
                    OnPropertyChanged("IncidentId");
                }
            }
        }
        private int _incidentId;
    
        /// <summary>
        /// Nullable foreign key to the severity, kept in step with the Severity reference in both
        /// directions: this setter drops a reference that no longer matches, and FixupSeverity
        /// writes the reference's SeverityId back here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SeverityId
        {
            get
            {
                return _severityId;
            }
            set
            {
                if (_severityId != value)
                {
                    // The value before the change is handed to the tracker first, while
                    // _severityId still holds it and before any nested call can run.
                    ChangeTracker.RecordOriginalValue("SeverityId", _severityId);
                    // Skipped while deserializing, because the key and the reference are filled in
                    // one at a time and may briefly disagree; dropping the reference then would
                    // lose data that was just read.
                    if (!IsDeserializing)
                    {
                        // Example: Severity holds an object with SeverityId 3 and the key is set
                        // to 5. The reference becomes null, FixupSeverity removes this incident
                        // from that severity's Incidents and, since skipKeys is false, assigns
                        // SeverityId = null through this setter; the field still holds 3, so that
                        // nested call stores null. Setting the key to null against id 3 also
                        // counts as a mismatch and clears the reference.
                        if (Severity != null && Severity.SeverityId != value)
                        {
                            Severity = null;
                        }
                    }
                    // Assigned only after the reference check, so a null stored by the nested
                    // fixup is replaced here; in the example above the final key is 5 with no
                    // loaded Severity.
                    _severityId = value;
                    OnPropertyChanged("SeverityId");
                }
            }
        }
        private global::System.Nullable<int> _severityId;
    
        /// <summary>
        /// Nullable key matched against DetectedRelease.ReleaseId; a mismatch clears the reference,
        /// and FixupDetectedRelease then removes this incident from that release's
        /// DetectedIncidents.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DetectedReleaseId
        {
            get
            {
                return _detectedReleaseId;
            }
            set
            {
                if (_detectedReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("DetectedReleaseId", _detectedReleaseId);
                    if (!IsDeserializing)
                    {
                        if (DetectedRelease != null && DetectedRelease.ReleaseId != value)
                        {
                            DetectedRelease = null;
                        }
                    }
                    _detectedReleaseId = value;
                    OnPropertyChanged("DetectedReleaseId");
                }
            }
        }
        private global::System.Nullable<int> _detectedReleaseId;
    
        /// <summary>
        /// Nullable key for Priority, matched on Priority.PriorityId; clearing the reference
        /// through a mismatch moves this incident out of the old priority's Incidents.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> PriorityId
        {
            get
            {
                return _priorityId;
            }
            set
            {
                if (_priorityId != value)
                {
                    ChangeTracker.RecordOriginalValue("PriorityId", _priorityId);
                    if (!IsDeserializing)
                    {
                        if (Priority != null && Priority.PriorityId != value)
                        {
                            Priority = null;
                        }
                    }
                    _priorityId = value;
                    OnPropertyChanged("PriorityId");
                }
            }
        }
        private global::System.Nullable<int> _priorityId;
    
        /// <summary>
        /// Non-nullable key for Project. FixupProject copies Project.ProjectId here but has no
        /// branch for a null reference, so clearing Project leaves this id unchanged; after
        /// ClearNavigationProperties it still holds the last project's id.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Non-nullable key matched against Status.IncidentStatusId; like ProjectId it keeps its
        /// number when Status is set to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IncidentStatusId
        {
            get
            {
                return _incidentStatusId;
            }
            set
            {
                if (_incidentStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentStatusId", _incidentStatusId);
                    if (!IsDeserializing)
                    {
                        if (Status != null && Status.IncidentStatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _incidentStatusId = value;
                    OnPropertyChanged("IncidentStatusId");
                }
            }
        }
        private int _incidentStatusId;
    
        /// <summary>
        /// Non-nullable key for Type. Example: with a loaded Type whose IncidentTypeId is 4,
        /// assigning 0 drops Type and leaves the key at 0, since FixupType never writes the key
        /// when the reference is null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IncidentTypeId
        {
            get
            {
                return _incidentTypeId;
            }
            set
            {
                if (_incidentTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("IncidentTypeId", _incidentTypeId);
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.IncidentTypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _incidentTypeId = value;
                    OnPropertyChanged("IncidentTypeId");
                }
            }
        }
        private int _incidentTypeId;
    
        /// <summary>
        /// Non-nullable key matched on Opener.UserId; FixupOpener keeps the user's OpenedIncidents
        /// list in step with it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int OpenerId
        {
            get
            {
                return _openerId;
            }
            set
            {
                if (_openerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OpenerId", _openerId);
                    if (!IsDeserializing)
                    {
                        if (Opener != null && Opener.UserId != value)
                        {
                            Opener = null;
                        }
                    }
                    _openerId = value;
                    OnPropertyChanged("OpenerId");
                }
            }
        }
        private int _openerId;
    
        /// <summary>
        /// Nullable key on the same User type as OpenerId, but tied to the separate Owner reference
        /// and to the user's OwnedIncidents list; nothing here stops opener and owner from being
        /// the same user.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> OwnerId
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
        private global::System.Nullable<int> _ownerId;
    
        /// <summary>
        /// Scalars such as this one have no linked reference: the setter passes the old value to
        /// the tracker, stores the new one and raises the change. The string != test compares text,
        /// so assigning an equal string is a no-op and leaves the state untouched.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Nullable key for ResolvedRelease. The three release keys all point at the Release type,
        /// but each has its own reference and its own inverse list on the release.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ResolvedReleaseId
        {
            get
            {
                return _resolvedReleaseId;
            }
            set
            {
                if (_resolvedReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("ResolvedReleaseId", _resolvedReleaseId);
                    if (!IsDeserializing)
                    {
                        if (ResolvedRelease != null && ResolvedRelease.ReleaseId != value)
                        {
                            ResolvedRelease = null;
                        }
                    }
                    _resolvedReleaseId = value;
                    OnPropertyChanged("ResolvedReleaseId");
                }
            }
        }
        private global::System.Nullable<int> _resolvedReleaseId;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Nullable key paired with VerifiedRelease and the release's VerifiedIncidents list.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> VerifiedReleaseId
        {
            get
            {
                return _verifiedReleaseId;
            }
            set
            {
                if (_verifiedReleaseId != value)
                {
                    ChangeTracker.RecordOriginalValue("VerifiedReleaseId", _verifiedReleaseId);
                    if (!IsDeserializing)
                    {
                        if (VerifiedRelease != null && VerifiedRelease.ReleaseId != value)
                        {
                            VerifiedRelease = null;
                        }
                    }
                    _verifiedReleaseId = value;
                    OnPropertyChanged("VerifiedReleaseId");
                }
            }
        }
        private global::System.Nullable<int> _verifiedReleaseId;
    
        /// <summary>
        /// Dates are compared with !=, so a timestamp that differs by a single tick still counts as
        /// a change and marks the entity Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreationDate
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
        private global::System.DateTime _creationDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastUpdateDate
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
        private global::System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// Setting this flag back to its earlier value still runs OnPropertyChanged, and nothing in
        /// this class returns the state to Unchanged, so the entity stays Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Nullable dates treat null and any value as different, so clearing a set date is recorded
        /// as a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _startDate;
            }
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
        private global::System.Nullable<global::System.DateTime> _startDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ClosedDate
        {
            get
            {
                return _closedDate;
            }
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
        private global::System.Nullable<global::System.DateTime> _closedDate;
    
        /// <summary>
        /// No range check is made here; any int is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompletionPercent
        {
            get
            {
                return _completionPercent;
            }
            set
            {
                if (_completionPercent != value)
                {
                    ChangeTracker.RecordOriginalValue("CompletionPercent", _completionPercent);
                    _completionPercent = value;
                    OnPropertyChanged("CompletionPercent");
                }
            }
        }
        private int _completionPercent;
    
        /// <summary>
        /// The four effort fields are independent nullable ints; none of them is computed from
        /// another in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> EstimatedEffort
        {
            get
            {
                return _estimatedEffort;
            }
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
        private global::System.Nullable<int> _estimatedEffort;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ActualEffort
        {
            get
            {
                return _actualEffort;
            }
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
        private global::System.Nullable<int> _actualEffort;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProjectedEffort
        {
            get
            {
                return _projectedEffort;
            }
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
        private global::System.Nullable<int> _projectedEffort;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RemainingEffort
        {
            get
            {
                return _remainingEffort;
            }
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
        private global::System.Nullable<int> _remainingEffort;
    
        /// <summary>
        /// A stored flag only: setting it to true marks the entity Modified but does not move the
        /// tracker to Deleted, which is what clears the references, so those stay loaded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// Held as a single string; this class neither splits nor checks its contents.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ComponentIds
        {
            get
            {
                return _componentIds;
            }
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
        /// Handled like the other dates: compared by value, passed to the tracker, and raised as a
        /// change. Nothing in this class sets it on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ConcurrencyDate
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
        private global::System.DateTime _concurrencyDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> Rank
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
        private global::System.Nullable<int> _rank;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> EndDate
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
        private global::System.Nullable<global::System.DateTime> _endDate;
    
        /// <summary>
        /// Nullable key for DetectedBuild, separate from BuildId; FixupDetectedBuild keeps the
        /// build's DetectedIncidents list in step with it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DetectedBuildId
        {
            get
            {
                return _detectedBuildId;
            }
            set
            {
                if (_detectedBuildId != value)
                {
                    ChangeTracker.RecordOriginalValue("DetectedBuildId", _detectedBuildId);
                    if (!IsDeserializing)
                    {
                        if (DetectedBuild != null && DetectedBuild.BuildId != value)
                        {
                            DetectedBuild = null;
                        }
                    }
                    _detectedBuildId = value;
                    OnPropertyChanged("DetectedBuildId");
                }
            }
        }
        private global::System.Nullable<int> _detectedBuildId;
    
        /// <summary>
        /// One nullable key shared by two references, Build and ResolvedBuild: FixupBuild and
        /// FixupResolvedBuild both write into it, so the two references agree with it only while
        /// they hold builds with the same BuildId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> BuildId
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
                        // Each of the two references is compared with the new value on its own.
                        // Dropping one runs its fixup, which writes BuildId again through this
                        // setter before the outer assignment below runs.
                        if (Build != null && Build.BuildId != value)
                        {
                            Build = null;
                        }
                        if (ResolvedBuild != null && ResolvedBuild.BuildId != value)
                        {
                            ResolvedBuild = null;
                        }
                    }
                    _buildId = value;
                    OnPropertyChanged("BuildId");
                }
            }
        }
        private global::System.Nullable<int> _buildId;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reference to a build, stored through BuildId. Unlike the other single references, its
        /// fixup adds this incident to no list on the Build side.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Build Build
        {
            get
            {
                return _build;
            }
            set
            {
                // The comparison is by reference: assigning the same object does nothing, while a
                // different object holding the same BuildId still runs the fixup.
                if (!ReferenceEquals(_build, value))
                {
                    // The old reference is kept so the fixup can detach this incident from it and
                    // offer it to the tracker as the original value.
                    var previousValue = _build;
                    _build = value;
                    // skipKeys is false, so clearing the reference through this setter also sets
                    // BuildId to null.
                    FixupBuild(previousValue, false);
                    // Navigation changes use a separate raiser that only fires PropertyChanged and
                    // leaves the tracker state alone; the state changes only through the key
                    // setter that the fixup calls.
                    OnNavigationPropertyChanged("Build");
                }
            }
        }
        private Build _build;
    
        /// <summary>
        /// Reference to the user who opened the incident. FixupOpener takes no skipKeys flag and
        /// never writes null into OpenerId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User Opener
        {
            get
            {
                return _opener;
            }
            set
            {
                if (!ReferenceEquals(_opener, value))
                {
                    var previousValue = _opener;
                    _opener = value;
                    FixupOpener(previousValue);
                    OnNavigationPropertyChanged("Opener");
                }
            }
        }
        private User _opener;
    
        /// <summary>
        /// Setting a priority adds this incident to Priority.Incidents and copies its PriorityId;
        /// setting null removes it from the old priority's list and nulls the key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentPriority Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                if (!ReferenceEquals(_priority, value))
                {
                    var previousValue = _priority;
                    _priority = value;
                    FixupPriority(previousValue, false);
                    OnNavigationPropertyChanged("Priority");
                }
            }
        }
        private IncidentPriority _priority;
    
        /// <summary>
        /// Setting this to a severity copies its SeverityId into the key, and setting it to null
        /// also sets SeverityId to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentSeverity Severity
        {
            get
            {
                return _severity;
            }
            set
            {
                if (!ReferenceEquals(_severity, value))
                {
                    var previousValue = _severity;
                    _severity = value;
                    FixupSeverity(previousValue, false);
                    OnNavigationPropertyChanged("Severity");
                }
            }
        }
        private IncidentSeverity _severity;
    
        /// <summary>
        /// Clearing Status detaches this incident from the old status's Incidents but leaves
        /// IncidentStatusId as it was, because FixupStatus writes the key only when a status is
        /// present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentStatus Status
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
        private IncidentStatus _status;
    
        /// <summary>
        /// Behaves like Status, against IncidentType.Incidents and IncidentTypeId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IncidentType Type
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
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        private IncidentType _type;
    
        /// <summary>
        /// Moving an incident to another project takes it out of the old project's Incidents, adds
        /// it to the new one's, and then copies ProjectId.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        /// One-to-many list of resolutions. The getter creates the list on first read, so a read
        /// never returns null, and every Add or Remove reaches FixupResolutions through
        /// CollectionChanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<IncidentResolution> Resolutions
        {
            get
            {
                if (_resolutions == null)
                {
                    // The handler is attached as soon as the list is created, so the first item
                    // added through the getter is already handled.
                    _resolutions = new TrackableCollection<IncidentResolution>();
                    _resolutions.CollectionChanged += FixupResolutions;
                }
                return _resolutions;
            }
            set
            {
                if (!ReferenceEquals(_resolutions, value))
                {
                    // Once tracking is on, the list can only be edited, not swapped, because
                    // replacing the instance raises no CollectionChanged and FixupResolutions
                    // would not run for the items involved.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The handler moves with the list: it is detached from the old instance, so
                    // later edits there no longer reach this incident, and attached to the new
                    // one. Items already in the new list get no fixup, since no event fires for
                    // them.
                    if (_resolutions != null)
                    {
                        _resolutions.CollectionChanged -= FixupResolutions;
                    }
                    _resolutions = value;
                    if (_resolutions != null)
                    {
                        _resolutions.CollectionChanged += FixupResolutions;
                    }
                    OnNavigationPropertyChanged("Resolutions");
                }
            }
        }
        private TrackableCollection<IncidentResolution> _resolutions;
    
        /// <summary>
        /// Optional assignee. Clearing it sets OwnerId to null and removes this incident from the
        /// former user's OwnedIncidents.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    FixupOwner(previousValue, false);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }
        private User _owner;
    
        /// <summary>
        /// The three release references each have their own fixup and inverse list
        /// (DetectedIncidents, ResolvedIncidents, VerifiedIncidents), so the same release can hold
        /// this incident in more than one role.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Release DetectedRelease
        {
            get
            {
                return _detectedRelease;
            }
            set
            {
                if (!ReferenceEquals(_detectedRelease, value))
                {
                    var previousValue = _detectedRelease;
                    _detectedRelease = value;
                    FixupDetectedRelease(previousValue, false);
                    OnNavigationPropertyChanged("DetectedRelease");
                }
            }
        }
        private Release _detectedRelease;
    
        /// <summary>
        /// Setting a release here writes its ReleaseId into ResolvedReleaseId; setting null sets
        /// that key to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Release ResolvedRelease
        {
            get
            {
                return _resolvedRelease;
            }
            set
            {
                if (!ReferenceEquals(_resolvedRelease, value))
                {
                    var previousValue = _resolvedRelease;
                    _resolvedRelease = value;
                    FixupResolvedRelease(previousValue, false);
                    OnNavigationPropertyChanged("ResolvedRelease");
                }
            }
        }
        private Release _resolvedRelease;
    
        /// <summary>
        /// Setting a release here writes its ReleaseId into VerifiedReleaseId; setting null sets
        /// that key to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Release VerifiedRelease
        {
            get
            {
                return _verifiedRelease;
            }
            set
            {
                if (!ReferenceEquals(_verifiedRelease, value))
                {
                    var previousValue = _verifiedRelease;
                    _verifiedRelease = value;
                    FixupVerifiedRelease(previousValue, false);
                    OnNavigationPropertyChanged("VerifiedRelease");
                }
            }
        }
        private Release _verifiedRelease;
    
        /// <summary>
        /// Many-to-many list: each step also holds an Incidents collection, and FixupTestRunSteps
        /// mirrors every change into it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                        throw new global::System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged -= FixupTestRunSteps;
                    }
                    _testRunSteps = value;
                    if (_testRunSteps != null)
                    {
                        _testRunSteps.CollectionChanged += FixupTestRunSteps;
                    }
                    OnNavigationPropertyChanged("TestRunSteps");
                }
            }
        }
        private TrackableCollection<TestRunStep> _testRunSteps;
    
        /// <summary>
        /// Separate from Build and ResolvedBuild: it has its own key, DetectedBuildId, and its
        /// fixup maintains the build's DetectedIncidents list.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Build DetectedBuild
        {
            get
            {
                return _detectedBuild;
            }
            set
            {
                if (!ReferenceEquals(_detectedBuild, value))
                {
                    var previousValue = _detectedBuild;
                    _detectedBuild = value;
                    FixupDetectedBuild(previousValue, false);
                    OnNavigationPropertyChanged("DetectedBuild");
                }
            }
        }
        private Build _detectedBuild;
    
        /// <summary>
        /// Shares BuildId with Build. Example: with Build null, setting this to a build with id 9
        /// adds the incident to that build's ResolvedIncidents and sets BuildId to 9; setting it
        /// back to null removes the incident from that list and sets BuildId to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Build ResolvedBuild
        {
            get
            {
                return _resolvedBuild;
            }
            set
            {
                if (!ReferenceEquals(_resolvedBuild, value))
                {
                    var previousValue = _resolvedBuild;
                    _resolvedBuild = value;
                    FixupResolvedBuild(previousValue, false);
                    OnNavigationPropertyChanged("ResolvedBuild");
                }
            }
        }
        private Build _resolvedBuild;
        #endregion
    
        /// <summary>
        /// Called by every scalar setter after the field is stored. Unchanged or Modified becomes
        /// Modified, while Added and Deleted are left as they are; the state is written whether or
        /// not tracking is enabled.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }              
			// With no subscribers the backing event is null and nothing is raised.
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}            
        }
    
        /// <summary>
        /// Used by reference and collection setters: it only notifies listeners and never touches
        /// the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
		    }
        }
    
		/// <summary>
		/// Explicit interface implementation: callers can subscribe only through an
		/// INotifyPropertyChanged reference, and both raisers invoke the private backing event
		/// below.
		/// </summary>
		event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
		private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created on first use by the ChangeTracker getter; scalar setters read ChangeTracker
        /// whenever a value changes, so the first real change creates a tracker if none was
        /// assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// As a data member, the tracker is written and read with the entity. Whichever tracker is
        /// current, HandleObjectStateChanging is subscribed to it, so a move to Deleted on that
        /// tracker clears this incident's references.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The new tracker is subscribed at creation, so a lazily created tracker is
                // handled the same way as an assigned one.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
				// Unsubscribing from the old tracker stops it from clearing this incident's
				// references after it has been replaced. Assigning null leaves no handler until
				// the getter creates a new tracker.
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
    
		/// <summary>
		/// Only a move to Deleted does anything here: every reference is set to null and both
		/// collections are emptied, and their fixups remove this incident from the related
		/// entities' lists. Any other new state is ignored.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
		    if (e.NewState == ObjectState.Deleted)
		    {
                ClearNavigationProperties();
		    }
		}
 
		/// <summary>
		/// True only between the OnDeserializing and OnDeserialized callbacks. While it is set,
		/// every Fixup method returns at once and the key setters skip the reference check.
		/// </summary>
		protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// Runs before the data contract serializer fills in the members, so setters called during
        /// reading leave keys, inverse lists and original values as they are.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
            
        /// <summary>
        /// Runs after all members have been read: from here on fixups work again and tracking is
        /// switched on, so later edits are recorded. Values read from the stream are not replayed
        /// through the fixups.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    	
    	/// <summary>
    	/// Run when the tracker reports a move to Deleted. Each null assignment runs its fixup,
    	/// which removes this incident from the related entity's list and nulls the optional keys;
    	/// the non-nullable ProjectId, IncidentStatusId, IncidentTypeId and OpenerId keep their
    	/// values. The method is virtual.
    	/// </summary>
    	protected virtual void ClearNavigationProperties()
    	{
    	    // Clearing Build sets BuildId to null, and that key setter drops a ResolvedBuild whose
    	    // BuildId is not null, so ResolvedBuild may already be null when its own assignment
    	    // comes, which then does nothing.
    	    Build = null;
    	    Opener = null;
    	    Priority = null;
    	    Severity = null;
    	    Status = null;
    	    Type = null;
    	    Project = null;
    	    Resolutions.Clear();
    	    Owner = null;
    	    DetectedRelease = null;
    	    ResolvedRelease = null;
    	    VerifiedRelease = null;
    	    TestRunSteps.Clear();
    	    DetectedBuild = null;
    	    ResolvedBuild = null;
    	}

        #region Association Fixup
    
        /// <summary>
        /// Handler for Build. It writes the new build's BuildId into the shared key, or null when
        /// the build is cleared and skipKeys is false, then updates the tracker's original value
        /// for Build. No list on the build side is touched.
        /// </summary>
        private void FixupBuild(Build previousValue, bool skipKeys = false)
        {
            // Returns before any key or original value is touched, so data being deserialized is
            // kept as read.
            if (IsDeserializing)
            {
                return;
            }
            
            if (Build != null)
            {
                this.BuildId = Build.BuildId;
            }
            else if (!skipKeys)
            {
                // The only caller, the Build setter, passes false, so clearing Build here always
                // nulls the shared BuildId.
                this.BuildId = null;
            }
            // With tracking off, only the key is kept in step: no original value is recorded and
            // the related build is not started.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Detects an undone change. Example: with A stored as the original for Build and B
                // the previous value, assigning A again finds A stored and removes the entry;
                // assigning C instead passes B to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Build")
                    && ChangeTracker.OriginalValues["Build"] == Build)
                {
                    ChangeTracker.OriginalValues.Remove("Build");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Build", previousValue);
                }
                // A build that is not yet tracking is started here, so the object now referenced
                // is tracked along with this incident.
                if (Build != null && !Build.ChangeTracker.ChangeTrackingEnabled)
                {
                    Build.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Moves this incident from the previous user's OpenedIncidents to the new opener's and
        /// copies UserId into OpenerId. With no skipKeys parameter and no else branch, clearing
        /// Opener leaves OpenerId unchanged.
        /// </summary>
        private void FixupOpener(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // The Contains checks make removal and addition no-ops when the lists already agree,
            // so no duplicate entry is added and nothing absent is removed.
            if (previousValue != null && previousValue.OpenedIncidents.Contains(this))
            {
                previousValue.OpenedIncidents.Remove(this);
            }
            
            if (Opener != null)
            {
                if (!Opener.OpenedIncidents.Contains(this))
                {
                    Opener.OpenedIncidents.Add(this);
                }
                // The key is written after the list update; its setter then finds Opener matching
                // the new id and keeps the reference.
                OpenerId = Opener.UserId;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Opener")
                    && ChangeTracker.OriginalValues["Opener"] == Opener)
                {
                    ChangeTracker.OriginalValues.Remove("Opener");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Opener", previousValue);
                }
                if (Opener != null && !Opener.ChangeTracker.ChangeTrackingEnabled)
                {
                    Opener.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupOpener against Priority.Incidents, plus an else branch that nulls
        /// PriorityId when the reference is cleared and skipKeys is false.
        /// </summary>
        private void FixupPriority(IncidentPriority previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Incidents.Contains(this))
            {
                previousValue.Incidents.Remove(this);
            }
            
            if (Priority != null)
            {
                if (!Priority.Incidents.Contains(this))
                {
                    Priority.Incidents.Add(this);
                }
                PriorityId = Priority.PriorityId;
            }
            else if (!skipKeys)
            {
                this.PriorityId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Priority")
                    && ChangeTracker.OriginalValues["Priority"] == Priority)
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
        /// Example: replacing severity S1 (id 2) with S2 (id 4) removes the incident from
        /// S1.Incidents, adds it to S2.Incidents and sets SeverityId to 4; with tracking on, S1 is
        /// recorded as the original, unless the stored original is S2, in which case that entry is
        /// removed.
        /// </summary>
        private void FixupSeverity(IncidentSeverity previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Incidents.Contains(this))
            {
                previousValue.Incidents.Remove(this);
            }
            
            if (Severity != null)
            {
                if (!Severity.Incidents.Contains(this))
                {
                    Severity.Incidents.Add(this);
                }
                SeverityId = Severity.SeverityId;
            }
            else if (!skipKeys)
            {
                this.SeverityId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Severity")
                    && ChangeTracker.OriginalValues["Severity"] == Severity)
                {
                    ChangeTracker.OriginalValues.Remove("Severity");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Severity", previousValue);
                }
                if (Severity != null && !Severity.ChangeTracker.ChangeTrackingEnabled)
                {
                    Severity.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Takes no skipKeys parameter: clearing Status detaches the incident from the old status's
        /// Incidents but never writes IncidentStatusId.
        /// </summary>
        private void FixupStatus(IncidentStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Incidents.Contains(this))
            {
                previousValue.Incidents.Remove(this);
            }
            
            if (Status != null)
            {
                if (!Status.Incidents.Contains(this))
                {
                    Status.Incidents.Add(this);
                }
                IncidentStatusId = Status.IncidentStatusId;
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
        /// Mirrors FixupStatus for IncidentType.Incidents and IncidentTypeId.
        /// </summary>
        private void FixupType(IncidentType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Incidents.Contains(this))
            {
                previousValue.Incidents.Remove(this);
            }
            
            if (Type != null)
            {
                if (!Type.Incidents.Contains(this))
                {
                    Type.Incidents.Add(this);
                }
                IncidentTypeId = Type.IncidentTypeId;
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
    
        /// <summary>
        /// Mirrors FixupStatus for Project: the old project's Incidents loses this incident before
        /// the new project's list gains it.
        /// </summary>
        private void FixupProject(Project previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.Incidents.Contains(this))
            {
                previousValue.Incidents.Remove(this);
            }
            
            if (Project != null)
            {
                if (!Project.Incidents.Contains(this))
                {
                    Project.Incidents.Add(this);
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
        /// Like FixupOpener but over OwnedIncidents, with an else branch that nulls the optional
        /// OwnerId.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.OwnedIncidents.Contains(this))
            {
                previousValue.OwnedIncidents.Remove(this);
            }
            
            if (Owner != null)
            {
                if (!Owner.OwnedIncidents.Contains(this))
                {
                    Owner.OwnedIncidents.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                this.OwnerId = null;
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
        /// Keeps the release's DetectedIncidents and DetectedReleaseId in step, nulling the key
        /// when the reference is cleared.
        /// </summary>
        private void FixupDetectedRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.DetectedIncidents.Contains(this))
            {
                previousValue.DetectedIncidents.Remove(this);
            }
            
            if (DetectedRelease != null)
            {
                if (!DetectedRelease.DetectedIncidents.Contains(this))
                {
                    DetectedRelease.DetectedIncidents.Add(this);
                }
                DetectedReleaseId = DetectedRelease.ReleaseId;
            }
            else if (!skipKeys)
            {
                this.DetectedReleaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DetectedRelease")
                    && ChangeTracker.OriginalValues["DetectedRelease"] == DetectedRelease)
                {
                    ChangeTracker.OriginalValues.Remove("DetectedRelease");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DetectedRelease", previousValue);
                }
                if (DetectedRelease != null && !DetectedRelease.ChangeTracker.ChangeTrackingEnabled)
                {
                    DetectedRelease.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps the release's ResolvedIncidents and ResolvedReleaseId in step, nulling the key
        /// when the reference is cleared.
        /// </summary>
        private void FixupResolvedRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.ResolvedIncidents.Contains(this))
            {
                previousValue.ResolvedIncidents.Remove(this);
            }
            
            if (ResolvedRelease != null)
            {
                if (!ResolvedRelease.ResolvedIncidents.Contains(this))
                {
                    ResolvedRelease.ResolvedIncidents.Add(this);
                }
                ResolvedReleaseId = ResolvedRelease.ReleaseId;
            }
            else if (!skipKeys)
            {
                this.ResolvedReleaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ResolvedRelease")
                    && ChangeTracker.OriginalValues["ResolvedRelease"] == ResolvedRelease)
                {
                    ChangeTracker.OriginalValues.Remove("ResolvedRelease");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ResolvedRelease", previousValue);
                }
                if (ResolvedRelease != null && !ResolvedRelease.ChangeTracker.ChangeTrackingEnabled)
                {
                    ResolvedRelease.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Keeps the release's VerifiedIncidents and VerifiedReleaseId in step, nulling the key
        /// when the reference is cleared.
        /// </summary>
        private void FixupVerifiedRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.VerifiedIncidents.Contains(this))
            {
                previousValue.VerifiedIncidents.Remove(this);
            }
            
            if (VerifiedRelease != null)
            {
                if (!VerifiedRelease.VerifiedIncidents.Contains(this))
                {
                    VerifiedRelease.VerifiedIncidents.Add(this);
                }
                VerifiedReleaseId = VerifiedRelease.ReleaseId;
            }
            else if (!skipKeys)
            {
                this.VerifiedReleaseId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("VerifiedRelease")
                    && ChangeTracker.OriginalValues["VerifiedRelease"] == VerifiedRelease)
                {
                    ChangeTracker.OriginalValues.Remove("VerifiedRelease");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("VerifiedRelease", previousValue);
                }
                if (VerifiedRelease != null && !VerifiedRelease.ChangeTracker.ChangeTrackingEnabled)
                {
                    VerifiedRelease.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Unlike FixupBuild, this handler maintains a list on the build, DetectedIncidents, and
        /// writes DetectedBuildId rather than the shared BuildId.
        /// </summary>
        private void FixupDetectedBuild(Build previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.DetectedIncidents.Contains(this))
            {
                previousValue.DetectedIncidents.Remove(this);
            }
            
            if (DetectedBuild != null)
            {
                if (!DetectedBuild.DetectedIncidents.Contains(this))
                {
                    DetectedBuild.DetectedIncidents.Add(this);
                }
                DetectedBuildId = DetectedBuild.BuildId;
            }
            else if (!skipKeys)
            {
                this.DetectedBuildId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DetectedBuild")
                    && ChangeTracker.OriginalValues["DetectedBuild"] == DetectedBuild)
                {
                    ChangeTracker.OriginalValues.Remove("DetectedBuild");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DetectedBuild", previousValue);
                }
                if (DetectedBuild != null && !DetectedBuild.ChangeTracker.ChangeTrackingEnabled)
                {
                    DetectedBuild.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Maintains ResolvedBuild.ResolvedIncidents and writes the shared BuildId, which Build
        /// also writes through FixupBuild.
        /// </summary>
        private void FixupResolvedBuild(Build previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.ResolvedIncidents.Contains(this))
            {
                previousValue.ResolvedIncidents.Remove(this);
            }
            
            if (ResolvedBuild != null)
            {
                if (!ResolvedBuild.ResolvedIncidents.Contains(this))
                {
                    ResolvedBuild.ResolvedIncidents.Add(this);
                }
                BuildId = ResolvedBuild.BuildId;
            }
            else if (!skipKeys)
            {
                this.BuildId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ResolvedBuild")
                    && ChangeTracker.OriginalValues["ResolvedBuild"] == ResolvedBuild)
                {
                    ChangeTracker.OriginalValues.Remove("ResolvedBuild");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ResolvedBuild", previousValue);
                }
                if (ResolvedBuild != null && !ResolvedBuild.ChangeTracker.ChangeTrackingEnabled)
                {
                    ResolvedBuild.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// CollectionChanged handler for Resolutions. New items get this incident as their parent
        /// and, with tracking on, are started and recorded as additions; removed items are recorded
        /// as removals.
        /// </summary>
        private void FixupResolutions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (IncidentResolution item in e.NewItems)
                {
                    item.Incident = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded under the name Resolutions, the same name used for removals
                        // below, and only after the item has started tracking.
                        ChangeTracker.RecordAdditionToCollectionProperties("Resolutions", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (IncidentResolution item in e.OldItems)
                {
                    // A removed resolution is cleared only while it still points at this incident,
                    // so one already assigned to another incident keeps that parent.
                    if (ReferenceEquals(item.Incident, this))
                    {
                        item.Incident = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Resolutions", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Many-to-many counterpart of FixupResolutions: instead of setting a parent reference, it
        /// adds or removes this incident in each step's Incidents list, with Contains guarding
        /// against duplicates and against removing an entry that is not there.
        /// </summary>
        private void FixupTestRunSteps(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (TestRunStep item in e.NewItems)
                {
                    if (!item.Incidents.Contains(this))
                    {
                        item.Incidents.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TestRunSteps", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (TestRunStep item in e.OldItems)
                {
                    if (item.Incidents.Contains(this))
                    {
                        item.Incidents.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TestRunSteps", item);
                    }
                }
            }
        }
        #endregion

        #region "Artifact"
        /// <summary>
        /// Overrides of Artifact members, all taken from this class: the prefix, the Incident enum
        /// value, and the key.
        /// </summary>
        public override string ArtifactPrefix { get { return ARTIFACT_PREFIX; } }
        public override Artifact.ArtifactTypeEnum ArtifactType { get { return Artifact.ArtifactTypeEnum.Incident; } }

        /// <summary>
        /// Built as prefix, colon and key: IncidentId 1024 gives IN:1024, and an id of 0 gives
        /// IN:0.
        /// </summary>
        public override string ArtifactToken { get { return this.ArtifactPrefix + ":" + IncidentId.ToString(); } }
        /// <summary>
        /// Returns IncidentId itself, so it follows whatever key is currently set.
        /// </summary>
        public override int ArtifactId { get { return this.IncidentId; } }

        #endregion
    }
}
