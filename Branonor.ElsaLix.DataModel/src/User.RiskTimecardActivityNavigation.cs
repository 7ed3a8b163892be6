/*
 * Exposes the User's navigation properties: nineteen lazily created TrackableCollection properties
 * and one single GlobalOAuthProvider reference, each marked with DataMember. Each collection
 * getter builds an empty collection on first read and attaches that property's Fixup handler to
 * CollectionChanged, so the handler is in place whether the collection came from the getter or the
 * setter. A collection setter may only swap in a whole new collection while
 * ChangeTracker.ChangeTrackingEnabled is false. It detaches the handler from the old collection,
 * attaches it to the new one, then calls OnNavigationPropertyChanged with the property name. Five
 * of the collections also move each item's HandleCascadeDelete subscription on
 * ChangeTracker.ObjectStateChanging from the old items to the new ones.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace Branonor.ElsaLix.DataModel
{
    public partial class User : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// ArtifactSubscriptions is one of the five collections whose items are bound to this
        /// user's change tracker. Besides the CollectionChanged hook, every
        /// NotificationUserSubscription present when a collection is assigned gets its
        /// HandleCascadeDelete subscribed to ChangeTracker.ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<NotificationUserSubscription> ArtifactSubscriptions
        {
            get
            {
                // Lazy creation means this getter never returns null. Reading the property is
                // enough to allocate an empty collection, even while change tracking is on,
                // because only the setter checks ChangeTrackingEnabled.
                if (this._artifactSubscriptions == null)
                {
                    this._artifactSubscriptions = new TrackableCollection<NotificationUserSubscription>();
                    // The hook is attached as soon as the collection is created, so adds and
                    // removes made through the returned instance reach FixupArtifactSubscriptions.
                    // A collection built here without the hook would change without running the
                    // fixup.
                    this._artifactSubscriptions.CollectionChanged += FixupArtifactSubscriptions;
                }
                return this._artifactSubscriptions;
            }
            set
            {
                // Assigning the collection already held does nothing: no exception, no handler
                // changes and no OnNavigationPropertyChanged call.
                if ((_artifactSubscriptions != value))
                {
                    // Replacing the whole collection is refused while tracking is on. The throw
                    // happens before any field or handler is touched, so the user stays exactly as
                    // it was, and callers must edit the existing collection instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The outgoing collection is unhooked first. Otherwise later edits to it, by
                    // anyone still holding a reference, would keep running
                    // FixupArtifactSubscriptions against this user.
                    if ((_artifactSubscriptions != null))
                    {
                        _artifactSubscriptions.CollectionChanged -= FixupArtifactSubscriptions;
                        // Each item of the outgoing collection is removed from
                        // ObjectStateChanging. Without this, items no longer in this user's
                        // collection would still have HandleCascadeDelete called when this user's
                        // tracker raises the event.
                        foreach (NotificationUserSubscription notificationusersubscription in _artifactSubscriptions)
                        {
                            ChangeTracker.ObjectStateChanging -= notificationusersubscription.HandleCascadeDelete;
                        }
                    }
                    // Null is accepted. Handlers are hooked only for a non-null value, and the
                    // next read creates a fresh collection. Example: set null, then read; the
                    // getter returns a new empty collection with FixupArtifactSubscriptions
                    // attached and no item subscriptions.
                    _artifactSubscriptions = value;
                    if ((_artifactSubscriptions != null))
                    {
                        _artifactSubscriptions.CollectionChanged += FixupArtifactSubscriptions;
                        // Subscriptions are added once per entry, so a collection holding three
                        // subscriptions adds three handlers to ObjectStateChanging. An item
                        // present in both the old and the new collection ends with one handler,
                        // since it was removed in the loop above.
                        foreach (NotificationUserSubscription notificationusersubscription in _artifactSubscriptions)
                        {
                            ChangeTracker.ObjectStateChanging += notificationusersubscription.HandleCascadeDelete;
                        }
                    }
                    // The notification runs only after the field, the CollectionChanged hook and
                    // the item subscriptions all refer to the new collection. Listeners that read
                    // the property therefore see the final state.
                    OnNavigationPropertyChanged("ArtifactSubscriptions");
                }
            }
        }
        /// <summary>
        /// ArtifactMessages uses the same lazy getter and guarded setter, but its ArtifactMessage
        /// items get no ObjectStateChanging subscription. Only the CollectionChanged hook moves
        /// from the old collection to the new one.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArtifactMessage> ArtifactMessages
        {
            get
            {
                if (this._artifactMessages == null)
                {
                    this._artifactMessages = new TrackableCollection<ArtifactMessage>();
                    this._artifactMessages.CollectionChanged += FixupArtifactMessages;
                }
                return this._artifactMessages;
            }
            set
            {
                if ((_artifactMessages != value))
                {
                    // With tracking enabled, the old collection and its FixupArtifactMessages hook
                    // stay in place, and the caller gets InvalidOperationException.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_artifactMessages != null))
                    {
                        // Unhooking before the field changes keeps FixupArtifactMessages attached
                        // to exactly one collection at a time. Skipping it would leave a discarded
                        // collection still driving the handler.
                        _artifactMessages.CollectionChanged -= FixupArtifactMessages;
                    }
                    _artifactMessages = value;
                    if ((_artifactMessages != null))
                    {
                        _artifactMessages.CollectionChanged += FixupArtifactMessages;
                    }
                    OnNavigationPropertyChanged("ArtifactMessages");
                }
            }
        }
        /// <summary>
        /// DocumentDiscussions follows the hook-only pattern: no per-item cascade subscriptions,
        /// and the handler moves with the collection on assignment.
        /// </summary>
        [DataMember]
        public TrackableCollection<DocumentDiscussion> DocumentDiscussions
        {
            get
            {
                // The first read allocates the collection and subscribes FixupDocumentDiscussions.
                // Later reads return that same instance until the setter replaces it.
                if (this._documentDiscussions == null)
                {
                    this._documentDiscussions = new TrackableCollection<DocumentDiscussion>();
                    this._documentDiscussions.CollectionChanged += FixupDocumentDiscussions;
                }
                return this._documentDiscussions;
            }
            set
            {
                if ((_documentDiscussions != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_documentDiscussions != null))
                    {
                        _documentDiscussions.CollectionChanged -= FixupDocumentDiscussions;
                    }
                    // Assigning null leaves no collection hooked. The next getter call recreates
                    // an empty one, so consumers never observe null through this property.
                    _documentDiscussions = value;
                    if ((_documentDiscussions != null))
                    {
                        _documentDiscussions.CollectionChanged += FixupDocumentDiscussions;
                    }
                    OnNavigationPropertyChanged("DocumentDiscussions");
                }
            }
        }
        /// <summary>
        /// OAuthProviders is the one single-reference navigation here. There is no lazy creation,
        /// so the getter can return null. There is also no ChangeTrackingEnabled guard, so it can
        /// be reassigned while tracking is on.
        /// </summary>
        [DataMember]
        public GlobalOAuthProvider OAuthProviders
        {
            get
            {
                return this._oAuthProviders;
            }
            set
            {
                // Reassigning the same provider does nothing. Setting null over a non-null
                // provider still runs the fixup, with the old provider passed as previousValue.
                if ((_oAuthProviders != value))
                {
                    // The old reference is captured before the field is overwritten because
                    // FixupOAuthProviders receives it after the field already holds the new value.
                    // Swapping these two lines would pass the new provider as the previous one.
                    GlobalOAuthProvider previousValue = this._oAuthProviders;
                    this._oAuthProviders = value;
                    // The fixup runs before the notification, so listeners of
                    // OnNavigationPropertyChanged see the state the fixup leaves behind.
                    FixupOAuthProviders(previousValue, false);
                    OnNavigationPropertyChanged("OAuthProviders");
                }
            }
        }
        /// <summary>
        /// ActualAllocations is the second collection that carries per-item cascade wiring. Each
        /// AllocationActual in an assigned collection has its HandleCascadeDelete attached to this
        /// user's ObjectStateChanging event.
        /// </summary>
        [DataMember]
        public TrackableCollection<AllocationActual> ActualAllocations
        {
            get
            {
                // Reading allocates an empty collection but subscribes no items, since a new
                // collection has none. Only the setter loops over items.
                if (this._actualAllocations == null)
                {
                    this._actualAllocations = new TrackableCollection<AllocationActual>();
                    this._actualAllocations.CollectionChanged += FixupActualAllocations;
                }
                return this._actualAllocations;
            }
            set
            {
                if ((_actualAllocations != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_actualAllocations != null))
                    {
                        _actualAllocations.CollectionChanged -= FixupActualAllocations;
                        // The old allocations are unsubscribed one by one, mirroring the loop
                        // below. Together the two loops make the set of subscribed allocations
                        // follow whichever collection was last assigned.
                        foreach (AllocationActual allocationactual in _actualAllocations)
                        {
                            ChangeTracker.ObjectStateChanging -= allocationactual.HandleCascadeDelete;
                        }
                    }
                    // Example: replacing a collection of two allocations with one of four removes
                    // two handlers and adds four, leaving four allocations listening to
                    // ObjectStateChanging.
                    _actualAllocations = value;
                    if ((_actualAllocations != null))
                    {
                        _actualAllocations.CollectionChanged += FixupActualAllocations;
                        foreach (AllocationActual allocationactual in _actualAllocations)
                        {
                            ChangeTracker.ObjectStateChanging += allocationactual.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ActualAllocations");
                }
            }
        }
        /// <summary>
        /// CreatedBaselines keeps only the CollectionChanged hook. Its ProjectBaseline items are
        /// not wired to ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectBaseline> CreatedBaselines
        {
            get
            {
                if (this._createdBaselines == null)
                {
                    this._createdBaselines = new TrackableCollection<ProjectBaseline>();
                    this._createdBaselines.CollectionChanged += FixupCreatedBaselines;
                }
                return this._createdBaselines;
            }
            set
            {
                if ((_createdBaselines != value))
                {
                    // The same tracking guard applies. Callers that need different baselines while
                    // tracking is on must add to or remove from the existing collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdBaselines != null))
                    {
                        _createdBaselines.CollectionChanged -= FixupCreatedBaselines;
                    }
                    _createdBaselines = value;
                    if ((_createdBaselines != null))
                    {
                        _createdBaselines.CollectionChanged += FixupCreatedBaselines;
                    }
                    OnNavigationPropertyChanged("CreatedBaselines");
                }
            }
        }
        /// <summary>
        /// CreatedRisks and OwnedRisks both hold Risk items but use separate fields and separate
        /// fixup handlers. Replacing one leaves the other's collection and hook untouched.
        /// </summary>
        [DataMember]
        public TrackableCollection<Risk> CreatedRisks
        {
            get
            {
                if (this._createdRisks == null)
                {
                    this._createdRisks = new TrackableCollection<Risk>();
                    this._createdRisks.CollectionChanged += FixupCreatedRisks;
                }
                return this._createdRisks;
            }
            set
            {
                if ((_createdRisks != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_createdRisks != null))
                    {
                        _createdRisks.CollectionChanged -= FixupCreatedRisks;
                    }
                    // Only FixupCreatedRisks moves to the new collection; FixupOwnedRisks stays on
                    // the OwnedRisks collection.
                    _createdRisks = value;
                    if ((_createdRisks != null))
                    {
                        _createdRisks.CollectionChanged += FixupCreatedRisks;
                    }
                    OnNavigationPropertyChanged("CreatedRisks");
                }
            }
        }
        /// <summary>
        /// OwnedRisks is the second Risk collection. Its setter follows the same guarded, hook-only
        /// swap as CreatedRisks, with no item subscriptions.
        /// </summary>
        [DataMember]
        public TrackableCollection<Risk> OwnedRisks
        {
            get
            {
                if (this._ownedRisks == null)
                {
                    this._ownedRisks = new TrackableCollection<Risk>();
                    this._ownedRisks.CollectionChanged += FixupOwnedRisks;
                }
                return this._ownedRisks;
            }
            set
            {
                if ((_ownedRisks != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedRisks != null))
                    {
                        _ownedRisks.CollectionChanged -= FixupOwnedRisks;
                    }
                    // Assigning a collection that already contains risks does not replay
                    // CollectionChanged for them. The handler is attached after the items are
                    // already in the collection, so it sees only later edits.
                    _ownedRisks = value;
                    if ((_ownedRisks != null))
                    {
                        _ownedRisks.CollectionChanged += FixupOwnedRisks;
                    }
                    OnNavigationPropertyChanged("OwnedRisks");
                }
            }
        }
        /// <summary>
        /// RiskDiscussions follows the hook-only pattern for RiskDiscussion items.
        /// </summary>
        [DataMember]
        public TrackableCollection<RiskDiscussion> RiskDiscussions
        {
            get
            {
                if (this._riskDiscussions == null)
                {
                    this._riskDiscussions = new TrackableCollection<RiskDiscussion>();
                    this._riskDiscussions.CollectionChanged += FixupRiskDiscussions;
                }
                return this._riskDiscussions;
            }
            set
            {
                // As in every collection setter, an equal value skips the guard entirely. So
                // re-assigning the current collection does not throw even while tracking is
                // enabled.
                if ((_riskDiscussions != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_riskDiscussions != null))
                    {
                        _riskDiscussions.CollectionChanged -= FixupRiskDiscussions;
                    }
                    _riskDiscussions = value;
                    if ((_riskDiscussions != null))
                    {
                        _riskDiscussions.CollectionChanged += FixupRiskDiscussions;
                    }
                    OnNavigationPropertyChanged("RiskDiscussions");
                }
            }
        }
        /// <summary>
        /// TimecardEntries is hook-only. TimecardEntry items are not subscribed to
        /// ObjectStateChanging when a collection is assigned.
        /// </summary>
        [DataMember]
        public TrackableCollection<TimecardEntry> TimecardEntries
        {
            get
            {
                if (this._timecardEntries == null)
                {
                    this._timecardEntries = new TrackableCollection<TimecardEntry>();
                    this._timecardEntries.CollectionChanged += FixupTimecardEntries;
                }
                return this._timecardEntries;
            }
            set
            {
                if ((_timecardEntries != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_timecardEntries != null))
                    {
                        _timecardEntries.CollectionChanged -= FixupTimecardEntries;
                    }
                    // The replacement happens between the unhook and the rehook, so at no point is
                    // FixupTimecardEntries attached to both collections.
                    _timecardEntries = value;
                    if ((_timecardEntries != null))
                    {
                        _timecardEntries.CollectionChanged += FixupTimecardEntries;
                    }
                    OnNavigationPropertyChanged("TimecardEntries");
                }
            }
        }
        /// <summary>
        /// Ideas holds UserIdea items with the hook-only pattern.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserIdea> Ideas
        {
            get
            {
                if (this._ideas == null)
                {
                    this._ideas = new TrackableCollection<UserIdea>();
                    this._ideas.CollectionChanged += FixupIdeas;
                }
                return this._ideas;
            }
            set
            {
                // An exception from the tracking guard happens before the unhook, so a rejected
                // assignment cannot leave the current collection detached from FixupIdeas.
                if ((_ideas != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ideas != null))
                    {
                        _ideas.CollectionChanged -= FixupIdeas;
                    }
                    _ideas = value;
                    if ((_ideas != null))
                    {
                        _ideas.CollectionChanged += FixupIdeas;
                    }
                    OnNavigationPropertyChanged("Ideas");
                }
            }
        }
        /// <summary>
        /// TrackMessages is hook-only for TrackMessage items. Its guard message is shared with
        /// every other collection setter, so the exception text does not name the property.
        /// </summary>
        [DataMember]
        public TrackableCollection<TrackMessage> TrackMessages
        {
            get
            {
                if (this._trackMessages == null)
                {
                    this._trackMessages = new TrackableCollection<TrackMessage>();
                    this._trackMessages.CollectionChanged += FixupTrackMessages;
                }
                return this._trackMessages;
            }
            set
            {
                if ((_trackMessages != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_trackMessages != null))
                    {
                        _trackMessages.CollectionChanged -= FixupTrackMessages;
                    }
                    // After this line, _trackMessages may be null. The getter restores an empty
                    // collection on its next call.
                    _trackMessages = value;
                    if ((_trackMessages != null))
                    {
                        _trackMessages.CollectionChanged += FixupTrackMessages;
                    }
                    OnNavigationPropertyChanged("TrackMessages");
                }
            }
        }
        /// <summary>
        /// PagesViewed is the third collection with per-item cascade wiring. Every UserPageViewed
        /// present at assignment time has its HandleCascadeDelete attached to ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserPageViewed> PagesViewed
        {
            get
            {
                if (this._pagesViewed == null)
                {
                    this._pagesViewed = new TrackableCollection<UserPageViewed>();
                    this._pagesViewed.CollectionChanged += FixupPagesViewed;
                }
                return this._pagesViewed;
            }
            set
            {
                if ((_pagesViewed != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_pagesViewed != null))
                    {
                        _pagesViewed.CollectionChanged -= FixupPagesViewed;
                        // Removing the old pages' handlers before swapping prevents the discarded
                        // items from still reacting to this user's ObjectStateChanging event.
                        foreach (UserPageViewed userpageviewed in _pagesViewed)
                        {
                            ChangeTracker.ObjectStateChanging -= userpageviewed.HandleCascadeDelete;
                        }
                    }
                    _pagesViewed = value;
                    if ((_pagesViewed != null))
                    {
                        _pagesViewed.CollectionChanged += FixupPagesViewed;
                        // An empty new collection adds no handlers. A null one skips this loop
                        // entirely, because the whole block is guarded by the null check.
                        foreach (UserPageViewed userpageviewed in _pagesViewed)
                        {
                            ChangeTracker.ObjectStateChanging += userpageviewed.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("PagesViewed");
                }
            }
        }
        /// <summary>
        /// OwnedProjectTemplates is hook-only for ProjectTemplate items.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectTemplate> OwnedProjectTemplates
        {
            get
            {
                if (this._ownedProjectTemplates == null)
                {
                    this._ownedProjectTemplates = new TrackableCollection<ProjectTemplate>();
                    this._ownedProjectTemplates.CollectionChanged += FixupOwnedProjectTemplates;
                }
                return this._ownedProjectTemplates;
            }
            set
            {
                if ((_ownedProjectTemplates != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_ownedProjectTemplates != null))
                    {
                        _ownedProjectTemplates.CollectionChanged -= FixupOwnedProjectTemplates;
                    }
                    // Note the order here: unhook old, store new, hook new, notify. Moving the
                    // notification earlier would let listeners see a collection not yet wired to
                    // FixupOwnedProjectTemplates.
                    _ownedProjectTemplates = value;
                    if ((_ownedProjectTemplates != null))
                    {
                        _ownedProjectTemplates.CollectionChanged += FixupOwnedProjectTemplates;
                    }
                    OnNavigationPropertyChanged("OwnedProjectTemplates");
                }
            }
        }
        /// <summary>
        /// MultiApprovedExecutedChanges holds MultiApproverExecuted items and follows the hook-only
        /// pattern. The property name and the notification string both read
        /// MultiApprovedExecutedChanges.
        /// </summary>
        [DataMember]
        public TrackableCollection<MultiApproverExecuted> MultiApprovedExecutedChanges
        {
            get
            {
                if (this._multiApprovedExecutedChanges == null)
                {
                    this._multiApprovedExecutedChanges = new TrackableCollection<MultiApproverExecuted>();
                    this._multiApprovedExecutedChanges.CollectionChanged += FixupMultiApprovedExecutedChanges;
                }
                return this._multiApprovedExecutedChanges;
            }
            set
            {
                if ((_multiApprovedExecutedChanges != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_multiApprovedExecutedChanges != null))
                    {
                        _multiApprovedExecutedChanges.CollectionChanged -= FixupMultiApprovedExecutedChanges;
                    }
                    _multiApprovedExecutedChanges = value;
                    if ((_multiApprovedExecutedChanges != null))
                    {
                        _multiApprovedExecutedChanges.CollectionChanged += FixupMultiApprovedExecutedChanges;
                    }
                    // The string passed must match the property name, because it is the only
                    // identifier listeners receive for this change.
                    OnNavigationPropertyChanged("MultiApprovedExecutedChanges");
                }
            }
        }
        /// <summary>
        /// SubmittedTimecards and ApprovedTimecards both hold Timecard items through independent
        /// fields and handlers. A timecard can be placed in either collection without touching the
        /// other's hook.
        /// </summary>
        [DataMember]
        public TrackableCollection<Timecard> SubmittedTimecards
        {
            get
            {
                if (this._submittedTimecards == null)
                {
                    this._submittedTimecards = new TrackableCollection<Timecard>();
                    this._submittedTimecards.CollectionChanged += FixupSubmittedTimecards;
                }
                return this._submittedTimecards;
            }
            set
            {
                if ((_submittedTimecards != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_submittedTimecards != null))
                    {
                        _submittedTimecards.CollectionChanged -= FixupSubmittedTimecards;
                    }
                    // Only the submitted collection is swapped here; the approved collection keeps
                    // its own FixupApprovedTimecards subscription.
                    _submittedTimecards = value;
                    if ((_submittedTimecards != null))
                    {
                        _submittedTimecards.CollectionChanged += FixupSubmittedTimecards;
                    }
                    OnNavigationPropertyChanged("SubmittedTimecards");
                }
            }
        }
        /// <summary>
        /// ApprovedTimecards is the second Timecard collection. It uses the same guarded, hook-only
        /// setter as SubmittedTimecards.
        /// </summary>
        [DataMember]
        public TrackableCollection<Timecard> ApprovedTimecards
        {
            get
            {
                if (this._approvedTimecards == null)
                {
                    this._approvedTimecards = new TrackableCollection<Timecard>();
                    this._approvedTimecards.CollectionChanged += FixupApprovedTimecards;
                }
                return this._approvedTimecards;
            }
            set
            {
                if ((_approvedTimecards != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_approvedTimecards != null))
                    {
                        _approvedTimecards.CollectionChanged -= FixupApprovedTimecards;
                    }
                    // Setting the approved collection raises the ApprovedTimecards notification
                    // only, never the SubmittedTimecards one.
                    _approvedTimecards = value;
                    if ((_approvedTimecards != null))
                    {
                        _approvedTimecards.CollectionChanged += FixupApprovedTimecards;
                    }
                    OnNavigationPropertyChanged("ApprovedTimecards");
                }
            }
        }
        /// <summary>
        /// RecentArtifacts is the fourth collection with cascade wiring. Each UserRecentArtifact in
        /// an assigned collection has its HandleCascadeDelete attached to ObjectStateChanging.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserRecentArtifact> RecentArtifacts
        {
            get
            {
                if (this._recentArtifacts == null)
                {
                    this._recentArtifacts = new TrackableCollection<UserRecentArtifact>();
                    this._recentArtifacts.CollectionChanged += FixupRecentArtifacts;
                }
                return this._recentArtifacts;
            }
            set
            {
                if ((_recentArtifacts != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_recentArtifacts != null))
                    {
                        _recentArtifacts.CollectionChanged -= FixupRecentArtifacts;
                        // The old items lose their ObjectStateChanging handlers while
                        // _recentArtifacts still refers to them. After the field changes, they
                        // could no longer be reached from here.
                        foreach (UserRecentArtifact userrecentartifact in _recentArtifacts)
                        {
                            ChangeTracker.ObjectStateChanging -= userrecentartifact.HandleCascadeDelete;
                        }
                    }
                    _recentArtifacts = value;
                    if ((_recentArtifacts != null))
                    {
                        _recentArtifacts.CollectionChanged += FixupRecentArtifacts;
                        // Items added to the new collection after this assignment are not covered
                        // by this loop. Only the entries present at assignment time are subscribed
                        // here.
                        foreach (UserRecentArtifact userrecentartifact in _recentArtifacts)
                        {
                            ChangeTracker.ObjectStateChanging += userrecentartifact.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("RecentArtifacts");
                }
            }
        }
        /// <summary>
        /// RecentProjects is the fifth and last collection with cascade wiring, this time for
        /// UserRecentProject items.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserRecentProject> RecentProjects
        {
            get
            {
                if (this._recentProjects == null)
                {
                    this._recentProjects = new TrackableCollection<UserRecentProject>();
                    this._recentProjects.CollectionChanged += FixupRecentProjects;
                }
                return this._recentProjects;
            }
            set
            {
                if ((_recentProjects != value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_recentProjects != null))
                    {
                        _recentProjects.CollectionChanged -= FixupRecentProjects;
                        // Example: swapping a collection of five recent projects for an empty one
                        // removes five ObjectStateChanging handlers and adds none.
                        foreach (UserRecentProject userrecentproject in _recentProjects)
                        {
                            ChangeTracker.ObjectStateChanging -= userrecentproject.HandleCascadeDelete;
                        }
                    }
                    _recentProjects = value;
                    if ((_recentProjects != null))
                    {
                        _recentProjects.CollectionChanged += FixupRecentProjects;
                        // The subscription loop runs after the CollectionChanged hook is attached.
                        // Both finish before OnNavigationPropertyChanged is raised.
                        foreach (UserRecentProject userrecentproject in _recentProjects)
                        {
                            ChangeTracker.ObjectStateChanging += userrecentproject.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("RecentProjects");
                }
            }
        }
        /// <summary>
        /// GlobalHistoryChangeSets holds SystemHistoryChangeset items with the hook-only pattern.
        /// It is the last navigation collection in this part of User.
        /// </summary>
        [DataMember]
        public TrackableCollection<SystemHistoryChangeset> GlobalHistoryChangeSets
        {
            get
            {
                if (this._globalHistoryChangeSets == null)
                {
                    this._globalHistoryChangeSets = new TrackableCollection<SystemHistoryChangeset>();
                    this._globalHistoryChangeSets.CollectionChanged += FixupGlobalHistoryChangeSets;
                }
                return this._globalHistoryChangeSets;
            }
            set
            {
                if ((_globalHistoryChangeSets != value))
                {
                    // As with every collection here, bulk replacement is possible only with
                    // tracking off. With tracking on, edits must go through the existing
                    // collection, which keeps FixupGlobalHistoryChangeSets attached.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((_globalHistoryChangeSets != null))
                    {
                        _globalHistoryChangeSets.CollectionChanged -= FixupGlobalHistoryChangeSets;
                    }
                    // Replacing with a different collection leaves the previous one fully
                    // unhooked, so later edits to it no longer reach this user.
                    _globalHistoryChangeSets = value;
                    if ((_globalHistoryChangeSets != null))
                    {
                        _globalHistoryChangeSets.CollectionChanged += FixupGlobalHistoryChangeSets;
                    }
                    OnNavigationPropertyChanged("GlobalHistoryChangeSets");
                }
            }
        }
    }
}
