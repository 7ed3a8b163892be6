/*
 * Holds one risk as a serializable entity that tracks its own changes and keeps both ends of each
 * relationship in step. Scalar setters record the old value and call OnPropertyChanged, which
 * marks the tracker Modified unless it is Added or Deleted. Key setters also drop a loaded related
 * object whose key no longer matches. Navigation setters pass the old object to a Fixup method
 * that moves this risk between the related objects' collections, copies the key and records the
 * original reference. IsDeserializing, true between the serializer's OnDeserializing and
 * OnDeserialized callbacks, suspends that work, and tracking is turned on once deserialization
 * ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write shared objects once and refer
    /// back to them. The graph needs this because it is cyclic: a risk points at its Project, and
    /// the Project's Risks collection points back at the risk. The KnownType list names the related
    /// entity types the serializer must accept while reading this graph. The class also derives
    /// from Artifact; the overrides at the end describe it as a Risk artifact keyed by RiskId.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Component))]
    [KnownType(typeof(Project))]
    [KnownType(typeof(ProjectGoal))]
    [KnownType(typeof(ProjectGroup))]
    [KnownType(typeof(Release))]
    [KnownType(typeof(RiskImpact))]
    [KnownType(typeof(RiskProbability))]
    [KnownType(typeof(RiskStatus))]
    [KnownType(typeof(RiskDiscussion))]
    [KnownType(typeof(RiskMitigation))]
    [KnownType(typeof(RiskType))]
    [KnownType(typeof(User))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(RiskDetectability))]
    public class Risk : Artifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Primary key. Its setter is the only one here that does not call RecordOriginalValue. It
        /// is also the only one that can throw.
        /// </summary>
        [DataMember]
        public int RiskId
        {
            get
            {
                return _riskId;
            }
            set
            {
                if (_riskId != value)
                {
                    // A key may change only while tracking is off or the object is still Added.
                    // Once OnDeserializedMethod has turned tracking on, a deserialized Unchanged
                    // or Modified risk rejects any new RiskId. Writing the value it already holds
                    // passes the outer check and does nothing.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'RiskId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _riskId = value;
                    // This runs OnPropertyChanged. On an Added object that call leaves the state
                    // as Added.
                    OnPropertyChanged("RiskId");
                }
            }
        }
        private int _riskId;
    
        /// <summary>
        /// Optional key for Impact. The != on Nullable&lt;int&gt; is lifted: null equals null, and
        /// null differs from any number. So null to null does nothing, while null to 3 records and
        /// notifies.
        /// </summary>
        [DataMember]
        public Nullable<int> RiskImpactId
        {
            get
            {
                return _riskImpactId;
            }
            set
            {
                if (_riskImpactId != value)
                {
                    // The old key is handed to the tracker before anything changes, so it is
                    // captured even when clearing Impact below changes the key again.
                    ChangeTracker.RecordOriginalValue("RiskImpactId", _riskImpactId);
                    // Trace with Impact loaded at id 3 and value 5. Impact is set to null, so
                    // FixupImpact removes this risk from the old impact's Risks. Because the key
                    // is nullable, FixupImpact also sets RiskImpactId to null through this same
                    // setter. Control then returns here, and the line below writes 5 over that
                    // null. The check is skipped during deserialization, because keys and
                    // references arrive in an order the serializer chooses.
                    if (!IsDeserializing && Impact != null && Impact.RiskImpactId != value)
                    {
                        Impact = null;
                    }
                    _riskImpactId = value;
                    OnPropertyChanged("RiskImpactId");
                }
            }
        }
        private Nullable<int> _riskImpactId;
    
        /// <summary>
        /// Non-nullable key for Status. FixupStatus has no branch that resets this key, so clearing
        /// Status here leaves the key untouched until the assignment below.
        /// </summary>
        [DataMember]
        public int RiskStatusId
        {
            get
            {
                return _riskStatusId;
            }
            set
            {
                if (_riskStatusId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskStatusId", _riskStatusId);
                    if (!IsDeserializing && Status != null && Status.RiskStatusId != value)
                    {
                        Status = null;
                    }
                    _riskStatusId = value;
                    OnPropertyChanged("RiskStatusId");
                }
            }
        }
        private int _riskStatusId;
    
        /// <summary>
        /// Optional key for Probability. It follows the same pattern as RiskImpactId: a mismatching
        /// loaded Probability is cleared, which briefly nulls this key before the new value is
        /// stored.
        /// </summary>
        [DataMember]
        public Nullable<int> RiskProbabilityId
        {
            get
            {
                return _riskProbabilityId;
            }
            set
            {
                if (_riskProbabilityId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskProbabilityId", _riskProbabilityId);
                    if (!IsDeserializing && Probability != null && Probability.RiskProbabilityId != value)
                    {
                        Probability = null;
                    }
                    _riskProbabilityId = value;
                    OnPropertyChanged("RiskProbabilityId");
                }
            }
        }
        private Nullable<int> _riskProbabilityId;
    
        /// <summary>
        /// Required key for the Type reference. Clearing a mismatching Type does not reset this
        /// key, because FixupType only copies a key when a Type is present.
        /// </summary>
        [DataMember]
        public int RiskTypeId
        {
            get
            {
                return _riskTypeId;
            }
            set
            {
                if (_riskTypeId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskTypeId", _riskTypeId);
                    if (!IsDeserializing && Type != null && Type.RiskTypeId != value)
                    {
                        Type = null;
                    }
                    _riskTypeId = value;
                    OnPropertyChanged("RiskTypeId");
                }
            }
        }
        private int _riskTypeId;
    
        /// <summary>
        /// Required key for Project. Setting the key alone leaves Project null until a Project
        /// object is assigned. Assigning one overwrites the key with its ProjectId.
        /// </summary>
        [DataMember]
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
                    if (!IsDeserializing && Project != null && Project.ProjectId != value)
                    {
                        Project = null;
                    }
                    _projectId = value;
                    OnPropertyChanged("ProjectId");
                }
            }
        }
        private int _projectId;
    
        /// <summary>
        /// Required key for Creator, compared against Creator.UserId. Creator and Owner are both
        /// User references, so each key checks only its own navigation property.
        /// </summary>
        [DataMember]
        public int CreatorId
        {
            get
            {
                return _creatorId;
            }
            set
            {
                if (_creatorId != value)
                {
                    ChangeTracker.RecordOriginalValue("CreatorId", _creatorId);
                    if (!IsDeserializing && Creator != null && Creator.UserId != value)
                    {
                        Creator = null;
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;
    
        /// <summary>
        /// Optional key for Owner, compared against Owner.UserId. Clearing a mismatching Owner goes
        /// through FixupOwner, which nulls this key before the new value is written.
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerId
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
                    if (!IsDeserializing && Owner != null && Owner.UserId != value)
                    {
                        Owner = null;
                    }
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private Nullable<int> _ownerId;
    
        /// <summary>
        /// Optional key for ProjectGroup. It uses the same clear-then-assign sequence as the other
        /// nullable keys.
        /// </summary>
        [DataMember]
        public Nullable<int> ProjectGroupId
        {
            get
            {
                return _projectGroupId;
            }
            set
            {
                if (_projectGroupId != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupId", _projectGroupId);
                    if (!IsDeserializing && ProjectGroup != null && ProjectGroup.ProjectGroupId != value)
                    {
                        ProjectGroup = null;
                    }
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
        private Nullable<int> _projectGroupId;
    
        /// <summary>
        /// Optional key for Release. A loaded Release with another ReleaseId is dropped, and the
        /// key ends with the value passed in.
        /// </summary>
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
                    if (!IsDeserializing && Release != null && Release.ReleaseId != value)
                    {
                        Release = null;
                    }
                    _releaseId = value;
                    OnPropertyChanged("ReleaseId");
                }
            }
        }
        private Nullable<int> _releaseId;
    
        /// <summary>
        /// Optional key for Component. The key may be set without loading a Component; the
        /// reference then stays null until one is assigned.
        /// </summary>
        [DataMember]
        public Nullable<int> ComponentId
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
                    if (!IsDeserializing && Component != null && Component.ComponentId != value)
                    {
                        Component = null;
                    }
                    _componentId = value;
                    OnPropertyChanged("ComponentId");
                }
            }
        }
        private Nullable<int> _componentId;
    
        /// <summary>
        /// A plain scalar with no related object. The setter records the old value, stores the new
        /// one and calls OnPropertyChanged.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // neither records anything nor changes state.
                if (_name != value)
                {
                    ChangeTracker.RecordOriginalValue("Name", _name);
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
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
        private string _description;
    
        /// <summary>
        /// Only a stored flag. Setting it to true goes through OnPropertyChanged like any other
        /// scalar, which marks a tracked object Modified, not Deleted.
        /// </summary>
        [DataMember]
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
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public System.DateTime CreationDate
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
        private System.DateTime _creationDate;
    
        /// <summary>
        /// Same setter pattern as CreationDate. Nothing in this class assigns it on its own when
        /// other properties change.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdateDate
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
        private System.DateTime _lastUpdateDate;
    
        /// <summary>
        /// Recorded and notified like the other scalars. This class adds no comparison or refresh
        /// logic for it.
        /// </summary>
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
                    ChangeTracker.RecordOriginalValue("ConcurrencyDate", _concurrencyDate);
                    _concurrencyDate = value;
                    OnPropertyChanged("ConcurrencyDate");
                }
            }
        }
        private System.DateTime _concurrencyDate;
    
        /// <summary>
        /// A nullable date. Lifted comparison treats null to null as no change, so clearing an
        /// already empty date does not mark the object Modified.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ReviewDate
        {
            get
            {
                return _reviewDate;
            }
            set
            {
                if (_reviewDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ReviewDate", _reviewDate);
                    _reviewDate = value;
                    OnPropertyChanged("ReviewDate");
                }
            }
        }
        private Nullable<System.DateTime> _reviewDate;
    
        /// <summary>
        /// Key for ProjectGoal. The check reads ProjectGoal.GoalId, and the key name matches that
        /// property rather than the navigation's name.
        /// </summary>
        [DataMember]
        public Nullable<int> GoalId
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
                    if (!IsDeserializing && ProjectGoal != null && ProjectGoal.GoalId != value)
                    {
                        ProjectGoal = null;
                    }
                    _goalId = value;
                    OnPropertyChanged("GoalId");
                }
            }
        }
        private Nullable<int> _goalId;
    
        /// <summary>
        /// Nullable date with the plain scalar pattern. It is independent of Status; nothing here
        /// links the two.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> ClosedDate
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
        private Nullable<System.DateTime> _closedDate;
    
        /// <summary>
        /// A flag with the plain scalar pattern. It does not inspect any collection to derive its
        /// value.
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
        private bool _isAttachments;
    
        /// <summary>
        /// Optional key for Detectability. A loaded Detectability with another id is cleared, then
        /// this key takes the new value.
        /// </summary>
        [DataMember]
        public Nullable<int> RiskDetectabilityId
        {
            get
            {
                return _riskDetectabilityId;
            }
            set
            {
                if (_riskDetectabilityId != value)
                {
                    ChangeTracker.RecordOriginalValue("RiskDetectabilityId", _riskDetectabilityId);
                    if (!IsDeserializing && Detectability != null && Detectability.RiskDetectabilityId != value)
                    {
                        Detectability = null;
                    }
                    _riskDetectabilityId = value;
                    OnPropertyChanged("RiskDetectabilityId");
                }
            }
        }
        private Nullable<int> _riskDetectabilityId;
    
        /// <summary>
        /// Nullable integer stored as given. The setter applies no range or ordering rule.
        /// </summary>
        [DataMember]
        public Nullable<int> RANK
        {
            get
            {
                return _rANK;
            }
            set
            {
                if (_rANK != value)
                {
                    ChangeTracker.RecordOriginalValue("RANK", _rANK);
                    _rANK = value;
                    OnPropertyChanged("RANK");
                }
            }
        }
        private Nullable<int> _rANK;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reference navigations use ReferenceEquals, so only a different instance triggers fixup.
        /// Assigning another object that holds the same data still counts as a change.
        /// </summary>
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
                    // The old object must be kept because the field is overwritten before fixup
                    // runs. FixupComponent needs the old one to remove this risk from its Risks
                    // and to record it as the original value.
                    var previousValue = _component;
                    _component = value;
                    FixupComponent(previousValue);
                    // This raises PropertyChanged without touching the tracker state. The state
                    // changes only through the key setter that FixupComponent calls.
                    OnNavigationPropertyChanged("Component");
                }
            }
        }
        private Component _component;
    
        /// <summary>
        /// Same pattern. FixupProject has no skipKeys branch, so setting Project to null keeps
        /// ProjectId as it was.
        /// </summary>
        [DataMember]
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
        /// Assigning a ProjectGoal copies its GoalId into GoalId, and clearing it nulls GoalId
        /// through FixupProjectGoal.
        /// </summary>
        [DataMember]
        public ProjectGoal ProjectGoal
        {
            get
            {
                return _projectGoal;
            }
            set
            {
                if (!ReferenceEquals(_projectGoal, value))
                {
                    var previousValue = _projectGoal;
                    _projectGoal = value;
                    FixupProjectGoal(previousValue);
                    OnNavigationPropertyChanged("ProjectGoal");
                }
            }
        }
        private ProjectGoal _projectGoal;

        /// <summary>
        /// The parent side of this relation is the ProjectGroup collection named Risk, which
        /// FixupProjectGroup reads and updates.
        /// </summary>
        [DataMember]
        public ProjectGroup ProjectGroup
        {
            get
            {
                return _projectGroup;
            }
            set
            {
                if (!ReferenceEquals(_projectGroup, value))
                {
                    var previousValue = _projectGroup;
                    _projectGroup = value;
                    FixupProjectGroup(previousValue);
                    OnNavigationPropertyChanged("ProjectGroup");
                }
            }
        }
        private ProjectGroup _projectGroup;
    
        /// <summary>
        /// Same reference pattern; FixupRelease keeps Release.Risks and ReleaseId in line with this
        /// reference.
        /// </summary>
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
                    FixupRelease(previousValue);
                    OnNavigationPropertyChanged("Release");
                }
            }
        }
        private Release _release;
    
        /// <summary>
        /// Assigning an impact adds this risk to Impact.Risks and sets RiskImpactId to the impact's
        /// id.
        /// </summary>
        [DataMember]
        public RiskImpact Impact
        {
            get
            {
                return _impact;
            }
            set
            {
                if (!ReferenceEquals(_impact, value))
                {
                    var previousValue = _impact;
                    _impact = value;
                    FixupImpact(previousValue);
                    OnNavigationPropertyChanged("Impact");
                }
            }
        }
        private RiskImpact _impact;
    
        /// <summary>
        /// Assigning a probability adds this risk to its Risks and copies RiskProbabilityId.
        /// Clearing it nulls that key.
        /// </summary>
        [DataMember]
        public RiskProbability Probability
        {
            get
            {
                return _probability;
            }
            set
            {
                if (!ReferenceEquals(_probability, value))
                {
                    var previousValue = _probability;
                    _probability = value;
                    FixupProbability(previousValue);
                    OnNavigationPropertyChanged("Probability");
                }
            }
        }
        private RiskProbability _probability;
    
        /// <summary>
        /// Required relation; FixupStatus copies the key when set but leaves RiskStatusId alone
        /// when Status becomes null.
        /// </summary>
        [DataMember]
        public RiskStatus Status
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
        private RiskStatus _status;
    
        /// <summary>
        /// Child collection of discussions, created when first read so callers never get null from
        /// the getter. Its CollectionChanged event is wired to FixupDiscussions, which keeps each
        /// item's Risk pointing here.
        /// </summary>
        [DataMember]
        public TrackableCollection<RiskDiscussion> Discussions
        {
            get
            {
                if (_discussions == null)
                {
                    // The handler is attached right after creation, so items added through this
                    // instance are fixed up.
                    _discussions = new TrackableCollection<RiskDiscussion>();
                    _discussions.CollectionChanged += FixupDiscussions;
                }
                return _discussions;
            }
            set
            {
                if (!ReferenceEquals(_discussions, value))
                {
                    // Replacing the whole collection is refused while tracking is on; changes must
                    // go through Add and Remove so they reach FixupDiscussions and get recorded.
                    // Assigning the same instance passes the outer check and does nothing.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The handler is detached from the outgoing collection so its later changes no
                    // longer rewrite items of this risk.
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged -= FixupDiscussions;
                    }
                    _discussions = value;
                    // A null value is accepted; the next read of the getter then creates a fresh
                    // empty collection.
                    if (_discussions != null)
                    {
                        _discussions.CollectionChanged += FixupDiscussions;
                    }
                    OnNavigationPropertyChanged("Discussions");
                }
            }
        }
        private TrackableCollection<RiskDiscussion> _discussions;

        /// <summary>
        /// Child collection of mitigations, with the same lazy creation, handler wiring and
        /// set-time rule as Discussions.
        /// </summary>
        [DataMember]
        public TrackableCollection<RiskMitigation> Mitigations
        {
            get
            {
                if (_mitigations == null)
                {
                    _mitigations = new TrackableCollection<RiskMitigation>();
                    _mitigations.CollectionChanged += FixupMitigations;
                }
                return _mitigations;
            }
            set
            {
                if (!ReferenceEquals(_mitigations, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_mitigations != null)
                    {
                        _mitigations.CollectionChanged -= FixupMitigations;
                    }
                    _mitigations = value;
                    if (_mitigations != null)
                    {
                        _mitigations.CollectionChanged += FixupMitigations;
                    }
                    OnNavigationPropertyChanged("Mitigations");
                }
            }
        }
        private TrackableCollection<RiskMitigation> _mitigations;
    
        /// <summary>
        /// Required relation; FixupType copies RiskTypeId from the new type and leaves it unchanged
        /// when Type is cleared.
        /// </summary>
        [DataMember]
        public RiskType Type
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
        private RiskType _type;
    
        /// <summary>
        /// One of two User references. FixupCreator uses the user's CreatedRisks collection, so the
        /// same user can be creator and owner without the two links mixing.
        /// </summary>
        [DataMember]
        public User Creator
        {
            get
            {
                return _creator;
            }
            set
            {
                if (!ReferenceEquals(_creator, value))
                {
                    var previousValue = _creator;
                    _creator = value;
                    FixupCreator(previousValue);
                    OnNavigationPropertyChanged("Creator");
                }
            }
        }
        private User _creator;
    
        /// <summary>
        /// The second User reference. Its fixup works on OwnedRisks and clears OwnerId when Owner
        /// becomes null.
        /// </summary>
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
                    FixupOwner(previousValue);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }
        private User _owner;
    
        /// <summary>
        /// Child collection of tasks; same lazy creation and replacement rules as Discussions and
        /// Mitigations.
        /// </summary>
        [DataMember]
        public TrackableCollection<Task> Tasks
        {
            get
            {
                if (_tasks == null)
                {
                    _tasks = new TrackableCollection<Task>();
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
        private TrackableCollection<Task> _tasks;
    
        /// <summary>
        /// Assigning a detectability adds this risk to its Risks and copies RiskDetectabilityId;
        /// clearing it nulls that key.
        /// </summary>
        [DataMember]
        public RiskDetectability Detectability
        {
            get
            {
                return _detectability;
            }
            set
            {
                if (!ReferenceEquals(_detectability, value))
                {
                    var previousValue = _detectability;
                    _detectability = value;
                    FixupDetectability(previousValue);
                    OnNavigationPropertyChanged("Detectability");
                }
            }
        }
        private RiskDetectability _detectability;

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// Called by every scalar setter. Added and Deleted objects keep their state, so editing a
        /// new object does not turn it into an update, and editing a deleted one does not revive
        /// it.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any other state, including Unchanged, becomes Modified on the first scalar change
            // and stays so after later ones.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Used for navigation and collection changes. It only notifies listeners; the state moves
        /// through the key setters the fixups call, not here.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so handlers attach through an INotifyPropertyChanged reference.
        /// Both accessors forward to the private event below.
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
        /// Backing event for the explicit interface event; OnPropertyChanged and
        /// OnNavigationPropertyChanged raise it when anyone listens.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created on demand by the ChangeTracker getter, or replaced through its setter, which
        /// also moves the state-changing subscription.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Every setter in the class reads this property, so reading it creates a tracker if none
        /// exists, with HandleObjectStateChanging already subscribed. It is a data member, so a
        /// tracker can also arrive through the setter during deserialization.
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
            set
            {
                // The outgoing tracker is unsubscribed first, so a replaced tracker no longer
                // clears this risk's navigations when it changes state.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // A null value is stored as is; the next read of the getter then makes a fresh
                // tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When the tracker is about to move to Deleted, every relation is cut. The fixups that run
        /// then remove this risk from its parents' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Only the two serialization callbacks below write this flag. While it is true, key
        /// setters skip clearing references and every Fixup method returns at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        /// <summary>
        /// Runs before the serializer fills any member. From here on, fields can arrive in any
        /// order without fixups pulling in half-built objects.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are read. Tracking is enabled here, so from then on RiskId is
        /// locked unless the state is Added, and collections can no longer be replaced.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Reading ChangeTracker creates a tracker first if none was deserialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Each reference set to null runs its fixup. That removes this risk from the related
        /// object's collection and, for nullable keys, nulls the key. Required keys such as
        /// ProjectId keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Component = null;
            Project = null;
            ProjectGoal = null;
            ProjectGroup = null;
            Release = null;
            Impact = null;
            Probability = null;
            Status = null;
            // The collections are emptied rather than replaced, because their setters throw while
            // tracking is on. What the fixups then do depends on the notification Clear raises.
            Discussions.Clear();
            Mitigations.Clear();
            Type = null;
            Creator = null;
            Owner = null;
            Tasks.Clear();
            Detectability = null;
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Moves this risk from the old component's Risks to the new one's and copies the key. When
        /// change tracking is on, it also updates the original-value record. With skipKeys true, a
        /// null Component leaves ComponentId as it is.
        /// </summary>
        private void FixupComponent(Component previousValue, bool skipKeys = false)
        {
            // While reading, the serializer fills both ends of each relation itself, so doing it
            // here would add duplicates.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the two sides from calling each other forever. When the
            // other side's own fixup adds or removes this risk, the item is already where it
            // belongs.
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            // The field has already been replaced, so this reads the new value, not previousValue.
            if (Component != null)
            {
                if (!Component.Risks.Contains(this))
                {
                    Component.Risks.Add(this);
                }
                // Goes through the ComponentId setter. The loaded Component now matches the key,
                // so that setter does not clear the reference again.
                ComponentId = Component.ComponentId;
            }
            else if (!skipKeys)
            {
                // This sets ComponentId to null through its setter, which records the old key and
                // marks the object Modified.
                ComponentId = null;
            }
    
            // With tracking off, no original references are kept, but the key and collection
            // updates above still happen.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The entry stored under the navigation's name is compared with the object now
                // assigned. A match means the change was undone, so the entry is removed. For
                // example, if setting B then A again left A stored, the return to A drops it.
                if (ChangeTracker.OriginalValues.ContainsKey("Component")
                    && ChangeTracker.OriginalValues["Component"] == Component)
                {
                    ChangeTracker.OriginalValues.Remove("Component");
                }
                else
                {
                    // Otherwise the object being replaced is handed to the tracker as the
                    // original.
                    ChangeTracker.RecordOriginalValue("Component", previousValue);
                }
                // A new related object that is not tracked yet is started, so tracking spreads
                // through the graph as objects are connected.
                if (Component != null && !Component.ChangeTracker.ChangeTrackingEnabled)
                {
                    Component.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Like FixupComponent, but Project is required. It takes no skipKeys flag and has no
        /// branch for a null Project, so ProjectId keeps its value when the reference is cleared.
        /// </summary>
        private void FixupProject(Project previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Project != null)
            {
                if (!Project.Risks.Contains(this))
                {
                    Project.Risks.Add(this);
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
        /// Keeps ProjectGoal.Risks and GoalId consistent with the ProjectGoal reference, and nulls
        /// GoalId when the goal is cleared unless skipKeys is true.
        /// </summary>
        private void FixupProjectGoal(ProjectGoal previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (ProjectGoal != null)
            {
                if (!ProjectGoal.Risks.Contains(this))
                {
                    ProjectGoal.Risks.Add(this);
                }
                GoalId = ProjectGoal.GoalId;
            }
            else if (!skipKeys)
            {
                GoalId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGoal")
                    && ChangeTracker.OriginalValues["ProjectGoal"] == ProjectGoal)
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGoal");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGoal", previousValue);
                }
                if (ProjectGoal != null && !ProjectGoal.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGoal.StartTracking();
                }
            }
        }

        /// <summary>
        /// Works on the ProjectGroup collection named Risk instead of Risks. Otherwise it follows
        /// the nullable-key pattern, including nulling ProjectGroupId when the group is cleared.
        /// </summary>
        private void FixupProjectGroup(ProjectGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Risk.Contains(this))
            {
                previousValue.Risk.Remove(this);
            }

            if (ProjectGroup != null)
            {
                if (!ProjectGroup.Risk.Contains(this))
                {
                    ProjectGroup.Risk.Add(this);
                }
                ProjectGroupId = ProjectGroup.ProjectGroupId;
            }
            else if(!skipKeys)
            {
                ProjectGroupId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGroup")
                    && ChangeTracker.OriginalValues["ProjectGroup"] == ProjectGroup)
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroup", previousValue);
                }
                if (ProjectGroup != null && !ProjectGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Moves this risk between releases' Risks collections, copies ReleaseId, and records or
        /// drops the original Release reference.
        /// </summary>
        private void FixupRelease(Release previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Release != null)
            {
                if (!Release.Risks.Contains(this))
                {
                    Release.Risks.Add(this);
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
        /// Fixup for Impact. RiskImpactId follows the reference, and a cleared impact nulls the key
        /// unless skipKeys is true.
        /// </summary>
        private void FixupImpact(RiskImpact previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Impact != null)
            {
                if (!Impact.Risks.Contains(this))
                {
                    Impact.Risks.Add(this);
                }
                RiskImpactId = Impact.RiskImpactId;
            }
            else if (!skipKeys)
            {
                RiskImpactId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Impact")
                    && ChangeTracker.OriginalValues["Impact"] == Impact)
                {
                    ChangeTracker.OriginalValues.Remove("Impact");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Impact", previousValue);
                }
                if (Impact != null && !Impact.ChangeTracker.ChangeTrackingEnabled)
                {
                    Impact.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Fixup for Probability with the same nullable-key behaviour as FixupImpact.
        /// </summary>
        private void FixupProbability(RiskProbability previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Probability != null)
            {
                if (!Probability.Risks.Contains(this))
                {
                    Probability.Risks.Add(this);
                }
                RiskProbabilityId = Probability.RiskProbabilityId;
            }
            else if (!skipKeys)
            {
                RiskProbabilityId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Probability")
                    && ChangeTracker.OriginalValues["Probability"] == Probability)
                {
                    ChangeTracker.OriginalValues.Remove("Probability");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Probability", previousValue);
                }
                if (Probability != null && !Probability.ChangeTracker.ChangeTrackingEnabled)
                {
                    Probability.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Required relation: there is no null-key branch, so clearing Status keeps RiskStatusId
        /// while still removing this risk from the old status's Risks.
        /// </summary>
        private void FixupStatus(RiskStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Status != null)
            {
                if (!Status.Risks.Contains(this))
                {
                    Status.Risks.Add(this);
                }
                RiskStatusId = Status.RiskStatusId;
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
        /// Required relation like Status. Clearing Type only detaches the object and records the
        /// original; RiskTypeId is left unchanged.
        /// </summary>
        private void FixupType(RiskType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.Risks.Contains(this))
                {
                    Type.Risks.Add(this);
                }
                RiskTypeId = Type.RiskTypeId;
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
        /// Uses the user's CreatedRisks collection. CreatorId is required, so it is copied when a
        /// Creator is set and kept when the Creator is cleared.
        /// </summary>
        private void FixupCreator(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CreatedRisks.Contains(this))
            {
                previousValue.CreatedRisks.Remove(this);
            }
    
            if (Creator != null)
            {
                if (!Creator.CreatedRisks.Contains(this))
                {
                    Creator.CreatedRisks.Add(this);
                }
                CreatorId = Creator.UserId;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Creator")
                    && ChangeTracker.OriginalValues["Creator"] == Creator)
                {
                    ChangeTracker.OriginalValues.Remove("Creator");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Creator", previousValue);
                }
                if (Creator != null && !Creator.ChangeTracker.ChangeTrackingEnabled)
                {
                    Creator.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Uses OwnedRisks on the user. Being optional, OwnerId becomes null when Owner is cleared,
        /// unless skipKeys is true.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OwnedRisks.Contains(this))
            {
                previousValue.OwnedRisks.Remove(this);
            }
    
            if (Owner != null)
            {
                if (!Owner.OwnedRisks.Contains(this))
                {
                    Owner.OwnedRisks.Add(this);
                }
                OwnerId = Owner.UserId;
            }
            else if (!skipKeys)
            {
                OwnerId = null;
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
        /// Fixup for Detectability with the nullable-key pattern: the Risks collection and
        /// RiskDetectabilityId follow the reference.
        /// </summary>
        private void FixupDetectability(RiskDetectability previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Risks.Contains(this))
            {
                previousValue.Risks.Remove(this);
            }
    
            if (Detectability != null)
            {
                if (!Detectability.Risks.Contains(this))
                {
                    Detectability.Risks.Add(this);
                }
                RiskDetectabilityId = Detectability.RiskDetectabilityId;
            }
            else if (!skipKeys)
            {
                RiskDetectabilityId = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Detectability")
                    && ChangeTracker.OriginalValues["Detectability"] == Detectability)
                {
                    ChangeTracker.OriginalValues.Remove("Detectability");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Detectability", previousValue);
                }
                if (Detectability != null && !Detectability.ChangeTracker.ChangeTrackingEnabled)
                {
                    Detectability.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on each CollectionChanged event of Discussions. Added items are pointed at this
        /// risk, and removed items are let go only if they still point here. With tracking on, each
        /// change is also recorded under the name Discussions.
        /// </summary>
        private void FixupDiscussions(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // NewItems and OldItems may each be null, for instance when only one kind of change
            // happened, so each is checked before looping.
            if (e.NewItems != null)
            {
                foreach (RiskDiscussion item in e.NewItems)
                {
                    // Setting the child's Risk runs the child's own reference fixup. That finds
                    // this item already in Discussions through its Contains check and stops, so
                    // the item is not added twice.
                    item.Risk = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // The child is started before the addition is recorded, so a child
                            // joined to a tracked risk is tracked too.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Discussions", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RiskDiscussion item in e.OldItems)
                {
                    // If the item has already been given to another risk, its Risk points there
                    // and must not be reset to null here.
                    if (ReferenceEquals(item.Risk, this))
                    {
                        item.Risk = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Removals are recorded even when the item's Risk was not cleared above.
                        ChangeTracker.RecordRemovalFromCollectionProperties("Discussions", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same logic as FixupDiscussions for RiskMitigation items: new items point at this risk
        /// and are recorded under Mitigations, and removed ones are released only if still attached
        /// here.
        /// </summary>
        private void FixupMitigations(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (RiskMitigation item in e.NewItems)
                {
                    item.Risk = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Mitigations", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RiskMitigation item in e.OldItems)
                {
                    if (ReferenceEquals(item.Risk, this))
                    {
                        item.Risk = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Mitigations", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same logic for Task items, recorded under the name Tasks. Removed tasks keep a Risk that
        /// points elsewhere.
        /// </summary>
        private void FixupTasks(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Task item in e.NewItems)
                {
                    item.Risk = this;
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
                foreach (Task item in e.OldItems)
                {
                    if (ReferenceEquals(item.Risk, this))
                    {
                        item.Risk = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Tasks", item);
                    }
                }
            }
        }

        #endregion

        #region Artifact Implementation

        /// <summary>
        /// Const, so the value is compiled into every caller. Changing it also changes every token
        /// ArtifactToken builds.
        /// </summary>
        public const string ARTIFACT_PREFIX = "RK";
        /// <summary>
        /// Returns the string prefix used for the artifact in tokens, etc.
        /// </summary>
        /// <returns>Artifact Prefix (e.g. RK)</returns>
        public override string ArtifactPrefix
        {
            get
            {
                return ARTIFACT_PREFIX;
            }
        }

        /// <summary>
        /// Returns the type of artifact that it implements
        /// </summary>
        public override ArtifactTypeEnum ArtifactType
        {
            get
            {
                return ArtifactTypeEnum.Risk;
            }
        }
        /// <summary>
        /// Returns the artifact's token
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Combines the prefix and the key with a colon, for example RiskId 42 gives RK:42.
                // An unsaved risk with RiskId 0 gives RK:0.
                return ArtifactPrefix + ":" + RiskId.ToString();
            }
        }
        /// <summary>
        /// Returns the artifact's id (primary key)
        /// </summary>
        public override int ArtifactId
        {
            get
            {
                // The artifact id is the primary key itself, so it moves whenever RiskId is
                // changed while still allowed.
                return RiskId;
            }
        }

        #endregion
    }
}
