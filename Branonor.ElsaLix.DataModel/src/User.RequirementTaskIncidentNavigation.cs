/*
 * Gives a user its navigation properties. All but one are lazily created tracked collections of
 * related entities; the remaining one is a single related reference. Each collection getter
 * creates an empty collection on first read and hooks its CollectionChanged event to a
 * per-property fixup handler, so the handler stays attached to whatever instance the user
 * currently holds. Each collection setter swaps instances only while the shared ChangeTracker has
 * tracking disabled, and it moves the fixup subscription from the old instance to the new one. For
 * some collections the setter also moves each item's HandleCascadeDelete subscription on
 * ChangeTracker.ObjectStateChanging, and every successful swap ends with
 * OnNavigationPropertyChanged naming the property.
 */
using System;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    public partial class User : SystemArtifact, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged
    {
        #region Navigation Properties
    
        /// <summary>
        /// Project collection entries tied to this user; [DataMember] includes the property in
        /// data-contract serialization. This is one of the collections whose items also carry a
        /// cascade-delete subscription on the change tracker. Replacing it must therefore unwire
        /// and rewire those items as well as the collection itself.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectCollectionEntry> ProjectSettingsEntries
        {
            get
            {
                // Lazy creation means the getter never hands back null: even after the setter
                // stores null, the next read builds a fresh empty collection. The handler is
                // attached in the same step, so any change event the returned instance raises
                // reaches FixupProjectSettingsEntries from its first change on. No item loop is
                // needed here because a newly created collection is empty.
                if (_projectSettingsEntries == null)
                {
                    _projectSettingsEntries = new TrackableCollection<ProjectCollectionEntry>();
                    _projectSettingsEntries.CollectionChanged += FixupProjectSettingsEntries;
                }
                return _projectSettingsEntries;
            }
            set
            {
                // Assigning the instance already held is a no-op: no exception, no resubscription
                // and no change notification, even with tracking enabled. Without this check,
                // reassigning the same instance would unsubscribe and resubscribe every handler
                // and raise a notification for a property that did not change.
                if (!ReferenceEquals(_projectSettingsEntries, value))
                {
                    // The guard runs before any field or subscription is touched, so a rejected
                    // assignment leaves the old collection and all its handlers in place. A
                    // different instance can be swapped in only while
                    // ChangeTracker.ChangeTrackingEnabled is false. With tracking on, the existing
                    // collection's contents can still be changed through the getter.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The old instance is unwired before the field is overwritten, because
                    // afterwards this user holds no reference to it. If it stayed subscribed,
                    // later changes to the discarded collection would still call this user's fixup
                    // handler.
                    if (_projectSettingsEntries != null)
                    {
                        _projectSettingsEntries.CollectionChanged -= FixupProjectSettingsEntries;
                        // Each item still in the old collection drops its HandleCascadeDelete
                        // handler from ObjectStateChanging, so the change tracker stops calling
                        // into entries this user no longer holds. The loop walks the old
                        // collection's current items only. An item removed from that collection
                        // earlier is not visited here.
                        foreach (var item in _projectSettingsEntries)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // Null is accepted here: the subscription block below is skipped, and the
                    // getter later replaces the null with an empty, subscribed collection.
                    _projectSettingsEntries = value;
                    if (_projectSettingsEntries != null)
                    {
                        // The incoming collection gets the same fixup handler that the getter
                        // would attach. Whatever instance sits in the field therefore always has
                        // FixupProjectSettingsEntries subscribed.
                        _projectSettingsEntries.CollectionChanged += FixupProjectSettingsEntries;
                        foreach (var item in _projectSettingsEntries)
                        {
                            // This mirrors the removal loop: each item already in the new
                            // collection is subscribed to ObjectStateChanging, so a pre-filled
                            // collection is wired the same way as the one just unwired. Example:
                            // assigning a collection of three entries adds three
                            // HandleCascadeDelete subscriptions and one CollectionChanged
                            // subscription.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Raised last, after the field and every subscription are updated, so a
                    // listener reading the property sees the new instance already wired.
                    OnNavigationPropertyChanged("ProjectSettingsEntries");
                }
            }
        }
        /// <summary>
        /// Group memberships of this user. The property follows the same lazy getter and guarded
        /// setter as ProjectSettingsEntries, including the per-item HandleCascadeDelete rewiring,
        /// with FixupProjectGroupMembership as its collection handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProjectGroupUser> ProjectGroupMembership
        {
            get
            {
                if (_projectGroupMembership == null)
                {
                    // The first read of an unset property creates and subscribes this collection.
                    // Two reads before any assignment return the same instance.
                    _projectGroupMembership = new TrackableCollection<ProjectGroupUser>();
                    _projectGroupMembership.CollectionChanged += FixupProjectGroupMembership;
                }
                return _projectGroupMembership;
            }
            set
            {
                if (!ReferenceEquals(_projectGroupMembership, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_projectGroupMembership != null)
                    {
                        _projectGroupMembership.CollectionChanged -= FixupProjectGroupMembership;
                        foreach (var item in _projectGroupMembership)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _projectGroupMembership = value;
                    if (_projectGroupMembership != null)
                    {
                        _projectGroupMembership.CollectionChanged += FixupProjectGroupMembership;
                        foreach (var item in _projectGroupMembership)
                        {
                            // Items added to the new collection after this point are not
                            // subscribed by this setter. It only wires what the collection holds
                            // at the moment of assignment.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ProjectGroupMembership");
                }
            }
        }
        /// <summary>
        /// Field values recorded for this user. The property uses the cascade-wired variant of the
        /// pattern, with FixupArtifactFields as its handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserArtifactField> ArtifactFields
        {
            get
            {
                if (_artifactFields == null)
                {
                    _artifactFields = new TrackableCollection<UserArtifactField>();
                    _artifactFields.CollectionChanged += FixupArtifactFields;
                }
                return _artifactFields;
            }
            set
            {
                if (!ReferenceEquals(_artifactFields, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_artifactFields != null)
                    {
                        _artifactFields.CollectionChanged -= FixupArtifactFields;
                        foreach (var item in _artifactFields)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _artifactFields = value;
                    if (_artifactFields != null)
                    {
                        _artifactFields.CollectionChanged += FixupArtifactFields;
                        foreach (var item in _artifactFields)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ArtifactFields");
                }
            }
        }
        /// <summary>
        /// Custom property values of this user. The property uses the cascade-wired variant, with
        /// FixupArtifactCustomProperties as its handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<UserCustomProperty> ArtifactCustomProperties
        {
            get
            {
                if (_artifactCustomProperties == null)
                {
                    _artifactCustomProperties = new TrackableCollection<UserCustomProperty>();
                    _artifactCustomProperties.CollectionChanged += FixupArtifactCustomProperties;
                }
                return _artifactCustomProperties;
            }
            set
            {
                if (!ReferenceEquals(_artifactCustomProperties, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_artifactCustomProperties != null)
                    {
                        _artifactCustomProperties.CollectionChanged -= FixupArtifactCustomProperties;
                        foreach (var item in _artifactCustomProperties)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _artifactCustomProperties = value;
                    if (_artifactCustomProperties != null)
                    {
                        _artifactCustomProperties.CollectionChanged += FixupArtifactCustomProperties;
                        foreach (var item in _artifactCustomProperties)
                        {
                            // Example: a collection of two properties assigned while tracking is
                            // off leaves two HandleCascadeDelete handlers on ObjectStateChanging
                            // and one FixupArtifactCustomProperties handler on the collection.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ArtifactCustomProperties");
                }
            }
        }
        /// <summary>
        /// Saved reports of this user. Unlike the four collections above, this setter rewires only
        /// the collection's CollectionChanged handler, so no item gets a HandleCascadeDelete
        /// subscription here. Replacing the collection therefore leaves
        /// ChangeTracker.ObjectStateChanging untouched.
        /// </summary>
        [DataMember]
        public TrackableCollection<SavedReport> SavedReports
        {
            get
            {
                if (_savedReports == null)
                {
                    _savedReports = new TrackableCollection<SavedReport>();
                    _savedReports.CollectionChanged += FixupSavedReports;
                }
                return _savedReports;
            }
            set
            {
                if (!ReferenceEquals(_savedReports, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_savedReports != null)
                    {
                        // Only the collection-level handler is removed. This setter never added
                        // per-item subscriptions for saved reports, so there is nothing per item
                        // to undo.
                        _savedReports.CollectionChanged -= FixupSavedReports;
                    }
                    _savedReports = value;
                    if (_savedReports != null)
                    {
                        _savedReports.CollectionChanged += FixupSavedReports;
                    }
                    OnNavigationPropertyChanged("SavedReports");
                }
            }
        }
        /// <summary>
        /// Generated reports of this user. The property uses the collection-only wiring: the fixup
        /// handler is moved on swap, but no cascade-delete subscriptions are made.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReportGenerated> GeneratedReports
        {
            get
            {
                if (_generatedReports == null)
                {
                    _generatedReports = new TrackableCollection<ReportGenerated>();
                    _generatedReports.CollectionChanged += FixupGeneratedReports;
                }
                return _generatedReports;
            }
            set
            {
                if (!ReferenceEquals(_generatedReports, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_generatedReports != null)
                    {
                        _generatedReports.CollectionChanged -= FixupGeneratedReports;
                    }
                    _generatedReports = value;
                    if (_generatedReports != null)
                    {
                        _generatedReports.CollectionChanged += FixupGeneratedReports;
                    }
                    // The notification is raised for null as well, so a listener may see the
                    // property change to null. It then reads a new empty collection through the
                    // getter.
                    OnNavigationPropertyChanged("GeneratedReports");
                }
            }
        }
        /// <summary>
        /// Requirements linked to this user as author. AuthoredRequirements and OwnedRequirements
        /// both hold Requirement items but use separate fields and separate fixup handlers. A
        /// change event from one collection reaches only its own handler, and nothing in this
        /// property stops the same requirement from sitting in both.
        /// </summary>
        [DataMember]
        public TrackableCollection< Requirement> AuthoredRequirements
        {
            get
            {
                if (_authoredRequirements == null)
                {
                    _authoredRequirements = new TrackableCollection< Requirement>();
                    _authoredRequirements.CollectionChanged += FixupAuthoredRequirements;
                }
                return _authoredRequirements;
            }
            set
            {
                if (!ReferenceEquals(_authoredRequirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_authoredRequirements != null)
                    {
                        _authoredRequirements.CollectionChanged -= FixupAuthoredRequirements;
                    }
                    _authoredRequirements = value;
                    if (_authoredRequirements != null)
                    {
                        _authoredRequirements.CollectionChanged += FixupAuthoredRequirements;
                    }
                    OnNavigationPropertyChanged("AuthoredRequirements");
                }
            }
        }
        /// <summary>
        /// Requirements linked to this user as owner. The collection-only wiring is used here, with
        /// FixupOwnedRequirements as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection< Requirement> OwnedRequirements
        {
            get
            {
                if (_ownedRequirements == null)
                {
                    _ownedRequirements = new TrackableCollection< Requirement>();
                    _ownedRequirements.CollectionChanged += FixupOwnedRequirements;
                }
                return _ownedRequirements;
            }
            set
            {
                if (!ReferenceEquals(_ownedRequirements, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_ownedRequirements != null)
                    {
                        _ownedRequirements.CollectionChanged -= FixupOwnedRequirements;
                    }
                    _ownedRequirements = value;
                    if (_ownedRequirements != null)
                    {
                        _ownedRequirements.CollectionChanged += FixupOwnedRequirements;
                    }
                    OnNavigationPropertyChanged("OwnedRequirements");
                }
            }
        }
        /// <summary>
        /// Per-user view state for requirements. Unlike the requirement collections before it, this
        /// property uses the cascade-wired variant, so each item's HandleCascadeDelete is moved on
        /// ObjectStateChanging when the collection is replaced.
        /// </summary>
        [DataMember]
        public TrackableCollection<RequirementUser> RequirementViewState
        {
            get
            {
                if (_requirementViewState == null)
                {
                    _requirementViewState = new TrackableCollection<RequirementUser>();
                    _requirementViewState.CollectionChanged += FixupRequirementViewState;
                }
                return _requirementViewState;
            }
            set
            {
                if (!ReferenceEquals(_requirementViewState, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_requirementViewState != null)
                    {
                        _requirementViewState.CollectionChanged -= FixupRequirementViewState;
                        foreach (var item in _requirementViewState)
                        {
                            // The same unwire-then-rewire order applies as in
                            // ProjectSettingsEntries. An item present in both the old and the new
                            // collection is first unsubscribed here and then subscribed again
                            // below.
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _requirementViewState = value;
                    if (_requirementViewState != null)
                    {
                        _requirementViewState.CollectionChanged += FixupRequirementViewState;
                        foreach (var item in _requirementViewState)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("RequirementViewState");
                }
            }
        }
        /// <summary>
        /// Saved filters of this user. The property uses the collection-only wiring, with
        /// FixupSavedFilters as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<SavedFilter> SavedFilters
        {
            get
            {
                if (_savedFilters == null)
                {
                    _savedFilters = new TrackableCollection<SavedFilter>();
                    _savedFilters.CollectionChanged += FixupSavedFilters;
                }
                return _savedFilters;
            }
            set
            {
                if (!ReferenceEquals(_savedFilters, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_savedFilters != null)
                    {
                        _savedFilters.CollectionChanged -= FixupSavedFilters;
                    }
                    _savedFilters = value;
                    if (_savedFilters != null)
                    {
                        _savedFilters.CollectionChanged += FixupSavedFilters;
                    }
                    OnNavigationPropertyChanged("SavedFilters");
                }
            }
        }
        /// <summary>
        /// Tasks linked to this user as creator. CreatedTasks and OwnedTasks share the element type
        /// but keep independent fields, handlers and notifications. Replacing one never affects the
        /// other.
        /// </summary>
        [DataMember]
        public TrackableCollection<Task> CreatedTasks
        {
            get
            {
                if (_createdTasks == null)
                {
                    _createdTasks = new TrackableCollection<Task>();
                    _createdTasks.CollectionChanged += FixupCreatedTasks;
                }
                return _createdTasks;
            }
            set
            {
                if (!ReferenceEquals(_createdTasks, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_createdTasks != null)
                    {
                        _createdTasks.CollectionChanged -= FixupCreatedTasks;
                    }
                    _createdTasks = value;
                    if (_createdTasks != null)
                    {
                        _createdTasks.CollectionChanged += FixupCreatedTasks;
                    }
                    OnNavigationPropertyChanged("CreatedTasks");
                }
            }
        }
        /// <summary>
        /// Tasks linked to this user as owner. The property uses the collection-only wiring, with
        /// FixupOwnedTasks as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Task> OwnedTasks
        {
            get
            {
                if (_ownedTasks == null)
                {
                    _ownedTasks = new TrackableCollection<Task>();
                    _ownedTasks.CollectionChanged += FixupOwnedTasks;
                }
                return _ownedTasks;
            }
            set
            {
                if (!ReferenceEquals(_ownedTasks, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_ownedTasks != null)
                    {
                        _ownedTasks.CollectionChanged -= FixupOwnedTasks;
                    }
                    _ownedTasks = value;
                    if (_ownedTasks != null)
                    {
                        _ownedTasks.CollectionChanged += FixupOwnedTasks;
                    }
                    OnNavigationPropertyChanged("OwnedTasks");
                }
            }
        }
        /// <summary>
        /// Messages this user received. ReceivedMessages and SentMessages both hold Message items
        /// in separate collections, each with its own fixup handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Message> ReceivedMessages
        {
            get
            {
                if (_receivedMessages == null)
                {
                    _receivedMessages = new TrackableCollection<Message>();
                    _receivedMessages.CollectionChanged += FixupReceivedMessages;
                }
                return _receivedMessages;
            }
            set
            {
                if (!ReferenceEquals(_receivedMessages, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_receivedMessages != null)
                    {
                        _receivedMessages.CollectionChanged -= FixupReceivedMessages;
                    }
                    _receivedMessages = value;
                    if (_receivedMessages != null)
                    {
                        _receivedMessages.CollectionChanged += FixupReceivedMessages;
                    }
                    OnNavigationPropertyChanged("ReceivedMessages");
                }
            }
        }
        /// <summary>
        /// Messages this user sent. The property uses the collection-only wiring, with
        /// FixupSentMessages as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Message> SentMessages
        {
            get
            {
                if (_sentMessages == null)
                {
                    _sentMessages = new TrackableCollection<Message>();
                    _sentMessages.CollectionChanged += FixupSentMessages;
                }
                return _sentMessages;
            }
            set
            {
                if (!ReferenceEquals(_sentMessages, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_sentMessages != null)
                    {
                        _sentMessages.CollectionChanged -= FixupSentMessages;
                    }
                    _sentMessages = value;
                    if (_sentMessages != null)
                    {
                        _sentMessages.CollectionChanged += FixupSentMessages;
                    }
                    OnNavigationPropertyChanged("SentMessages");
                }
            }
        }
        /// <summary>
        /// A collection of User objects held by a User. The element type matches the owner, so one
        /// user can appear in another user's collection. Replacing this collection rewires only its
        /// own handler. UserContacts and the users inside the collection are not touched by this
        /// setter.
        /// </summary>
        [DataMember]
        public TrackableCollection<User> UserContactsOf
        {
            get
            {
                if (_userContactsOf == null)
                {
                    _userContactsOf = new TrackableCollection<User>();
                    _userContactsOf.CollectionChanged += FixupUserContactsOf;
                }
                return _userContactsOf;
            }
            set
            {
                if (!ReferenceEquals(_userContactsOf, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_userContactsOf != null)
                    {
                        _userContactsOf.CollectionChanged -= FixupUserContactsOf;
                    }
                    _userContactsOf = value;
                    if (_userContactsOf != null)
                    {
                        _userContactsOf.CollectionChanged += FixupUserContactsOf;
                    }
                    OnNavigationPropertyChanged("UserContactsOf");
                }
            }
        }
        /// <summary>
        /// The counterpart collection of users, with its own field and FixupUserContacts handler.
        /// The setter changes nothing in UserContactsOf, so keeping the two consistent is not done
        /// here.
        /// </summary>
        [DataMember]
        public TrackableCollection<User> UserContacts
        {
            get
            {
                if (_userContacts == null)
                {
                    _userContacts = new TrackableCollection<User>();
                    _userContacts.CollectionChanged += FixupUserContacts;
                }
                return _userContacts;
            }
            set
            {
                if (!ReferenceEquals(_userContacts, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_userContacts != null)
                    {
                        _userContacts.CollectionChanged -= FixupUserContacts;
                    }
                    _userContacts = value;
                    if (_userContacts != null)
                    {
                        _userContacts.CollectionChanged += FixupUserContacts;
                    }
                    OnNavigationPropertyChanged("UserContacts");
                }
            }
        }
        /// <summary>
        /// The single related reference among these properties, so there is no lazy creation: the
        /// getter returns null until a value is assigned. The setter has no ChangeTrackingEnabled
        /// check, so unlike the collections it can be replaced while tracking is on.
        /// </summary>
        [DataMember]
        public TaraVaultUser TaraVault
        {
            get
            {
                return _taraVault;
            }
            set
            {
                if (!ReferenceEquals(_taraVault, value))
                {
                    // The old value is captured before the field is overwritten because
                    // FixupTaraVault receives it as its argument while _taraVault already holds
                    // the new value. Reversing the order would pass the new value twice. Example:
                    // changing from A to B calls FixupTaraVault(A) with _taraVault holding B.
                    // Setting null over A calls FixupTaraVault(A) with the field null.
                    var previousValue = _taraVault;
                    _taraVault = value;
                    FixupTaraVault(previousValue);
                    // Raised after the fixup, so listeners see the state the fixup left behind.
                    OnNavigationPropertyChanged("TaraVault");
                }
            }
        }
        /// <summary>
        /// Incidents linked to this user as opener. The property uses the collection-only wiring,
        /// with FixupOpenedIncidents as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Incident> OpenedIncidents
        {
            get
            {
                if (_openedIncidents == null)
                {
                    _openedIncidents = new TrackableCollection<Incident>();
                    _openedIncidents.CollectionChanged += FixupOpenedIncidents;
                }
                return _openedIncidents;
            }
            set
            {
                if (!ReferenceEquals(_openedIncidents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_openedIncidents != null)
                    {
                        _openedIncidents.CollectionChanged -= FixupOpenedIncidents;
                    }
                    _openedIncidents = value;
                    if (_openedIncidents != null)
                    {
                        _openedIncidents.CollectionChanged += FixupOpenedIncidents;
                    }
                    OnNavigationPropertyChanged("OpenedIncidents");
                }
            }
        }
        /// <summary>
        /// Incidents linked to this user as owner. The collection is separate from OpenedIncidents,
        /// so each has its own handler, and the same incident may be held by both.
        /// </summary>
        [DataMember]
        public TrackableCollection<Incident> OwnedIncidents
        {
            get
            {
                if (_ownedIncidents == null)
                {
                    _ownedIncidents = new TrackableCollection<Incident>();
                    _ownedIncidents.CollectionChanged += FixupOwnedIncidents;
                }
                return _ownedIncidents;
            }
            set
            {
                if (!ReferenceEquals(_ownedIncidents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_ownedIncidents != null)
                    {
                        _ownedIncidents.CollectionChanged -= FixupOwnedIncidents;
                    }
                    _ownedIncidents = value;
                    if (_ownedIncidents != null)
                    {
                        _ownedIncidents.CollectionChanged += FixupOwnedIncidents;
                    }
                    OnNavigationPropertyChanged("OwnedIncidents");
                }
            }
        }
        /// <summary>
        /// Incident resolutions linked to this user. The property uses the collection-only wiring:
        /// swapping it moves FixupIncidentResolutions to the new instance and touches no item
        /// subscriptions.
        /// </summary>
        [DataMember]
        public TrackableCollection<IncidentResolution> IncidentResolutions
        {
            get
            {
                if (_incidentResolutions == null)
                {
                    _incidentResolutions = new TrackableCollection<IncidentResolution>();
                    _incidentResolutions.CollectionChanged += FixupIncidentResolutions;
                }
                return _incidentResolutions;
            }
            set
            {
                if (!ReferenceEquals(_incidentResolutions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_incidentResolutions != null)
                    {
                        _incidentResolutions.CollectionChanged -= FixupIncidentResolutions;
                    }
                    _incidentResolutions = value;
                    if (_incidentResolutions != null)
                    {
                        _incidentResolutions.CollectionChanged += FixupIncidentResolutions;
                    }
                    OnNavigationPropertyChanged("IncidentResolutions");
                }
            }
        }
        /// <summary>
        /// Artifact links of this user, the last collection here, with the same collection-only
        /// wiring and FixupArtifactLinks as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<ArtifactLink> ArtifactLinks
        {
            get
            {
                if (_artifactLinks == null)
                {
                    _artifactLinks = new TrackableCollection<ArtifactLink>();
                    _artifactLinks.CollectionChanged += FixupArtifactLinks;
                }
                return _artifactLinks;
            }
            set
            {
                if (!ReferenceEquals(_artifactLinks, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_artifactLinks != null)
                    {
                        _artifactLinks.CollectionChanged -= FixupArtifactLinks;
                    }
                    _artifactLinks = value;
                    if (_artifactLinks != null)
                    {
                        _artifactLinks.CollectionChanged += FixupArtifactLinks;
                    }
                    // As in every collection setter in this class, the notification is sent only
                    // when a different instance was actually stored. Rejected or same-instance
                    // assignments raise nothing.
                    OnNavigationPropertyChanged("ArtifactLinks");
                }
            }
        }

        #endregion

    }
}
