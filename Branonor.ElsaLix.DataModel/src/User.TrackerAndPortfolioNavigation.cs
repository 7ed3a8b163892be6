/*
 * Defines the change-tracked navigation side of User: each property exposes a lazily created
 * TrackableCollection of related entities, and ChangeTracker supplies the ObjectChangeTracker
 * whose ObjectStateChanging event this user listens to through HandleObjectStateChanging. Every
 * collection getter creates an empty collection on first read and hooks its CollectionChanged
 * event to a matching Fixup method, so callers never see null. Setters replace a whole collection
 * only while change tracking is off; they move the CollectionChanged hook from the old collection
 * to the new one, and for some collections they also move each item's HandleCascadeDelete
 * subscription onto this user's tracker. OnPropertyChanged marks the tracker Modified for scalar
 * edits, while OnNavigationPropertyChanged only raises PropertyChanged.
 */
namespace Branonor.ElsaLix.DataModel {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    
    // Each KnownType attribute lets the data contract serializer recognise that type when it
    // appears in a serialized User graph where the declared member type differs, so a list naming
    // one type per attribute must grow whenever a new related type can be reached from User; a
    // type left off fails to deserialize when met in such a position.
    [KnownType(typeof(DashboardUserPersonalization))]
    [KnownType(typeof(UserCollectionEntry))]
    [KnownType(typeof(UserProfile))]
    [KnownType(typeof(ProjectUser))]
    [KnownType(typeof(ProjectCollectionEntry))]
    [KnownType(typeof(ProjectGroupUser))]
    [KnownType(typeof(UserArtifactField))]
    [KnownType(typeof(UserCustomProperty))]
    [KnownType(typeof(SavedReport))]
    [KnownType(typeof(ReportGenerated))]
    [KnownType(typeof(Requirement))]
    [KnownType(typeof(RequirementUser))]
    [KnownType(typeof(SavedFilter))]
    [KnownType(typeof(Task))]
    [KnownType(typeof(Message))]
    [KnownType(typeof(User))]
    [KnownType(typeof(TaraVaultUser))]
    [KnownType(typeof(Incident))]
    [KnownType(typeof(IncidentResolution))]
    [KnownType(typeof(ArtifactLink))]
    [KnownType(typeof(Attachment))]
    [KnownType(typeof(AttachmentVersion))]
    [KnownType(typeof(ReleaseDiscussion))]
    [KnownType(typeof(RequirementDiscussion))]
    [KnownType(typeof(TaskDiscussion))]
    [KnownType(typeof(TestCaseDiscussion))]
    [KnownType(typeof(TestSetDiscussion))]
    [KnownType(typeof(HistoryChangeSet))]
    [KnownType(typeof(Release))]
    [KnownType(typeof(ReleaseUser))]
    [KnownType(typeof(TestCase))]
    [KnownType(typeof(TestRun))]
    [KnownType(typeof(TestRunsPending))]
    [KnownType(typeof(TestSet))]
    [KnownType(typeof(TestSetTestCase))]
    [KnownType(typeof(DataSyncUserMapping))]
    [KnownType(typeof(NotificationUserSubscription))]
    [KnownType(typeof(ArtifactMessage))]
    [KnownType(typeof(DocumentDiscussion))]
    [KnownType(typeof(GlobalOAuthProvider))]
    [KnownType(typeof(AllocationActual))]
    [KnownType(typeof(ProjectBaseline))]
    [KnownType(typeof(Risk))]
    [KnownType(typeof(RiskDiscussion))]
    [KnownType(typeof(TimecardEntry))]
    [KnownType(typeof(UserIdea))]
    [KnownType(typeof(TrackMessage))]
    [KnownType(typeof(UserPageViewed))]
    [KnownType(typeof(ProjectTemplate))]
    [KnownType(typeof(MultiApproverExecuted))]
    [KnownType(typeof(Timecard))]
    [KnownType(typeof(UserRecentArtifact))]
    [KnownType(typeof(UserRecentProject))]
    [KnownType(typeof(SystemHistoryChangeset))]
    [KnownType(typeof(ProjectTeamUser))]
    [KnownType(typeof(BoardSavedView))]
    [KnownType(typeof(PortfolioUser))]
    [KnownType(typeof(SessionHistory))]
    [KnownType(typeof(PortfolioMilestone))]
    [KnownType(typeof(PortfolioRequirement))]
    [KnownType(typeof(ProjectGroupMilestone))]
    [KnownType(typeof(ProjectGroupRequirement))]
    [KnownType(typeof(UserSystemArtifactField))]
    [KnownType(typeof(UserSystemCustomPropertyField))]
    [KnownType(typeof(ProjectGroupRequirementUser))]
    [KnownType(typeof(Team))]
    [KnownType(typeof(PluginStorage))]
    public partial class User : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged {

        /// <summary>
        /// Serialized with the entity so the tracked state travels with it. The getter never
        /// returns null: on first read it builds a fresh ObjectChangeTracker and subscribes
        /// HandleObjectStateChanging, so every collection setter below that reads ChangeTracker
        /// also creates a tracker as a side effect if none exists yet.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker {
            get {
                // The subscription is made only at creation time, so one tracker instance never
                // carries the handler twice no matter how often the getter runs.
                if ((_changeTracker == null)) {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Assigning a tracker moves the HandleObjectStateChanging subscription: the old
            // tracker is detached first so it stops calling back into this user, then the new one
            // is attached. Assigning the same instance still detaches and reattaches, leaving
            // exactly one subscription.
            set {
                if ((_changeTracker != null)) {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Null is accepted here; the field then stays null until the next read of the
                // getter, which creates and wires a brand-new tracker rather than restoring the
                // previous one.
                _changeTracker = value;
                if ((_changeTracker != null)) {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Backing field for ProjectTeams; it stays null until the getter or setter first touches
        /// it, and it is the collection whose CollectionChanged event drives FixupProjectTeams.
        /// </summary>
        private TrackableCollection<ProjectTeamUser> _projectTeams;
        [DataMember]
        public TrackableCollection<ProjectTeamUser> ProjectTeams {
            get {
                // Lazy creation means a User read off the wire with no ProjectTeams still returns
                // an empty, already-hooked collection, so adding to it goes through
                // FixupProjectTeams like any other edit.
                if ((_projectTeams == null)) {
                    _projectTeams = new TrackableCollection<ProjectTeamUser>();
                    _projectTeams.CollectionChanged += FixupProjectTeams;
                }
                return _projectTeams;
            }
            set {
                // Assigning the instance already held is a no-op: no exception even when tracking
                // is on, no handler churn and no PropertyChanged event.
                if (!ReferenceEquals(_projectTeams, value)) {
                    // Replacing the collection object is rejected with InvalidOperationException
                    // whenever ChangeTracker.ChangeTrackingEnabled is true, so with tracking on
                    // callers must add to or remove from the existing collection instead. The same
                    // guard appears in every collection setter in this class.
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked before the swap so later edits to a discarded
                    // collection no longer run FixupProjectTeams against this user.
                    if ((_projectTeams != null)) {
                        _projectTeams.CollectionChanged -= FixupProjectTeams;
                    }
                    _projectTeams = value;
                    // A null value is stored as is; the next getter read then replaces it with a
                    // new empty collection, so null effectively resets the navigation.
                    if ((_projectTeams != null)) {
                        _projectTeams.CollectionChanged += FixupProjectTeams;
                    }
                    // Uses the navigation variant, which raises PropertyChanged but leaves
                    // ChangeTracker.State alone, so swapping a collection does not by itself mark
                    // the user Modified.
                    this.OnNavigationPropertyChanged("ProjectTeams");
                }
            }
        }

        /// <summary>
        /// Same lazy-create and hook-moving pattern as ProjectTeams, wired to FixupSavedBoardViews;
        /// items in this collection get no HandleCascadeDelete subscription from this setter.
        /// </summary>
        private TrackableCollection<BoardSavedView> _savedBoardViews;
        [DataMember]
        public TrackableCollection<BoardSavedView> SavedBoardViews {
            get {
                if ((_savedBoardViews == null)) {
                    _savedBoardViews = new TrackableCollection<BoardSavedView>();
                    _savedBoardViews.CollectionChanged += FixupSavedBoardViews;
                }
                return _savedBoardViews;
            }
            set {
                if (!ReferenceEquals(_savedBoardViews, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_savedBoardViews != null)) {
                        _savedBoardViews.CollectionChanged -= FixupSavedBoardViews;
                    }
                    _savedBoardViews = value;
                    if ((_savedBoardViews != null)) {
                        _savedBoardViews.CollectionChanged += FixupSavedBoardViews;
                    }
                    this.OnNavigationPropertyChanged("SavedBoardViews");
                }
            }
        }

        /// <summary>
        /// Unlike ProjectTeams, this setter also ties every PortfolioUser item to this user's
        /// tracker: each item's HandleCascadeDelete is subscribed to
        /// ChangeTracker.ObjectStateChanging, so the item reacts to this user's state changes. Only
        /// items in the collection at assignment time are wired here.
        /// </summary>
        private TrackableCollection<PortfolioUser> _portfolioMembership;
        [DataMember]
        public TrackableCollection<PortfolioUser> PortfolioMembership {
            get {
                if ((_portfolioMembership == null)) {
                    _portfolioMembership = new TrackableCollection<PortfolioUser>();
                    _portfolioMembership.CollectionChanged += FixupPortfolioMembership;
                }
                return _portfolioMembership;
            }
            set {
                if (!ReferenceEquals(_portfolioMembership, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Before the swap, each item of the outgoing collection is detached from this
                    // user's ObjectStateChanging so items no longer held by this user stop
                    // receiving its state changes; skipping this would leave them subscribed.
                    if ((_portfolioMembership != null)) {
                        _portfolioMembership.CollectionChanged -= FixupPortfolioMembership;
                        foreach (PortfolioUser item in _portfolioMembership) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // The field is replaced between the detach loop and the attach loop, so each
                    // loop walks a different collection: first the old items, then the new ones.
                    _portfolioMembership = value;
                    if ((_portfolioMembership != null)) {
                        _portfolioMembership.CollectionChanged += FixupPortfolioMembership;
                        // Each item of the incoming collection is subscribed once. If the same
                        // item appears twice in the collection it is subscribed twice, and the
                        // detach loop on a later swap removes one subscription per occurrence.
                        foreach (PortfolioUser item in _portfolioMembership) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("PortfolioMembership");
                }
            }
        }

        /// <summary>
        /// Same cascade pattern as PortfolioMembership for SessionHistory items:
        /// FixupSessionHistory handles CollectionChanged, and each item's HandleCascadeDelete is
        /// moved from the old items to the new ones on this user's tracker.
        /// </summary>
        private TrackableCollection<SessionHistory> _sessionHistory;
        [DataMember]
        public TrackableCollection<SessionHistory> SessionHistory {
            get {
                if ((_sessionHistory == null)) {
                    _sessionHistory = new TrackableCollection<SessionHistory>();
                    _sessionHistory.CollectionChanged += FixupSessionHistory;
                }
                return _sessionHistory;
            }
            set {
                if (!ReferenceEquals(_sessionHistory, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Both the detach and attach loops read ChangeTracker, so they act on whatever
                    // tracker the user holds at that moment; a tracker assigned later through the
                    // ChangeTracker setter does not inherit these item subscriptions.
                    if ((_sessionHistory != null)) {
                        _sessionHistory.CollectionChanged -= FixupSessionHistory;
                        foreach (SessionHistory item in _sessionHistory) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _sessionHistory = value;
                    if ((_sessionHistory != null)) {
                        _sessionHistory.CollectionChanged += FixupSessionHistory;
                        foreach (SessionHistory item in _sessionHistory) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("SessionHistory");
                }
            }
        }

        /// <summary>
        /// One of two PortfolioMilestone navigations on User; this one and OwnedPortfolioMilestones
        /// hold the same element type but each has its own field and Fixup handler, so an item in
        /// one is not placed in the other by these properties. No cascade subscriptions are made
        /// here.
        /// </summary>
        private TrackableCollection<PortfolioMilestone> _createdPortfolioMilestones;
        [DataMember]
        public TrackableCollection<PortfolioMilestone> CreatedPortfolioMilestones {
            get {
                if ((_createdPortfolioMilestones == null)) {
                    _createdPortfolioMilestones = new TrackableCollection<PortfolioMilestone>();
                    _createdPortfolioMilestones.CollectionChanged += FixupCreatedPortfolioMilestones;
                }
                return _createdPortfolioMilestones;
            }
            set {
                if (!ReferenceEquals(_createdPortfolioMilestones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdPortfolioMilestones != null)) {
                        _createdPortfolioMilestones.CollectionChanged -= FixupCreatedPortfolioMilestones;
                    }
                    _createdPortfolioMilestones = value;
                    if ((_createdPortfolioMilestones != null)) {
                        _createdPortfolioMilestones.CollectionChanged += FixupCreatedPortfolioMilestones;
                    }
                    this.OnNavigationPropertyChanged("CreatedPortfolioMilestones");
                }
            }
        }

        /// <summary>
        /// Second PortfolioMilestone navigation, wired to FixupOwnedPortfolioMilestones with the
        /// same guard, lazy creation and hook swap as CreatedPortfolioMilestones.
        /// </summary>
        private TrackableCollection<PortfolioMilestone> _ownedPortfolioMilestones;
        [DataMember]
        public TrackableCollection<PortfolioMilestone> OwnedPortfolioMilestones {
            get {
                if ((_ownedPortfolioMilestones == null)) {
                    _ownedPortfolioMilestones = new TrackableCollection<PortfolioMilestone>();
                    _ownedPortfolioMilestones.CollectionChanged += FixupOwnedPortfolioMilestones;
                }
                return _ownedPortfolioMilestones;
            }
            set {
                if (!ReferenceEquals(_ownedPortfolioMilestones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedPortfolioMilestones != null)) {
                        _ownedPortfolioMilestones.CollectionChanged -= FixupOwnedPortfolioMilestones;
                    }
                    _ownedPortfolioMilestones = value;
                    if ((_ownedPortfolioMilestones != null)) {
                        _ownedPortfolioMilestones.CollectionChanged += FixupOwnedPortfolioMilestones;
                    }
                    this.OnNavigationPropertyChanged("OwnedPortfolioMilestones");
                }
            }
        }

        /// <summary>
        /// PortfolioRequirement navigation paired with OwnedPortfolioRequirements; same non-cascade
        /// pattern, with FixupCreatedPortfolioRequirements handling CollectionChanged.
        /// </summary>
        private TrackableCollection<PortfolioRequirement> _createdPortfolioRequirements;
        [DataMember]
        public TrackableCollection<PortfolioRequirement> CreatedPortfolioRequirements {
            get {
                if ((_createdPortfolioRequirements == null)) {
                    _createdPortfolioRequirements = new TrackableCollection<PortfolioRequirement>();
                    _createdPortfolioRequirements.CollectionChanged += FixupCreatedPortfolioRequirements;
                }
                return _createdPortfolioRequirements;
            }
            set {
                if (!ReferenceEquals(_createdPortfolioRequirements, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdPortfolioRequirements != null)) {
                        _createdPortfolioRequirements.CollectionChanged -= FixupCreatedPortfolioRequirements;
                    }
                    _createdPortfolioRequirements = value;
                    if ((_createdPortfolioRequirements != null)) {
                        _createdPortfolioRequirements.CollectionChanged += FixupCreatedPortfolioRequirements;
                    }
                    this.OnNavigationPropertyChanged("CreatedPortfolioRequirements");
                }
            }
        }

        /// <summary>
        /// Second PortfolioRequirement navigation, kept in its own field and hooked to
        /// FixupOwnedPortfolioRequirements; setting it raises PropertyChanged for
        /// "OwnedPortfolioRequirements" only.
        /// </summary>
        private TrackableCollection<PortfolioRequirement> _ownedPortfolioRequirements;
        [DataMember]
        public TrackableCollection<PortfolioRequirement> OwnedPortfolioRequirements {
            get {
                if ((_ownedPortfolioRequirements == null)) {
                    _ownedPortfolioRequirements = new TrackableCollection<PortfolioRequirement>();
                    _ownedPortfolioRequirements.CollectionChanged += FixupOwnedPortfolioRequirements;
                }
                return _ownedPortfolioRequirements;
            }
            set {
                if (!ReferenceEquals(_ownedPortfolioRequirements, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedPortfolioRequirements != null)) {
                        _ownedPortfolioRequirements.CollectionChanged -= FixupOwnedPortfolioRequirements;
                    }
                    _ownedPortfolioRequirements = value;
                    if ((_ownedPortfolioRequirements != null)) {
                        _ownedPortfolioRequirements.CollectionChanged += FixupOwnedPortfolioRequirements;
                    }
                    this.OnNavigationPropertyChanged("OwnedPortfolioRequirements");
                }
            }
        }

        /// <summary>
        /// ProjectGroupMilestone navigation paired with OwnedProjectGroupMilestones; non-cascade
        /// pattern using FixupCreatedProjectGroupMilestones.
        /// </summary>
        private TrackableCollection<ProjectGroupMilestone> _createdProjectGroupMilestones;
        [DataMember]
        public TrackableCollection<ProjectGroupMilestone> CreatedProjectGroupMilestones {
            get {
                if ((_createdProjectGroupMilestones == null)) {
                    _createdProjectGroupMilestones = new TrackableCollection<ProjectGroupMilestone>();
                    _createdProjectGroupMilestones.CollectionChanged += FixupCreatedProjectGroupMilestones;
                }
                return _createdProjectGroupMilestones;
            }
            set {
                if (!ReferenceEquals(_createdProjectGroupMilestones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdProjectGroupMilestones != null)) {
                        _createdProjectGroupMilestones.CollectionChanged -= FixupCreatedProjectGroupMilestones;
                    }
                    _createdProjectGroupMilestones = value;
                    if ((_createdProjectGroupMilestones != null)) {
                        _createdProjectGroupMilestones.CollectionChanged += FixupCreatedProjectGroupMilestones;
                    }
                    this.OnNavigationPropertyChanged("CreatedProjectGroupMilestones");
                }
            }
        }

        /// <summary>
        /// Second ProjectGroupMilestone navigation with its own FixupOwnedProjectGroupMilestones
        /// hook and no per-item subscriptions.
        /// </summary>
        private TrackableCollection<ProjectGroupMilestone> _ownedProjectGroupMilestones;
        [DataMember]
        public TrackableCollection<ProjectGroupMilestone> OwnedProjectGroupMilestones {
            get {
                if ((_ownedProjectGroupMilestones == null)) {
                    _ownedProjectGroupMilestones = new TrackableCollection<ProjectGroupMilestone>();
                    _ownedProjectGroupMilestones.CollectionChanged += FixupOwnedProjectGroupMilestones;
                }
                return _ownedProjectGroupMilestones;
            }
            set {
                if (!ReferenceEquals(_ownedProjectGroupMilestones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedProjectGroupMilestones != null)) {
                        _ownedProjectGroupMilestones.CollectionChanged -= FixupOwnedProjectGroupMilestones;
                    }
                    _ownedProjectGroupMilestones = value;
                    if ((_ownedProjectGroupMilestones != null)) {
                        _ownedProjectGroupMilestones.CollectionChanged += FixupOwnedProjectGroupMilestones;
                    }
                    this.OnNavigationPropertyChanged("OwnedProjectGroupMilestones");
                }
            }
        }

        /// <summary>
        /// ProjectGroupRequirement navigation paired with OwnedProjectGroupRequirements;
        /// non-cascade pattern using FixupCreatedProjectGroupRequirements.
        /// </summary>
        private TrackableCollection<ProjectGroupRequirement> _createdProjectGroupRequirements;
        [DataMember]
        public TrackableCollection<ProjectGroupRequirement> CreatedProjectGroupRequirements {
            get {
                if ((_createdProjectGroupRequirements == null)) {
                    _createdProjectGroupRequirements = new TrackableCollection<ProjectGroupRequirement>();
                    _createdProjectGroupRequirements.CollectionChanged += FixupCreatedProjectGroupRequirements;
                }
                return _createdProjectGroupRequirements;
            }
            set {
                if (!ReferenceEquals(_createdProjectGroupRequirements, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdProjectGroupRequirements != null)) {
                        _createdProjectGroupRequirements.CollectionChanged -= FixupCreatedProjectGroupRequirements;
                    }
                    _createdProjectGroupRequirements = value;
                    if ((_createdProjectGroupRequirements != null)) {
                        _createdProjectGroupRequirements.CollectionChanged += FixupCreatedProjectGroupRequirements;
                    }
                    this.OnNavigationPropertyChanged("CreatedProjectGroupRequirements");
                }
            }
        }

        /// <summary>
        /// Second ProjectGroupRequirement navigation, hooked to FixupOwnedProjectGroupRequirements;
        /// as with the other pairs, replacing one collection leaves its partner untouched.
        /// </summary>
        private TrackableCollection<ProjectGroupRequirement> _ownedProjectGroupRequirements;
        [DataMember]
        public TrackableCollection<ProjectGroupRequirement> OwnedProjectGroupRequirements {
            get {
                if ((_ownedProjectGroupRequirements == null)) {
                    _ownedProjectGroupRequirements = new TrackableCollection<ProjectGroupRequirement>();
                    _ownedProjectGroupRequirements.CollectionChanged += FixupOwnedProjectGroupRequirements;
                }
                return _ownedProjectGroupRequirements;
            }
            set {
                if (!ReferenceEquals(_ownedProjectGroupRequirements, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedProjectGroupRequirements != null)) {
                        _ownedProjectGroupRequirements.CollectionChanged -= FixupOwnedProjectGroupRequirements;
                    }
                    _ownedProjectGroupRequirements = value;
                    if ((_ownedProjectGroupRequirements != null)) {
                        _ownedProjectGroupRequirements.CollectionChanged += FixupOwnedProjectGroupRequirements;
                    }
                    this.OnNavigationPropertyChanged("OwnedProjectGroupRequirements");
                }
            }
        }

        /// <summary>
        /// Cascade collection: besides moving the FixupSystemArtifactFields hook, the setter moves
        /// each UserSystemArtifactField item's HandleCascadeDelete subscription from the outgoing
        /// items to the incoming ones on this user's tracker.
        /// </summary>
        private TrackableCollection<UserSystemArtifactField> _systemArtifactFields;
        [DataMember]
        public TrackableCollection<UserSystemArtifactField> SystemArtifactFields {
            get {
                if ((_systemArtifactFields == null)) {
                    _systemArtifactFields = new TrackableCollection<UserSystemArtifactField>();
                    _systemArtifactFields.CollectionChanged += FixupSystemArtifactFields;
                }
                return _systemArtifactFields;
            }
            set {
                if (!ReferenceEquals(_systemArtifactFields, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_systemArtifactFields != null)) {
                        _systemArtifactFields.CollectionChanged -= FixupSystemArtifactFields;
                        // Detaching uses the same tracker the items were attached to only if
                        // ChangeTracker has not been reassigned in between; otherwise the removal
                        // targets the current tracker and the original subscriptions remain on the
                        // old one.
                        foreach (UserSystemArtifactField item in _systemArtifactFields) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _systemArtifactFields = value;
                    if ((_systemArtifactFields != null)) {
                        _systemArtifactFields.CollectionChanged += FixupSystemArtifactFields;
                        foreach (UserSystemArtifactField item in _systemArtifactFields) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("SystemArtifactFields");
                }
            }
        }

        /// <summary>
        /// Cascade collection for UserSystemCustomPropertyField items, following the same
        /// detach-old, swap, attach-new order as SystemArtifactFields, with
        /// FixupSystemCustomPropertyFields on CollectionChanged.
        /// </summary>
        private TrackableCollection<UserSystemCustomPropertyField> _systemCustomPropertyFields;
        [DataMember]
        public TrackableCollection<UserSystemCustomPropertyField> SystemCustomPropertyFields {
            get {
                if ((_systemCustomPropertyFields == null)) {
                    _systemCustomPropertyFields = new TrackableCollection<UserSystemCustomPropertyField>();
                    _systemCustomPropertyFields.CollectionChanged += FixupSystemCustomPropertyFields;
                }
                return _systemCustomPropertyFields;
            }
            set {
                if (!ReferenceEquals(_systemCustomPropertyFields, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_systemCustomPropertyFields != null)) {
                        _systemCustomPropertyFields.CollectionChanged -= FixupSystemCustomPropertyFields;
                        foreach (UserSystemCustomPropertyField item in _systemCustomPropertyFields) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _systemCustomPropertyFields = value;
                    if ((_systemCustomPropertyFields != null)) {
                        _systemCustomPropertyFields.CollectionChanged += FixupSystemCustomPropertyFields;
                        foreach (UserSystemCustomPropertyField item in _systemCustomPropertyFields) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("SystemCustomPropertyFields");
                }
            }
        }

        /// <summary>
        /// Cascade collection for ProjectGroupRequirementUser items; the setter moves both the
        /// FixupProjectGroupRequirementHierarchy hook and each item's HandleCascadeDelete
        /// subscription.
        /// </summary>
        private TrackableCollection<ProjectGroupRequirementUser> _projectGroupRequirementHierarchy;
        [DataMember]
        public TrackableCollection<ProjectGroupRequirementUser> ProjectGroupRequirementHierarchy {
            get {
                if ((_projectGroupRequirementHierarchy == null)) {
                    _projectGroupRequirementHierarchy = new TrackableCollection<ProjectGroupRequirementUser>();
                    _projectGroupRequirementHierarchy.CollectionChanged += FixupProjectGroupRequirementHierarchy;
                }
                return _projectGroupRequirementHierarchy;
            }
            set {
                if (!ReferenceEquals(_projectGroupRequirementHierarchy, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_projectGroupRequirementHierarchy != null)) {
                        _projectGroupRequirementHierarchy.CollectionChanged -= FixupProjectGroupRequirementHierarchy;
                        foreach (ProjectGroupRequirementUser item in _projectGroupRequirementHierarchy) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projectGroupRequirementHierarchy = value;
                    if ((_projectGroupRequirementHierarchy != null)) {
                        _projectGroupRequirementHierarchy.CollectionChanged += FixupProjectGroupRequirementHierarchy;
                        foreach (ProjectGroupRequirementUser item in _projectGroupRequirementHierarchy) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("ProjectGroupRequirementHierarchy");
                }
            }
        }

        /// <summary>
        /// Non-cascade Team navigation hooked to FixupTeamsAdministrated; items get no
        /// HandleCascadeDelete subscription from this setter.
        /// </summary>
        private TrackableCollection<Team> _teamsAdministrated;
        [DataMember]
        public TrackableCollection<Team> TeamsAdministrated {
            get {
                if ((_teamsAdministrated == null)) {
                    _teamsAdministrated = new TrackableCollection<Team>();
                    _teamsAdministrated.CollectionChanged += FixupTeamsAdministrated;
                }
                return _teamsAdministrated;
            }
            set {
                if (!ReferenceEquals(_teamsAdministrated, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_teamsAdministrated != null)) {
                        _teamsAdministrated.CollectionChanged -= FixupTeamsAdministrated;
                    }
                    _teamsAdministrated = value;
                    if ((_teamsAdministrated != null)) {
                        _teamsAdministrated.CollectionChanged += FixupTeamsAdministrated;
                    }
                    this.OnNavigationPropertyChanged("TeamsAdministrated");
                }
            }
        }

        /// <summary>
        /// Cascade collection of PluginStorage items under the name TST_PLUGIN_STORAGE, wired to
        /// FixupTST_PLUGIN_STORAGE; the PropertyChanged name raised is that exact string.
        /// </summary>
        private TrackableCollection<PluginStorage> _tST_PLUGIN_STORAGE;
        [DataMember]
        public TrackableCollection<PluginStorage> TST_PLUGIN_STORAGE {
            get {
                if ((_tST_PLUGIN_STORAGE == null)) {
                    _tST_PLUGIN_STORAGE = new TrackableCollection<PluginStorage>();
                    _tST_PLUGIN_STORAGE.CollectionChanged += FixupTST_PLUGIN_STORAGE;
                }
                return _tST_PLUGIN_STORAGE;
            }
            set {
                if (!ReferenceEquals(_tST_PLUGIN_STORAGE, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_tST_PLUGIN_STORAGE != null)) {
                        _tST_PLUGIN_STORAGE.CollectionChanged -= FixupTST_PLUGIN_STORAGE;
                        // With a null outgoing collection this loop is skipped entirely, so the
                        // first assignment only attaches and never detaches.
                        foreach (PluginStorage item in _tST_PLUGIN_STORAGE) {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _tST_PLUGIN_STORAGE = value;
                    if ((_tST_PLUGIN_STORAGE != null)) {
                        _tST_PLUGIN_STORAGE.CollectionChanged += FixupTST_PLUGIN_STORAGE;
                        foreach (PluginStorage item in _tST_PLUGIN_STORAGE) {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    this.OnNavigationPropertyChanged("TST_PLUGIN_STORAGE");
                }
            }
        }
    
        /// <summary>
        /// Called for scalar property edits: it promotes the tracked state to Modified, then
        /// notifies listeners. Example: a user in Unchanged becomes Modified; one in Added stays
        /// Added and one in Deleted stays Deleted, so a new user is not turned into an update and a
        /// deleted user is not revived.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Reading ChangeTracker here creates a tracker if none exists, so a first edit on an
            // untracked user leaves it Modified rather than failing on null.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // The event is raised only when at least one handler is registered, so an entity with
            // no listeners still gets its state change above.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged for navigation swaps without touching ChangeTracker.State; the
        /// collection setters rely on this so replacing a collection is announced to listeners but
        /// does not mark the user itself Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
