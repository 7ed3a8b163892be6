/*
 * Holds one project-group milestone as a serializable entity that records its own changes. Each
 * scalar setter stores the prior value in the ChangeTracker and marks the object Modified.
 * Navigation setters and collection handlers keep both ends of each relationship, and the matching
 * foreign-key ids, in step. During data-contract deserialization the IsDeserializing flag suspends
 * all of that fixup, and tracking is switched on only once the graph is complete. When the tracker
 * moves to Deleted, the navigation properties are cleared, and link objects that subscribed
 * HandleCascadeDelete to the same event are notified.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;using System.Collections;using System.Collections.Specialized;
namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// IsReference makes the data-contract serializer write each shared object once and refer back
    /// to it. The two-way links here (milestone to group, group back to its Milestones) need this
    /// to serialize without endless recursion. The KnownType list lets each related entity type
    /// appear in the serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(PortfolioMilestoneProjectGroupMilestone))]
    [KnownType(typeof(ProjectGroup))]
    [KnownType(typeof(ProjectGroupMilestoneStatus))]
    [KnownType(typeof(ProjectGroupMilestoneProjectRelease))]
    [KnownType(typeof(ProjectGroupRequirement))]
    [KnownType(typeof(ProjectGroupMilestoneType))]
    [KnownType(typeof(User))]
    public class ProjectGroupMilestone : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// Key of this milestone; its setter refuses changes on a tracked object unless that object
        /// is still Added.
        /// </summary>
        private int _projectGroupMilestoneId;
        private int _projectGroupId;
        private int _typeId;
        private int _statusId;
        private string _name;
        private string _description;
        private bool _isDeleted;
        private DateTime _startDate;
        private DateTime _endDate;
        private int _percentComplete;
        /// <summary>
        /// Unlike StartDate and EndDate these two may be null, so an unset value is distinguishable
        /// from a real date.
        /// </summary>
        private DateTime? _childrenStartDate;
        private DateTime? _childrenEndDate;
        /// <summary>
        /// Both counts are stored values set through their properties; nothing in this class
        /// recomputes them from ProjectReleases or Requirements.
        /// </summary>
        private int _projectReleaseCount;
        private int _projectGroupRequirementCount;
        private Guid _concurrencyGuid;
        private int _creatorId;
        /// <summary>
        /// Nullable because Owner is optional; FixupOwner writes null here when the Owner reference
        /// is cleared.
        /// </summary>
        private int? _ownerId;
        private DateTime _creationDate;
        private DateTime _lastUpdatedDate;
        /// <summary>
        /// Collection backing fields stay null until first read, when the getter creates them and
        /// hooks their fixup handler.
        /// </summary>
        private TrackableCollection<PortfolioMilestoneProjectGroupMilestone> _portfolioMilestones;
        private ProjectGroup _projectGroup;
        private ProjectGroupMilestoneStatus _status;
        private TrackableCollection<ProjectGroupMilestoneProjectRelease> _projectReleases;
        private TrackableCollection<ProjectGroupRequirement> _requirements;
        private ProjectGroupMilestoneType _type;
        private User _creator;
        private User _owner;
    
        #region Primitive Properties
    
        [DataMember]
        public int ProjectGroupMilestoneId
        {
            get { return _projectGroupMilestoneId; }
            set
            {
                // The equality guard makes re-assigning the same id a no-op, so no exception and
                // no Modified state.
                if (_projectGroupMilestoneId != value)
                {
                    // With tracking on, the key may change only while the object is Added. For
                    // example, a tracked Unchanged milestone with id 12 throws when set to 13,
                    // while an untracked or newly added one accepts it. Unlike the other setters,
                    // this one records no original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProjectGroupMilestoneId' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _projectGroupMilestoneId = value;
                    OnPropertyChanged("ProjectGroupMilestoneId");
                }
            }
        }
        
        [DataMember]
        public int ProjectGroupId
        {
            get { return _projectGroupId; }
            set
            {
                if (_projectGroupId != value)
                {
                    // The old value is recorded before the field changes, so the tracker sees the
                    // value as it stood before this edit.
                    ChangeTracker.RecordOriginalValue("ProjectGroupId", _projectGroupId);
                    if (!IsDeserializing)
                    {
                        // A loaded ProjectGroup that no longer matches the new id is dropped. For
                        // example, with ProjectGroup id 5 and ProjectGroupId set to 7,
                        // ProjectGroup becomes null, FixupProjectGroup removes this milestone from
                        // group 5's Milestones, and only then does the field become 7. When the
                        // call comes from FixupProjectGroup, the reference already holds the new
                        // group, so the ids match and it is kept.
                        if (ProjectGroup != null && ProjectGroup.ProjectGroupId != value)
                        {
                            ProjectGroup = null;
                        }
                    }
                    _projectGroupId = value;
                    OnPropertyChanged("ProjectGroupId");
                }
            }
        }
        
        [DataMember]
        public int TypeId
        {
            get { return _typeId; }
            set
            {
                if (_typeId != value)
                {
                    ChangeTracker.RecordOriginalValue("TypeId", _typeId);
                    // Skipped while deserializing, because members arrive in no fixed order and
                    // the Type reference may not be attached yet.
                    if (!IsDeserializing)
                    {
                        if (Type != null && Type.TypeId != value)
                        {
                            Type = null;
                        }
                    }
                    _typeId = value;
                    OnPropertyChanged("TypeId");
                }
            }
        }
        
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
                        // Same rule as ProjectGroupId: a Status whose StatusId differs from the
                        // new value is detached before the id is stored.
                        if (Status != null && Status.StatusId != value)
                        {
                            Status = null;
                        }
                    }
                    _statusId = value;
                    OnPropertyChanged("StatusId");
                }
            }
        }
        
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // Strings compare by value, so assigning equal text does not mark the object
                // Modified.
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
        
        [DataMember]
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                // Any change to the DateTime value, including a change only in time of day, counts
                // as a change here.
                if (_startDate != value)
                {
                    ChangeTracker.RecordOriginalValue("StartDate", _startDate);
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }
        
        [DataMember]
        public DateTime EndDate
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
        
        [DataMember]
        public int PercentComplete
        {
            get { return _percentComplete; }
            set
            {
                if (_percentComplete != value)
                {
                    ChangeTracker.RecordOriginalValue("PercentComplete", _percentComplete);
                    _percentComplete = value;
                    OnPropertyChanged("PercentComplete");
                }
            }
        }
        
        [DataMember]
        public DateTime? ChildrenStartDate
        {
            get { return _childrenStartDate; }
            set
            {
                // Nullable comparison treats two nulls as equal and null against a date as
                // different, so clearing a set date is recorded.
                if (_childrenStartDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ChildrenStartDate", _childrenStartDate);
                    _childrenStartDate = value;
                    OnPropertyChanged("ChildrenStartDate");
                }
            }
        }
        
        [DataMember]
        public DateTime? ChildrenEndDate
        {
            get { return _childrenEndDate; }
            set
            {
                if (_childrenEndDate != value)
                {
                    ChangeTracker.RecordOriginalValue("ChildrenEndDate", _childrenEndDate);
                    _childrenEndDate = value;
                    OnPropertyChanged("ChildrenEndDate");
                }
            }
        }
        
        [DataMember]
        public int ProjectReleaseCount
        {
            get { return _projectReleaseCount; }
            set
            {
                if (_projectReleaseCount != value)
                {
                    // Like every scalar setter, this records the old count and goes through
                    // OnPropertyChanged, which can move the state to Modified.
                    ChangeTracker.RecordOriginalValue("ProjectReleaseCount", _projectReleaseCount);
                    _projectReleaseCount = value;
                    OnPropertyChanged("ProjectReleaseCount");
                }
            }
        }
        
        [DataMember]
        public int ProjectGroupRequirementCount
        {
            get { return _projectGroupRequirementCount; }
            set
            {
                if (_projectGroupRequirementCount != value)
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroupRequirementCount", _projectGroupRequirementCount);
                    _projectGroupRequirementCount = value;
                    OnPropertyChanged("ProjectGroupRequirementCount");
                }
            }
        }
        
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
                        // Creator is matched on its UserId; a mismatched Creator is detached
                        // before the new id is stored.
                        if (Creator != null && Creator.UserId != value)
                        {
                            Creator = null;
                        }
                    }
                    _creatorId = value;
                    OnPropertyChanged("CreatorId");
                }
            }
        }
        
        [DataMember]
        public int? OwnerId
        {
            get { return _ownerId; }
            set
            {
                if (_ownerId != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerId", _ownerId);
                    if (!IsDeserializing)
                    {
                        // Clearing a mismatched Owner runs FixupOwner, which writes OwnerId = null
                        // and re-enters this setter. For example, with OwnerId 3 and a new value
                        // of 8, the inner call sets the field to null, then this outer call stores
                        // 8. The final value is the new one, but OwnerId change notification fires
                        // twice.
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
        
        [DataMember]
        public DateTime CreationDate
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
        
        [DataMember]
        public DateTime LastUpdatedDate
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

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<PortfolioMilestoneProjectGroupMilestone> PortfolioMilestones
        {
            get
            {
                // Created on first read so callers never see null. The handler is attached at
                // creation, so every later add or remove is fixed up.
                if (_portfolioMilestones == null)
                {
                    _portfolioMilestones = new TrackableCollection<PortfolioMilestoneProjectGroupMilestone>();
                    _portfolioMilestones.CollectionChanged += FixupPortfolioMilestones;
                }
                return _portfolioMilestones;
            }
            set
            {
                if (!ReferenceEquals(_portfolioMilestones, value))
                {
                    // Swapping the whole collection is allowed only while tracking is off, for
                    // example during deserialization or before StartTracking.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection's entities are unsubscribed from cascade deletes so they
                    // no longer react when this milestone changes state.
                    if (_portfolioMilestones != null)
                    {
                        _portfolioMilestones.CollectionChanged -= FixupPortfolioMilestones;
                        foreach (PortfolioMilestoneProjectGroupMilestone entity in _portfolioMilestones)
                        {
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _portfolioMilestones = value;
                    if (_portfolioMilestones != null)
                    {
                        _portfolioMilestones.CollectionChanged += FixupPortfolioMilestones;
                        // Every entity already in the incoming collection is subscribed, because
                        // its items were never added through the CollectionChanged handler.
                        foreach (PortfolioMilestoneProjectGroupMilestone entity in _portfolioMilestones)
                        {
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes do not mark this object Modified by themselves; any
                    // foreign-key change made during fixup does that.
                    OnNavigationPropertyChanged("PortfolioMilestones");
                }
            }
        }
        
        [DataMember]
        public ProjectGroup ProjectGroup
        {
            get { return _projectGroup; }
            set
            {
                if (!ReferenceEquals(_projectGroup, value))
                {
                    // The field is assigned before FixupProjectGroup runs, so the fixup and the
                    // ProjectGroupId setter both see the new reference.
                    var previousValue = _projectGroup;
                    _projectGroup = value;
                    FixupProjectGroup(previousValue);
                    OnNavigationPropertyChanged("ProjectGroup");
                }
            }
        }
        
        [DataMember]
        public ProjectGroupMilestoneStatus Status
        {
            get { return _status; }
            set
            {
                if (!ReferenceEquals(_status, value))
                {
                    var previousValue = _status;
                    // Same order as ProjectGroup: store the new Status first, then fix up both
                    // sides using the previous one.
                    _status = value;
                    FixupStatus(previousValue);
                    OnNavigationPropertyChanged("Status");
                }
            }
        }
        
        [DataMember]
        public TrackableCollection<ProjectGroupMilestoneProjectRelease> ProjectReleases
        {
            get
            {
                if (_projectReleases == null)
                {
                    _projectReleases = new TrackableCollection<ProjectGroupMilestoneProjectRelease>();
                    _projectReleases.CollectionChanged += FixupProjectReleases;
                }
                return _projectReleases;
            }
            set
            {
                // Replacing ProjectReleases follows the same rules as PortfolioMilestones,
                // including moving cascade-delete subscriptions.
                if (!ReferenceEquals(_projectReleases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_projectReleases != null)
                    {
                        _projectReleases.CollectionChanged -= FixupProjectReleases;
                        foreach (ProjectGroupMilestoneProjectRelease entity in _projectReleases)
                        {
                            ChangeTracker.ObjectStateChanging -= entity.HandleCascadeDelete;
                        }
                    }
                    _projectReleases = value;
                    if (_projectReleases != null)
                    {
                        _projectReleases.CollectionChanged += FixupProjectReleases;
                        foreach (ProjectGroupMilestoneProjectRelease entity in _projectReleases)
                        {
                            ChangeTracker.ObjectStateChanging += entity.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ProjectReleases");
                }
            }
        }
        
        [DataMember]
        public TrackableCollection<ProjectGroupRequirement> Requirements
        {
            get
            {
                if (_requirements == null)
                {
                    _requirements = new TrackableCollection<ProjectGroupRequirement>();
                    _requirements.CollectionChanged += FixupRequirements;
                }
                return _requirements;
            }
            set
            {
                if (!ReferenceEquals(_requirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unlike the other two collections, Requirements items are never subscribed to
                    // cascade deletes, so only the change handler is moved.
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged -= FixupRequirements;
                    }
                    _requirements = value;
                    if (_requirements != null)
                    {
                        _requirements.CollectionChanged += FixupRequirements;
                    }
                    OnNavigationPropertyChanged("Requirements");
                }
            }
        }
        
        [DataMember]
        public ProjectGroupMilestoneType Type
        {
            get { return _type; }
            set
            {
                if (!ReferenceEquals(_type, value))
                {
                    var previousValue = _type;
                    // Store, fix up, then notify, matching the other reference setters.
                    _type = value;
                    FixupType(previousValue);
                    OnNavigationPropertyChanged("Type");
                }
            }
        }
        
        [DataMember]
        public User Creator
        {
            get { return _creator; }
            set
            {
                if (!ReferenceEquals(_creator, value))
                {
                    var previousValue = _creator;
                    // Creator is linked through the user's CreatedProjectGroupMilestones
                    // collection in FixupCreator.
                    _creator = value;
                    FixupCreator(previousValue);
                    OnNavigationPropertyChanged("Creator");
                }
            }
        }
        
        [DataMember]
        public User Owner
        {
            get { return _owner; }
            set
            {
                if (!ReferenceEquals(_owner, value))
                {
                    var previousValue = _owner;
                    // Owner is linked through the user's OwnedProjectGroupMilestones collection in
                    // FixupOwner.
                    _owner = value;
                    FixupOwner(previousValue);
                    OnNavigationPropertyChanged("Owner");
                }
            }
        }

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Called by every scalar setter. It promotes the state to Modified unless the object is
        /// Added or Deleted, then raises PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted must survive edits: a new object stays an insert and a deleted one
            // stays a delete.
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
        /// Raises PropertyChanged without touching the tracked state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so subscribers attach through INotifyPropertyChanged;
        /// handlers are stored on the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Serialized with the entity so its state and original values travel with it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily created, and hooked to HandleObjectStateChanging on creation, so a
                // deletion always clears navigation properties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves this object's state-change handler from the old
                // tracker to the new one.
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
        /// Runs on every state change the tracker reports but acts only on a move to Deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Detaches this milestone from all related objects when it is deleted.
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// True only between OnDeserializing and OnDeserialized; every fixup and foreign-key sync
        /// checks it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so setters invoked by the serializer do not rewire
            // relationships mid-load.
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fixup resumes once the graph is complete, and tracking starts so later edits are
            // recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Setting each reference to null runs its fixup, removing this milestone from the related
        /// object's inverse collection; each collection is emptied through Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            PortfolioMilestones.Clear();
            ProjectGroup = null;
            Status = null;
            ProjectReleases.Clear();
            Requirements.Clear();
            Type = null;
            Creator = null;
            Owner = null;
        }
    
        /// <summary>
        /// Keeps ProjectGroup, the group's Milestones collection and ProjectGroupId consistent
        /// after the reference changes, then updates the tracker's original value.
        /// </summary>
        private void FixupProjectGroup(ProjectGroup previousValue)
        {
            // During deserialization both ends arrive from the stream, so no fixup is done.
            if (IsDeserializing)
            {
                return;
            }
    
            // Contains is checked first, so the removal happens only when the previous group still
            // lists this milestone.
            if (previousValue != null && previousValue.Milestones.Contains(this))
            {
                previousValue.Milestones.Remove(this);
            }
    
            if (ProjectGroup != null)
            {
                // The Contains check prevents a duplicate entry when the group's own handler has
                // already added this milestone.
                if (!ProjectGroup.Milestones.Contains(this))
                {
                    ProjectGroup.Milestones.Add(this);
                }
                // The id is synced only when it differs, which avoids a spurious Modified state.
                if (ProjectGroupId != ProjectGroup.ProjectGroupId)
                {
                    ProjectGroupId = ProjectGroup.ProjectGroupId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to its recorded original, the entry is removed. For
                // example, going from group A to B records A; going back to A finds A and deletes
                // the entry, so nothing is pending for ProjectGroup.
                if (ChangeTracker.OriginalValues.ContainsKey("ProjectGroup")
                    && ProjectGroup == ChangeTracker.OriginalValues["ProjectGroup"])
                {
                    ChangeTracker.OriginalValues.Remove("ProjectGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ProjectGroup", previousValue);
                }
                // A related group that is not yet tracked starts tracking, so its edits are also
                // recorded.
                if (ProjectGroup != null && !ProjectGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ProjectGroup.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same steps as FixupProjectGroup, using the status's Milestones collection and StatusId.
        /// </summary>
        private void FixupStatus(ProjectGroupMilestoneStatus previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This removes the milestone only from the previous status's list and leaves the
            // previous status itself unchanged.
            if (previousValue != null && previousValue.Milestones.Contains(this))
            {
                previousValue.Milestones.Remove(this);
            }
    
            if (Status != null)
            {
                if (!Status.Milestones.Contains(this))
                {
                    Status.Milestones.Add(this);
                }
                if (StatusId != Status.StatusId)
                {
                    StatusId = Status.StatusId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Status")
                    && Status == ChangeTracker.OriginalValues["Status"])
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
        /// Same steps as FixupProjectGroup, using the type's Milestones collection and TypeId.
        /// </summary>
        private void FixupType(ProjectGroupMilestoneType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Milestones.Contains(this))
            {
                previousValue.Milestones.Remove(this);
            }
    
            if (Type != null)
            {
                if (!Type.Milestones.Contains(this))
                {
                    Type.Milestones.Add(this);
                }
                if (TypeId != Type.TypeId)
                {
                    TypeId = Type.TypeId;
                }
            }
            // Original-value bookkeeping runs only with tracking on, so untracked objects leave
            // OriginalValues untouched.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Type")
                    && Type == ChangeTracker.OriginalValues["Type"])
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
        /// Keeps Creator, the user's CreatedProjectGroupMilestones and CreatorId in step. CreatorId
        /// is not reset when Creator becomes null, since it cannot hold null.
        /// </summary>
        private void FixupCreator(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.CreatedProjectGroupMilestones.Contains(this))
            {
                previousValue.CreatedProjectGroupMilestones.Remove(this);
            }
    
            if (Creator != null)
            {
                if (!Creator.CreatedProjectGroupMilestones.Contains(this))
                {
                    Creator.CreatedProjectGroupMilestones.Add(this);
                }
                if (CreatorId != Creator.UserId)
                {
                    CreatorId = Creator.UserId;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Creator")
                    && Creator == ChangeTracker.OriginalValues["Creator"])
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
        /// Like the other reference fixups, but OwnerId is nullable, so a null Owner also clears
        /// OwnerId when skipKeys is false, as in the Owner setter's call.
        /// </summary>
        private void FixupOwner(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.OwnedProjectGroupMilestones.Contains(this))
            {
                previousValue.OwnedProjectGroupMilestones.Remove(this);
            }
    
            if (Owner != null)
            {
                if (!Owner.OwnedProjectGroupMilestones.Contains(this))
                {
                    Owner.OwnedProjectGroupMilestones.Add(this);
                }
                // Assigning OwnerId here finds Owner already set to the matching user, so the
                // setter keeps it.
                if (OwnerId != Owner.UserId)
                {
                    OwnerId = Owner.UserId;
                }
            }
            else if(!skipKeys)
            {
                // This assignment goes through the OwnerId setter, which records the old id and
                // raises change notification.
                OwnerId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Owner")
                    && Owner == ChangeTracker.OriginalValues["Owner"])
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
        /// Handles adds and removals on PortfolioMilestones. It sets each item's back reference,
        /// records the change in the tracker and manages each item's cascade-delete subscription.
        /// </summary>
        private void FixupPortfolioMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (PortfolioMilestoneProjectGroupMilestone item in e.NewItems)
                {
                    // Setting the back reference runs the item's own fixup, which relies on
                    // Contains checks to avoid adding it twice.
                    item.ProjectGroupMilestone = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // The item starts tracking first, so its own edits are recorded alongside
                        // this collection change.
                        ChangeTracker.RecordAdditionToCollectionProperties("PortfolioMilestones", item);
                    }
                    // The subscription is made with tracking on or off, so the item reacts to this
                    // milestone's state changes in both cases.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (PortfolioMilestoneProjectGroupMilestone item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here; an item already
                    // moved to another milestone keeps its new link.
                    if (ReferenceEquals(item.ProjectGroupMilestone, this))
                    {
                        item.ProjectGroupMilestone = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PortfolioMilestones", item);
                        // A removed link that was never saved (Added) is simply dropped. Any other
                        // item is marked deleted, so removal from this collection deletes the
                        // link.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribed so a detached item no longer reacts to this milestone's
                    // deletion.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Same handling as FixupPortfolioMilestones, applied to ProjectReleases.
        /// </summary>
        private void FixupProjectReleases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProjectGroupMilestoneProjectRelease item in e.NewItems)
                {
                    item.ProjectGroupMilestone = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProjectReleases", item);
                    }
                    // The cascade-delete subscription for this collection is made here, whether or
                    // not tracking is on.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProjectGroupMilestoneProjectRelease item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProjectGroupMilestone, this))
                    {
                        item.ProjectGroupMilestone = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProjectReleases", item);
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
        /// Requirements are handled more lightly: they get back references and tracker records, but
        /// no cascade-delete subscription and no MarkAsDeleted.
        /// </summary>
        private void FixupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (ProjectGroupRequirement item in e.NewItems)
                {
                    // Requirement links to this milestone through its Milestone property rather
                    // than a ProjectGroupMilestone property.
                    item.Milestone = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Requirements", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (ProjectGroupRequirement item in e.OldItems)
                {
                    if (ReferenceEquals(item.Milestone, this))
                    {
                        item.Milestone = null;
                    }
                    // A removed requirement is only unlinked and recorded as a collection removal;
                    // its own state is left as is.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Requirements", item);
                    }
                }
            }
        }

        #endregion

    
        //Needed to implement base class members
        public const string ARTIFACT_PREFIX = "GM";
    
        /// <summary>
        /// Returns the artifact prefix
        /// </summary>
        override public string ArtifactPrefix
        {
            // Returns the constant prefix used to build ArtifactToken.
            get
            {
                return ARTIFACT_PREFIX;
            }
        }
    
        /// <summary>
        /// Returns the artifact type (used by concurrency and history management)
        /// </summary>
        override public Artifact.ArtifactTypeEnum ArtifactType
        {
            get
            {
                // Reports ProgramMilestone as the artifact type for this entity.
                return Artifact.ArtifactTypeEnum.ProgramMilestone;
            }
        }
    
        /// <summary>
        /// Returns the full artifact token
        /// </summary>
        override public string ArtifactToken
        {
            // The token is the prefix, a colon and the key. For example, ProjectGroupMilestoneId
            // 42 gives "GM:42".
            get
            {
                return this.ArtifactPrefix + ":" + ProjectGroupMilestoneId;
            }
        }
    
        override public int ArtifactId
        {
            // The artifact id is the entity key itself, so it changes only under the same rules as
            // ProjectGroupMilestoneId.
            get
            {
                return this.ProjectGroupMilestoneId;
            }
        }
    }
}
