/*
 * Models a requirement that belongs to a project group as a serializable, self-tracking entity
 * that keeps scalar foreign keys, single references and child collections consistent with each
 * other and with the collections on the related objects. Apart from the key, each scalar setter
 * records its original value and goes through OnPropertyChanged, which can mark the object
 * Modified; each foreign-key setter also drops a loaded reference whose id no longer matches.
 * Reference setters call a Fixup method that moves this object from the old partner's collection
 * to the new partner's, copies the partner's id into the key, and records or cancels the original
 * reference. Collection change events run handlers that set back-references, record additions and
 * removals, and subscribe each child to this object's state-change event. While IsDeserializing is
 * set, the key-to-reference clearing and all fixups are skipped; the end of deserialization clears
 * the flag and switches tracking on.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference keeps shared objects as one instance across a serialization round trip, for
    /// example one User acting as both Creator and Owner. The KnownType list lets the serializer
    /// accept these related types inside the graph. The artifact members at the end give this
    /// entity a fixed prefix and the Capability artifact type.
    /// </summary>
    [KnownType(typeof(PortfolioRequirementProjectGroupRequirement))]
    [KnownType(typeof(ProjectGroup))]
    [KnownType(typeof(ProjectGroupMilestone))]
    [KnownType(typeof(ProjectGroupRequirementPriority))]
    [KnownType(typeof(ProjectGroupRequirementStatus))]
    [KnownType(typeof(ProjectGroupRequirementProjectRequirement))]
    [KnownType(typeof(ProjectGroupRequirementType))]
    [KnownType(typeof(User))]
    [KnownType(typeof(ProjectGroupRequirementUser))]
    [DataContract(IsReference=true)]
    public class ProjectGroupRequirement : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Primary key. While tracking is on, a change is refused with InvalidOperationException
        /// unless the state is Added, so an Unchanged or Modified object can't be re-keyed. An
        /// untracked or newly added object may take any value. Unlike every other scalar here, it
        /// records no original value.
        /// </summary>
        [DataMember]
        public int ProjectGroupRequirementId
        {
            get { return _projectGroupRequirementId; }
            set
            {
                if (_projectGroupRequirementId != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectGroupRequirementId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectGroupRequirementId = value;
                    // On an Added object this leaves the state at Added, because OnPropertyChanged
                    // only moves other states to Modified.
                    OnPropertyChanged("ProjectGroupRequirementId");
                }
            }
        }
        private int _projectGroupRequirementId;
    
        /// <summary>
        /// Foreign key to ProjectGroup. For example, with group 5 loaded, setting 7 nulls
        /// ProjectGroup so the key and the reference can't disagree. Setting 5 again does nothing,
        /// because the value is unchanged.
        /// </summary>
        [DataMember]
        public int ProjectGroupId
        {
            get { return _projectGroupId; }
            set
            {
                if (_projectGroupId != value)
                {
                    // Recorded before the reference is cleared, so the original id is kept even
                    // though clearing ProjectGroup below starts its own fixup.
                    ChangeTracker.RecordOriginalValue("ProjectGroupId", _projectGroupId);
                    // Skipped during deserialization, where the key and the reference are filled
                    // in separately. Clearing the reference then would throw away a group that
                    // belongs to this key.
                    if (!IsDeserializing)
                    {
                        if (this.ProjectGroup != null && this.ProjectGroup.ProjectGroupId != value)
                        {
                            // Assigning null runs FixupProjectGroup, which removes this object
                            // from the old group's Requirements and records the old group as the
                            // original reference.
                            this.ProjectGroup = null;
                        }
                    }
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
        private int _projectGroupId;
    
        /// <summary>
        /// Nullable key to Milestone, following the ProjectGroupId pattern. An int compared with
        /// null is always unequal under the lifted operator, so setting MilestoneId to null while a
        /// Milestone is loaded also drops that Milestone.
        /// </summary>
        [DataMember]
        public Nullable<int> MilestoneId
        {
            get { return _milestoneId; }
            set
            {
                if (_milestoneId != value)
                {
                    ChangeTracker.RecordOriginalValue("MilestoneId", _milestoneId);
                    if (!IsDeserializing)
                    {
                        if (this.Milestone != null && this.Milestone.ProjectGroupMilestoneId != value)
                        {
                            this.Milestone = null;
                        }
                    }
                    _milestoneId = value;
                    OnPropertyChanged("MilestoneId");
                }
            }
        }
        private Nullable<int> _milestoneId;
    
        /// <summary>
        /// Key to Status, matched against Status.StatusId. It is a non-nullable int, so it keeps
        /// some id even when Status itself is null.
        /// </summary>
        [DataMember]
        public int StatusId
        {
            get { return _statusId; }
            set
            {
                if (_statusId != value)
                {
                    ChangeTracker.RecordOriginalValue("StatusId", _statusId);
                    if (!IsDeserializing)
                    {
                        if (this.Status != null && this.Status.StatusId != value)
                        {
                            this.Status = null;
                        }
                    }
                    _statusId = value;
                    OnPropertyChanged("StatusId");
                }
            }
        }
        private int _statusId;
    
        /// <summary>
        /// Key to Type, matched against Type.TypeId, with the same clearing rule as ProjectGroupId.
        /// </summary>
        [DataMember]
        public int TypeId
        {
            get { return _typeId; }
            set
            {
                if (_typeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TypeId", _typeId);
                    if (!IsDeserializing)
                    {
                        if (this.Type != null && this.Type.TypeId != value)
                        {
                            this.Type = null;
                        }
                    }
                    _typeId = value;
                    OnPropertyChanged("TypeId");
                }
            }
        }
        private int _typeId;
    
        /// <summary>
        /// Nullable key to Priority, matched against Priority.PriorityId. As with MilestoneId,
        /// assigning null always drops a loaded Priority.
        /// </summary>
        [DataMember]
        public Nullable<int> PriorityId
        {
            get { return _priorityId; }
            set
            {
                if (_priorityId != value)
                {
                    ChangeTracker.RecordOriginalValue("PriorityId", _priorityId);
                    if (!IsDeserializing)
                    {
                        if (this.Priority != null && this.Priority.PriorityId != value)
                        {
                            this.Priority = null;
                        }
                    }
                    _priorityId = value;
                    OnPropertyChanged("PriorityId");
                }
            }
        }
        private Nullable<int> _priorityId;
    
        /// <summary>
        /// Plain tracked text with no related reference. String != compares by value, so assigning
        /// equal text records nothing and raises no event.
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
        /// An ordinary tracked flag. Setting it neither moves ChangeTracker.State to Deleted nor
        /// clears navigation properties; only a tracker state change to Deleted does that, through
        /// HandleObjectStateChanging.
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
        /// Stored as given. No range is enforced here, so values below 0 or above 100 are accepted.
        /// </summary>
        [DataMember]
        public int PerecentComplete
        {
            get { return _perecentComplete; }
            set
            {
                if (_perecentComplete != value)
                {
                    ChangeTracker.RecordOriginalValue("PerecentComplete", _perecentComplete);
                    _perecentComplete = value;
                    OnPropertyChanged("PerecentComplete");
                }
            }
        }
        private int _perecentComplete;
    
        /// <summary>
        /// A stored number that this class does not derive from the ProjectRequirements collection.
        /// Adding or removing items there leaves it unchanged.
        /// </summary>
        [DataMember]
        public int ProjectRequirementCount
        {
            get { return _projectRequirementCount; }
            set
            {
                if (_projectRequirementCount != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectRequirementCount", _projectRequirementCount);
                    _projectRequirementCount = value;
                    OnPropertyChanged("ProjectRequirementCount");
                }
            }
        }
        private int _projectRequirementCount;
    
        /// <summary>
        /// Tracked like any other scalar, so its previous value goes into the tracker's original
        /// values when it changes.
        /// </summary>
        [DataMember]
        public Guid ConcurrencyGuid
        {
            get { return _concurrencyGuid; }
            set
            {
                if (_concurrencyGuid != value)
                {
                    ChangeTracker.RecordOriginalValue("ConcurrencyGuid", _concurrencyGuid);
                    _concurrencyGuid = value;
                    OnPropertyChanged("ConcurrencyGuid");
                }
            }
        }
        private Guid _concurrencyGuid;
    
        /// <summary>
        /// Key to Creator, matched against Creator.UserId. It is non-nullable, so clearing Creator
        /// leaves this id in place.
        /// </summary>
        [DataMember]
        public int CreatorId
        {
            get { return _creatorId; }
            set
            {
                if (_creatorId != value)
                {
                    ChangeTracker.RecordOriginalValue("CreatorId", _creatorId);
                    if (!IsDeserializing)
                    {
                        if (this.Creator != null && this.Creator.UserId != value)
                        {
                            this.Creator = null;
                        }
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        private int _creatorId;
    
        /// <summary>
        /// Nullable key to Owner, matched against Owner.UserId. Assigning null always drops a
        /// loaded Owner.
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
                        if (this.Owner != null && this.Owner.UserId != value)
                        {
                            this.Owner = null;
                        }
                    }
                    _ownerId = value;
                    OnPropertyChanged("OwnerId");
                }
            }
        }
        private Nullable<int> _ownerId;
    
        /// <summary>
        /// DateTime equality compares ticks only, so a value that differs only in Kind counts as
        /// unchanged and is not recorded.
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
    
        /// <summary>
        /// Nothing in this class updates it when other properties change.
        /// </summary>
        [DataMember]
        public System.DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set
            {
                if (_lastUpdatedDate != value)
                {
                    ChangeTracker.RecordOriginalValue("LastUpdatedDate", _lastUpdatedDate);
                    _lastUpdatedDate = value;
                    OnPropertyChanged("LastUpdatedDate");
                }
            }
        }
        private System.DateTime _lastUpdatedDate;
    
        /// <summary>
        /// Plain tracked flag with no related reference.
        /// </summary>
        [DataMember]
        public bool IsSummary
        {
            get { return _isSummary; }
            set
            {
                if (_isSummary != value)
                {
                    ChangeTracker.RecordOriginalValue("IsSummary", _isSummary);
                    _isSummary = value;
                    OnPropertyChanged("IsSummary");
                }
            }
        }
        private bool _isSummary;
    
        /// <summary>
        /// Held as a string; no format is checked here.
        /// </summary>
        [DataMember]
        public string IndentLevel
        {
            get { return _indentLevel; }
            set
            {
                if (_indentLevel != value)
                {
                    ChangeTracker.RecordOriginalValue("IndentLevel", _indentLevel);
                    _indentLevel = value;
                    OnPropertyChanged("IndentLevel");
                }
            }
        }
        private string _indentLevel;
    
        /// <summary>
        /// Nullable value with no related reference. A change between null and a number counts as a
        /// change and is recorded.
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
        /// Created on first read, with FixupPortfolioRequirements attached. Reading never returns
        /// null, and every add or remove on the collection runs the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<PortfolioRequirementProjectGroupRequirement> PortfolioRequirements
        {
            get
            {
                if (_portfolioRequirements == null)
                {
                    _portfolioRequirements = new TrackableCollection<PortfolioRequirementProjectGroupRequirement>();
                    _portfolioRequirements.CollectionChanged += FixupPortfolioRequirements;
                }
                return _portfolioRequirements;
            }
            set
            {
                if (!ReferenceEquals(_portfolioRequirements, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off,
                    // because the swap below records no additions or removals. With tracking on,
                    // change the collection's contents instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler and each item's cascade subscription are detached from the old
                    // collection, so its items stop reacting to this object's state changes.
                    if (_portfolioRequirements != null)
                    {
                        _portfolioRequirements.CollectionChanged -= FixupPortfolioRequirements;
                        foreach (var item in _portfolioRequirements)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _portfolioRequirements = value;
                    // Items in the new collection are subscribed to the tracker, but their
                    // back-references are not set and no additions are recorded.
                    if (_portfolioRequirements != null)
                    {
                        _portfolioRequirements.CollectionChanged += FixupPortfolioRequirements;
                        foreach (var item in _portfolioRequirements)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("PortfolioRequirements");
                }
            }
        }
        private TrackableCollection<PortfolioRequirementProjectGroupRequirement> _portfolioRequirements;
    
        /// <summary>
        /// The field is assigned before the fixup runs, so FixupProjectGroup reads the new group
        /// through the property and receives the old one as its argument. The navigation change
        /// itself does not set Modified; only the key change made inside the fixup does.
        /// </summary>
        [DataMember]
        public ProjectGroup ProjectGroup
        {
            get { return _projectGroup; }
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
        /// Clearing it also sets MilestoneId to null, because this call leaves FixupMilestone's
        /// skipKeys at false.
        /// </summary>
        [DataMember]
        public ProjectGroupMilestone Milestone
        {
            get { return _milestone; }
            set
            {
                if (!ReferenceEquals(_milestone, value))
                {
                    var previousValue = _milestone;
                    _milestone = value;
                    FixupMilestone(previousValue);
                    OnNavigationPropertyChanged("Milestone");
                }
            }
        }
        private ProjectGroupMilestone _milestone;
    
        /// <summary>
        /// Clearing it also sets PriorityId to null through FixupPriority.
        /// </summary>
        [DataMember]
        public ProjectGroupRequirementPriority Priority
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
        private ProjectGroupRequirementPriority _priority;
    
        /// <summary>
        /// Clearing Status leaves StatusId as it was, because FixupStatus has no branch for a null
        /// reference.
        /// </summary>
        [DataMember]
        public ProjectGroupRequirementStatus Status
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
        private ProjectGroupRequirementStatus _status;
    
        /// <summary>
        /// Lazily created like PortfolioRequirements. Changes run FixupProjectRequirements, and the
        /// setter has the same rule that tracking must be off.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectGroupRequirementProjectRequirement> ProjectRequirements
        {
            get
            {
                if (_projectRequirements == null)
                {
                    _projectRequirements = new TrackableCollection<ProjectGroupRequirementProjectRequirement>();
                    _projectRequirements.CollectionChanged += FixupProjectRequirements;
                }
                return _projectRequirements;
            }
            set
            {
                if (!ReferenceEquals(_projectRequirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_projectRequirements != null)
                    {
                        _projectRequirements.CollectionChanged -= FixupProjectRequirements;
                        foreach (var item in _projectRequirements)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projectRequirements = value;
                    if (_projectRequirements != null)
                    {
                        _projectRequirements.CollectionChanged += FixupProjectRequirements;
                        foreach (var item in _projectRequirements)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ProjectRequirements");
                }
            }
        }
        private TrackableCollection<ProjectGroupRequirementProjectRequirement> _projectRequirements;
    
        /// <summary>
        /// Clearing Type leaves TypeId unchanged; setting it copies Type.TypeId into TypeId.
        /// </summary>
        [DataMember]
        public ProjectGroupRequirementType Type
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
        private ProjectGroupRequirementType _type;
    
        /// <summary>
        /// Creator and Owner are both User, but their fixups use different collections on the User:
        /// CreatedProjectGroupRequirements and OwnedProjectGroupRequirements. One user can
        /// therefore hold this requirement in both.
        /// </summary>
        [DataMember]
        public User Creator
        {
            get { return _creator; }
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
        /// Clearing Owner also sets OwnerId to null through FixupOwner.
        /// </summary>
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
        /// Lazily created, with FixupTST_PROJECT_GROUP_REQUIREMENT_USER attached. The setter
        /// follows the same rules as the other collection properties.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectGroupRequirementUser> TST_PROJECT_GROUP_REQUIREMENT_USER
        {
            get
            {
                if (_tST_PROJECT_GROUP_REQUIREMENT_USER == null)
                {
                    _tST_PROJECT_GROUP_REQUIREMENT_USER = new TrackableCollection<ProjectGroupRequirementUser>();
                    _tST_PROJECT_GROUP_REQUIREMENT_USER.CollectionChanged += FixupTST_PROJECT_GROUP_REQUIREMENT_USER;
                }
                return _tST_PROJECT_GROUP_REQUIREMENT_USER;
            }
            set
            {
                if (!ReferenceEquals(_tST_PROJECT_GROUP_REQUIREMENT_USER, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tST_PROJECT_GROUP_REQUIREMENT_USER != null)
                    {
                        _tST_PROJECT_GROUP_REQUIREMENT_USER.CollectionChanged -= FixupTST_PROJECT_GROUP_REQUIREMENT_USER;
                        foreach (var item in _tST_PROJECT_GROUP_REQUIREMENT_USER)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _tST_PROJECT_GROUP_REQUIREMENT_USER = value;
                    if (_tST_PROJECT_GROUP_REQUIREMENT_USER != null)
                    {
                        _tST_PROJECT_GROUP_REQUIREMENT_USER.CollectionChanged += FixupTST_PROJECT_GROUP_REQUIREMENT_USER;
                        foreach (var item in _tST_PROJECT_GROUP_REQUIREMENT_USER)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("TST_PROJECT_GROUP_REQUIREMENT_USER");
                }
            }
        }
        private TrackableCollection<ProjectGroupRequirementUser> _tST_PROJECT_GROUP_REQUIREMENT_USER;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Moves the object to Modified unless it is Added or Deleted, so a new object stays an
        /// insert and a deleted one stays a delete. It then raises PropertyChanged. No
        /// ChangeTrackingEnabled check is made here, so the state change happens whether or not
        /// tracking is on.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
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
        /// Raises the event without touching State. A reference change reaches Modified only
        /// through the key setter that its fixup may call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
           add { _propertyChanged += value; }
           remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created on first read with HandleObjectStateChanging attached, so any tracker this
        /// object uses can trigger ClearNavigationProperties. The setter moves that subscription to
        /// the new tracker. It accepts null, and the next read then creates a fresh tracker.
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
        /// A move to Deleted strips every navigation property. This detaches the deleted object
        /// from the collections on its partners and releases its children.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod. Setters and fixups test it
        /// so that key, reference and collection values are left exactly as they were read.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After the graph has been read, fixups run normally again and tracking is switched on. A
        /// received object therefore tracks its changes without a separate call.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Clears each collection and nulls each reference, each through its setter and fixup.
        /// Milestone, Priority and Owner also reset their keys to null, while ProjectGroupId,
        /// StatusId, TypeId and CreatorId keep their values because their fixups have no null
        /// branch.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PortfolioRequirements.Clear();
            this.ProjectGroup = null;
            Milestone = null;
            Priority = null;
            Status = null;
            ProjectRequirements.Clear();
            Type = null;
            Creator = null;
            Owner = null;
            TST_PROJECT_GROUP_REQUIREMENT_USER.Clear();
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps the group link and ProjectGroupId in step after ProjectGroup changes. It removes
        /// this object from the previous group's Requirements, adds it to the new group's
        /// Requirements if absent, and copies the new group's id into ProjectGroupId. When the new
        /// value is null, nothing is added and the key keeps its old value.
        /// </summary>
        private void FixupProjectGroup(ProjectGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks turn the remove and the add into no-ops when the collections
            // already agree.
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }
    
            if (ProjectGroup != null)
            {
                if (!ProjectGroup.Requirements.Contains(this))
                {
                    ProjectGroup.Requirements.Add(this);
                }
                // Comparing first avoids recording an original key or marking Modified for an
                // equal id. A differing id goes through the key setter, which finds the reference
                // matching and keeps it.
                if (ProjectGroupId != ProjectGroup.ProjectGroupId)
                {
                    ProjectGroupId = ProjectGroup.ProjectGroupId;
                }
            }
            // If the recorded original reference is the one now set, the change has been undone
            // and the entry is dropped; otherwise the previous reference is recorded. For example,
            // replacing group A with B records A; setting A back finds the original A equal to the
            // current A and removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGroup")
                    && (ChangeTracker.OriginalValues["ProjectGroup"] == ProjectGroup))
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroup", previousValue);
                }
                // A newly linked group that isn't tracking yet is started, so later edits to it
                // are tracked too.
                if (ProjectGroup != null && !ProjectGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Works like FixupProjectGroup, with one addition: when Milestone is cleared and skipKeys
        /// is false, MilestoneId is also set to null. Passing true keeps the stored key while the
        /// reference is cleared; the Milestone setter always passes false.
        /// </summary>
        private void FixupMilestone(ProjectGroupMilestone previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }
    
            if (Milestone != null)
            {
                if (!Milestone.Requirements.Contains(this))
                {
                    Milestone.Requirements.Add(this);
                }
                if (MilestoneId != Milestone.ProjectGroupMilestoneId)
                {
                    MilestoneId = Milestone.ProjectGroupMilestoneId;
                }
            }
            else if (!skipKeys)
            {
                // This reaches the MilestoneId setter with Milestone already null, so the setter's
                // reference check does nothing and no second fixup starts.
                MilestoneId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Milestone")
                    && (ChangeTracker.OriginalValues["Milestone"] == Milestone))
                {
                    ChangeTracker.OriginalValues.Remove("Milestone");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Milestone", previousValue);
                }
                if (Milestone != null && !Milestone.ChangeTracker.ChangeTrackingEnabled)
                {
                    Milestone.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupMilestone, using Priority.Requirements and PriorityId. A null
        /// Priority resets PriorityId unless skipKeys is true.
        /// </summary>
        private void FixupPriority(ProjectGroupRequirementPriority previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }
    
            if (Priority != null)
            {
                if (!Priority.Requirements.Contains(this))
                {
                    Priority.Requirements.Add(this);
                }
                if (PriorityId != Priority.PriorityId)
                {
                    PriorityId = Priority.PriorityId;
                }
            }
            else if (!skipKeys)
            {
                PriorityId = null;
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
        /// Same steps as FixupProjectGroup, using Status.Requirements. With no null branch,
        /// clearing Status keeps StatusId, which as an int can't be null.
        /// </summary>
        private void FixupStatus(ProjectGroupRequirementStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }
    
            if (Status != null)
            {
                if (!Status.Requirements.Contains(this))
                {
                    Status.Requirements.Add(this);
                }
                if (StatusId != Status.StatusId)
                {
                    StatusId = Status.StatusId;
                }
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
        /// Same steps as FixupProjectGroup, using Type.Requirements and TypeId. Clearing Type
        /// leaves TypeId unchanged.
        /// </summary>
        private void FixupType(ProjectGroupRequirementType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Requirements.Contains(this))
            {
                previousValue.Requirements.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.Requirements.Contains(this))
                {
                    Type.Requirements.Add(this);
                }
                if (TypeId != Type.TypeId)
                {
                    TypeId = Type.TypeId;
                }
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
        /// Uses the user's CreatedProjectGroupRequirements collection and copies UserId into
        /// CreatorId. Clearing Creator leaves CreatorId unchanged.
        /// </summary>
        private void FixupCreator(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CreatedProjectGroupRequirements.Contains(this))
            {
                previousValue.CreatedProjectGroupRequirements.Remove(this);
            }
    
            if (Creator != null)
            {
                if (!Creator.CreatedProjectGroupRequirements.Contains(this))
                {
                    Creator.CreatedProjectGroupRequirements.Add(this);
                }
                if (CreatorId != Creator.UserId)
                {
                    CreatorId = Creator.UserId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Creator")
                    && (ChangeTracker.OriginalValues["Creator"] == Creator))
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
        /// Uses the user's OwnedProjectGroupRequirements collection. A null Owner resets OwnerId to
        /// null unless skipKeys is true.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OwnedProjectGroupRequirements.Contains(this))
            {
                previousValue.OwnedProjectGroupRequirements.Remove(this);
            }
    
            if (Owner != null)
            {
                if (!Owner.OwnedProjectGroupRequirements.Contains(this))
                {
                    Owner.OwnedProjectGroupRequirements.Add(this);
                }
                if (OwnerId != Owner.UserId)
                {
                    OwnerId = Owner.UserId;
                }
            }
            else if (!skipKeys)
            {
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
        /// Runs on each change to PortfolioRequirements. Added items get their
        /// ProjectGroupRequirement set to this object and are subscribed to this object's state
        /// changes; removed items lose that link and subscription. An event with neither NewItems
        /// nor OldItems does nothing here.
        /// </summary>
        private void FixupPortfolioRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PortfolioRequirementProjectGroupRequirement item in e.NewItems)
                {
                    item.ProjectGroupRequirement = this;
                    // Tracking is started on the child before the addition is recorded, so a child
                    // added from outside tracking joins the tracked graph.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PortfolioRequirements", item);
                    }
                    // Subscribed whether or not tracking is on, so the child's HandleCascadeDelete
                    // runs on every state change of this object.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PortfolioRequirementProjectGroupRequirement item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. A child already
                    // moved to another requirement keeps its new parent.
                    if (ReferenceEquals(item.ProjectGroupRequirement, this))
                    {
                        item.ProjectGroupRequirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PortfolioRequirements", item);
                        // With tracking on, removal from this collection deletes the child. A
                        // child that was not Added is marked deleted; one still Added keeps that
                        // state.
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
        /// Same handling as FixupPortfolioRequirements, for ProjectRequirements.
        /// ProjectRequirementCount is not updated here.
        /// </summary>
        private void FixupProjectRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.NewItems)
                {
                    item.ProjectGroupRequirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectRequirements", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirementProjectRequirement item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProjectGroupRequirement, this))
                    {
                        item.ProjectGroupRequirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectRequirements", item);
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
        /// Same handling as FixupPortfolioRequirements, for the TST_PROJECT_GROUP_REQUIREMENT_USER
        /// collection.
        /// </summary>
        private void FixupTST_PROJECT_GROUP_REQUIREMENT_USER(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirementUser item in e.NewItems)
                {
                    item.ProjectGroupRequirement = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TST_PROJECT_GROUP_REQUIREMENT_USER", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirementUser item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProjectGroupRequirement, this))
                    {
                        item.ProjectGroupRequirement = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TST_PROJECT_GROUP_REQUIREMENT_USER", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
        #region Artifact Overrides

        /// <summary>
        /// Holds the artifact prefix for capapbility
        /// </summary>
        public const string ARTIFACT_PREFIX = "CP";

        ///<summary>
        /// Override for the artifact prefix so that it returns the uppercase prefix
        ///</summary>
        public override string ArtifactPrefix
        {
            // Returns the constant "CP" for every instance.
            get
            {
                return ARTIFACT_PREFIX;
            }
        }

        /// <summary>
        /// Returns the type of this artifact
        /// </summary>
        public override Artifact.ArtifactTypeEnum ArtifactType
        {
            // Every instance reports the Capability artifact type.
            get
            {
                return Artifact.ArtifactTypeEnum.Capability;
            }
        }

        /// <summary>
        /// Returns the token for this artifact
        /// </summary>
        public override string ArtifactToken
        {
            get
            {
                // Prefix, a colon, then the key. For example, id 42 gives "CP:42"; before an id is
                // assigned, the key is 0 and the token is "CP:0".
                return this.ArtifactPrefix + ":" + this.ProjectGroupRequirementId.ToString();
            }
        }

        ///<summary>
        /// The artifact id of the item.
        ///</summary>
        public override int ArtifactId
        {
            get
            {
                // The same number as ProjectGroupRequirementId, so it can change only under the
                // key setter's rules.
                return this.ProjectGroupRequirementId; 
            }
        }
        #endregion
    }
}
