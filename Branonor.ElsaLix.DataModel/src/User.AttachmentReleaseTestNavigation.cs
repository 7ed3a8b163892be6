/*
 * Exposes twenty of User's one-to-many navigation collections, each backed by a private field and
 * held as a TrackableCollection whose CollectionChanged event is wired to a Fixup handler named
 * after the property. Each getter creates its collection on first read, so callers never receive
 * null, and subscribes the handler in the same step. Each setter accepts a different instance only
 * while the shared ChangeTracker has tracking switched off. It then moves the handler subscription
 * from the old collection to the new one and finally raises OnNavigationPropertyChanged with the
 * property's name. ReleaseViewState, OwnedTestSetTestCases and DataSyncMappings also hook every
 * contained item's HandleCascadeDelete onto ChangeTracker.ObjectStateChanging, and their setters
 * move those subscriptions along with the collection.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Branonor.ElsaLix.DataModel
{
    public partial class User : SystemArtifact, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Navigation Properties

        /// <summary>
        /// There are no comments for Attachment in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Attachment> AuthoredAttachments
        {
            // Reading the property is enough to create it, so a caller that only enumerates, or a
            // data-contract serializer reading the member, leaves a non-null, empty collection
            // stored in the field.
            get
            {
                // Null here means nothing has read the property yet, or a caller assigned null
                // through the setter; either way an empty collection is built on this read, so the
                // getter never returns null.
                if (_authoredAttachments == null)
                {
                    _authoredAttachments = new TrackableCollection<Attachment>();
                    // The handler is attached in the same step that creates the collection, so
                    // every add or remove made through the returned instance reaches
                    // FixupAuthoredAttachments; without this line the lazily created collection
                    // would change with no handler running.
                    _authoredAttachments.CollectionChanged += FixupAuthoredAttachments;
                }
                return _authoredAttachments;
            }
            set
            {
                // Assigning the instance already held does nothing: no exception even with
                // tracking on, no handler churn and no notification. For example,
                // user.AuthoredAttachments = user.AuthoredAttachments returns quietly.
                if (!ReferenceEquals(_authoredAttachments, value))
                {
                    // The check runs before anything is touched, so when it throws, the field, the
                    // old collection and its subscription stay exactly as they were.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection must be detached before the field is overwritten, because
                    // afterwards no reference to it is left to unsubscribe from; left attached,
                    // edits to the discarded collection would still run this user's handler.
                    if (_authoredAttachments != null)
                    {
                        _authoredAttachments.CollectionChanged -= FixupAuthoredAttachments;
                    }
                    _authoredAttachments = value;
                    // A null value is stored as it is and left unsubscribed; the next get then
                    // replaces it with a fresh empty collection.
                    if (_authoredAttachments != null)
                    {
                        _authoredAttachments.CollectionChanged += FixupAuthoredAttachments;
                    }
                    // Raised last, once the field and the subscription are both in place, so a
                    // listener that reads the property sees the new collection.
                    OnNavigationPropertyChanged("AuthoredAttachments");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Attachment in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Attachment> EditedAttachments
        {
            // Same create-and-subscribe rule as AuthoredAttachments, but on the separate
            // _editedAttachments field with FixupEditedAttachments; both collections hold
            // Attachment items yet never share an instance or a handler.
            get
            {
                if (_editedAttachments == null)
                {
                    _editedAttachments = new TrackableCollection<Attachment>();
                    _editedAttachments.CollectionChanged += FixupEditedAttachments;
                }
                return _editedAttachments;
            }
            set
            {
                // Only a change of reference counts, so replacing the collection with another
                // instance holding the same attachments still runs the full swap and raises the
                // notification.
                if (!ReferenceEquals(_editedAttachments, value))
                {
                    // Replacing a whole collection is allowed only while tracking is off; with
                    // tracking on, callers must add and remove items on the existing instance
                    // instead.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_editedAttachments != null)
                    {
                        _editedAttachments.CollectionChanged -= FixupEditedAttachments;
                    }
                    _editedAttachments = value;
                    if (_editedAttachments != null)
                    {
                        _editedAttachments.CollectionChanged += FixupEditedAttachments;
                    }
                    // The name is a plain string, so a rename of the property has to be mirrored
                    // here by hand for listeners to match it.
                    OnNavigationPropertyChanged("EditedAttachments");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<AttachmentVersion> AttachmentVersions
        {
            // Same lazy rule, with AttachmentVersion as the element type and
            // FixupAttachmentVersions as the handler.
            get
            {
                if (_attachmentVersions == null)
                {
                    _attachmentVersions = new TrackableCollection<AttachmentVersion>();
                    _attachmentVersions.CollectionChanged += FixupAttachmentVersions;
                }
                return _attachmentVersions;
            }
            set
            {
                // Trace for replacing collection A with B while tracking is off: A loses
                // FixupAttachmentVersions, the field becomes B, B gains the handler, and only then
                // does the notification run.
                if (!ReferenceEquals(_attachmentVersions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_attachmentVersions != null)
                    {
                        _attachmentVersions.CollectionChanged -= FixupAttachmentVersions;
                    }
                    _attachmentVersions = value;
                    // Skipped when null was assigned, which leaves the field null until the next
                    // read recreates it.
                    if (_attachmentVersions != null)
                    {
                        _attachmentVersions.CollectionChanged += FixupAttachmentVersions;
                    }
                    OnNavigationPropertyChanged("AttachmentVersions");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Discussion in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ReleaseDiscussion> ReleaseDiscussions
        {
            // Two reads in a row return the same ReleaseDiscussion instance, because the second
            // finds the field already set and skips creation.
            get
            {
                if (_releaseDiscussions == null)
                {
                    _releaseDiscussions = new TrackableCollection<ReleaseDiscussion>();
                    _releaseDiscussions.CollectionChanged += FixupReleaseDiscussions;
                }
                return _releaseDiscussions;
            }
            set
            {
                if (!ReferenceEquals(_releaseDiscussions, value))
                {
                    // The exception reflects the object's current tracking state rather than the
                    // argument, so the same call succeeds once tracking is disabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Skipped on a first assignment made before any read, when the field is still
                    // null and there is nothing to detach.
                    if (_releaseDiscussions != null)
                    {
                        _releaseDiscussions.CollectionChanged -= FixupReleaseDiscussions;
                    }
                    _releaseDiscussions = value;
                    if (_releaseDiscussions != null)
                    {
                        _releaseDiscussions.CollectionChanged += FixupReleaseDiscussions;
                    }
                    OnNavigationPropertyChanged("ReleaseDiscussions");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Discussion in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<RequirementDiscussion> RequirementDiscussions
        {
            // Creates the RequirementDiscussion collection on demand and wires
            // FixupRequirementDiscussions before handing it out.
            get
            {
                if (_requirementDiscussions == null)
                {
                    _requirementDiscussions = new TrackableCollection<RequirementDiscussion>();
                    _requirementDiscussions.CollectionChanged += FixupRequirementDiscussions;
                }
                return _requirementDiscussions;
            }
            set
            {
                // Assigning null to a property whose field is also still null counts as equal, so
                // nothing happens and no notification fires.
                if (!ReferenceEquals(_requirementDiscussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Detaching before the assignment below matters because the field is the only
                    // reference this object keeps to the old collection.
                    if (_requirementDiscussions != null)
                    {
                        _requirementDiscussions.CollectionChanged -= FixupRequirementDiscussions;
                    }
                    _requirementDiscussions = value;
                    if (_requirementDiscussions != null)
                    {
                        _requirementDiscussions.CollectionChanged += FixupRequirementDiscussions;
                    }
                    // Fires only on an actual reference change, never from the getter's lazy
                    // creation, so reading the property never raises a navigation-changed
                    // notification.
                    OnNavigationPropertyChanged("RequirementDiscussions");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TaskDiscussion> TaskDiscussions
        {
            // Same lazy rule for TaskDiscussion items with FixupTaskDiscussions; the field stays
            // null until the first read or assignment.
            get
            {
                if (_taskDiscussions == null)
                {
                    _taskDiscussions = new TrackableCollection<TaskDiscussion>();
                    _taskDiscussions.CollectionChanged += FixupTaskDiscussions;
                }
                return _taskDiscussions;
            }
            set
            {
                if (!ReferenceEquals(_taskDiscussions, value))
                {
                    // Guard evaluated on every real replacement, including replacing a collection
                    // with null.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_taskDiscussions != null)
                    {
                        _taskDiscussions.CollectionChanged -= FixupTaskDiscussions;
                    }
                    _taskDiscussions = value;
                    if (_taskDiscussions != null)
                    {
                        // The incoming collection may already hold items; the handler sees only
                        // changes made from now on, not the items already inside.
                        _taskDiscussions.CollectionChanged += FixupTaskDiscussions;
                    }
                    OnNavigationPropertyChanged("TaskDiscussions");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Discussion in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestCaseDiscussion> TestCaseDiscussions
        {
            // Same lazy rule for TestCaseDiscussion items with FixupTestCaseDiscussions.
            get
            {
                if (_testCaseDiscussions == null)
                {
                    _testCaseDiscussions = new TrackableCollection<TestCaseDiscussion>();
                    _testCaseDiscussions.CollectionChanged += FixupTestCaseDiscussions;
                }
                return _testCaseDiscussions;
            }
            set
            {
                if (!ReferenceEquals(_testCaseDiscussions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Removes the subscription made either by the getter's creation or by an
                    // earlier assignment, whichever attached the current collection.
                    if (_testCaseDiscussions != null)
                    {
                        _testCaseDiscussions.CollectionChanged -= FixupTestCaseDiscussions;
                    }
                    _testCaseDiscussions = value;
                    if (_testCaseDiscussions != null)
                    {
                        _testCaseDiscussions.CollectionChanged += FixupTestCaseDiscussions;
                    }
                    // Sent after the swap completes, with the literal matching this property's
                    // name.
                    OnNavigationPropertyChanged("TestCaseDiscussions");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Discussion in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestSetDiscussion> TestSetDiscussions
        {
            // Same lazy rule for TestSetDiscussion items with FixupTestSetDiscussions.
            get
            {
                if (_testSetDiscussions == null)
                {
                    _testSetDiscussions = new TrackableCollection<TestSetDiscussion>();
                    _testSetDiscussions.CollectionChanged += FixupTestSetDiscussions;
                }
                return _testSetDiscussions;
            }
            set
            {
                if (!ReferenceEquals(_testSetDiscussions, value))
                {
                    // Throwing here leaves _testSetDiscussions and its handler untouched, so the
                    // object stays consistent after a rejected assignment.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_testSetDiscussions != null)
                    {
                        _testSetDiscussions.CollectionChanged -= FixupTestSetDiscussions;
                    }
                    _testSetDiscussions = value;
                    if (_testSetDiscussions != null)
                    {
                        _testSetDiscussions.CollectionChanged += FixupTestSetDiscussions;
                    }
                    OnNavigationPropertyChanged("TestSetDiscussions");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<HistoryChangeSet> HistoryChangeSets
        {
            // Same lazy rule for HistoryChangeSet items with FixupHistoryChangeSets.
            get
            {
                if (_historyChangeSets == null)
                {
                    _historyChangeSets = new TrackableCollection<HistoryChangeSet>();
                    _historyChangeSets.CollectionChanged += FixupHistoryChangeSets;
                }
                return _historyChangeSets;
            }
            set
            {
                // A no-op for the same reference, so this check is what lets repeated assignments
                // of one instance pass even while tracking is on.
                if (!ReferenceEquals(_historyChangeSets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_historyChangeSets != null)
                    {
                        _historyChangeSets.CollectionChanged -= FixupHistoryChangeSets;
                    }
                    _historyChangeSets = value;
                    if (_historyChangeSets != null)
                    {
                        _historyChangeSets.CollectionChanged += FixupHistoryChangeSets;
                    }
                    OnNavigationPropertyChanged("HistoryChangeSets");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Release> CreatedReleases
        {
            // Same lazy rule for Release items with FixupCreatedReleases.
            get
            {
                if (_createdReleases == null)
                {
                    _createdReleases = new TrackableCollection<Release>();
                    _createdReleases.CollectionChanged += FixupCreatedReleases;
                }
                return _createdReleases;
            }
            set
            {
                if (!ReferenceEquals(_createdReleases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Once the field is overwritten below, the old collection can still be used
                    // elsewhere, but its changes no longer reach this user.
                    if (_createdReleases != null)
                    {
                        _createdReleases.CollectionChanged -= FixupCreatedReleases;
                    }
                    _createdReleases = value;
                    if (_createdReleases != null)
                    {
                        _createdReleases.CollectionChanged += FixupCreatedReleases;
                    }
                    OnNavigationPropertyChanged("CreatedReleases");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<Release> OwnedReleases
        {
            // A second Release collection, separate from CreatedReleases, with its own field and
            // FixupOwnedReleases handler.
            get
            {
                if (_ownedReleases == null)
                {
                    _ownedReleases = new TrackableCollection<Release>();
                    _ownedReleases.CollectionChanged += FixupOwnedReleases;
                }
                return _ownedReleases;
            }
            set
            {
                if (!ReferenceEquals(_ownedReleases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ownedReleases != null)
                    {
                        _ownedReleases.CollectionChanged -= FixupOwnedReleases;
                    }
                    // The new value is stored as given, so the caller and this user share the same
                    // collection instance afterwards.
                    _ownedReleases = value;
                    if (_ownedReleases != null)
                    {
                        _ownedReleases.CollectionChanged += FixupOwnedReleases;
                    }
                    OnNavigationPropertyChanged("OwnedReleases");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<ReleaseUser> ReleaseViewState
        {
            // The getter creates an empty collection, so, unlike the setter, it has no existing
            // items whose HandleCascadeDelete needs hooking.
            get
            {
                if (_releaseViewState == null)
                {
                    _releaseViewState = new TrackableCollection<ReleaseUser>();
                    _releaseViewState.CollectionChanged += FixupReleaseViewState;
                }
                return _releaseViewState;
            }
            set
            {
                // Beyond the usual swap, this setter also moves per-item subscriptions on
                // ChangeTracker.ObjectStateChanging.
                if (!ReferenceEquals(_releaseViewState, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Skipped when the field is null, so no item subscriptions are removed on a
                    // first assignment.
                    if (_releaseViewState != null)
                    {
                        _releaseViewState.CollectionChanged -= FixupReleaseViewState;
                        // Each outgoing item's HandleCascadeDelete is removed so this user's state
                        // changes no longer call items leaving the collection; for example,
                        // swapping out three items removes three subscriptions.
                        foreach (var item in _releaseViewState)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    // Assigned only after the old items are unhooked, since that loop enumerates
                    // the field.
                    _releaseViewState = value;
                    if (_releaseViewState != null)
                    {
                        _releaseViewState.CollectionChanged += FixupReleaseViewState;
                        // Items already in the incoming collection raise no CollectionChanged
                        // because the handler was attached after they were added, so each is
                        // hooked here explicitly; a collection of two items gains two
                        // subscriptions.
                        foreach (var item in _releaseViewState)
                        {
                            // An item present twice is hooked twice, and a later swap-out runs the
                            // removal loop for it twice as well.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Notification follows both the collection and the per-item subscriptions, so
                    // listeners observe a fully wired collection.
                    OnNavigationPropertyChanged("ReleaseViewState");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for TestCase in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestCase> AuthoredTestCases
        {
            // Same lazy rule for TestCase items with FixupAuthoredTestCases.
            get
            {
                if (_authoredTestCases == null)
                {
                    _authoredTestCases = new TrackableCollection<TestCase>();
                    _authoredTestCases.CollectionChanged += FixupAuthoredTestCases;
                }
                return _authoredTestCases;
            }
            set
            {
                // Only a different instance passes this check and reaches the tracking guard and
                // the swap.
                if (!ReferenceEquals(_authoredTestCases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_authoredTestCases != null)
                    {
                        _authoredTestCases.CollectionChanged -= FixupAuthoredTestCases;
                    }
                    _authoredTestCases = value;
                    if (_authoredTestCases != null)
                    {
                        _authoredTestCases.CollectionChanged += FixupAuthoredTestCases;
                    }
                    OnNavigationPropertyChanged("AuthoredTestCases");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for TestCase in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestCase> OwnedTestCases
        {
            // A TestCase collection separate from AuthoredTestCases, with its own field and
            // FixupOwnedTestCases handler.
            get
            {
                if (_ownedTestCases == null)
                {
                    _ownedTestCases = new TrackableCollection<TestCase>();
                    _ownedTestCases.CollectionChanged += FixupOwnedTestCases;
                }
                return _ownedTestCases;
            }
            set
            {
                if (!ReferenceEquals(_ownedTestCases, value))
                {
                    // Checked before detaching, so a rejected assignment never leaves the current
                    // collection without its handler.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ownedTestCases != null)
                    {
                        _ownedTestCases.CollectionChanged -= FixupOwnedTestCases;
                    }
                    _ownedTestCases = value;
                    if (_ownedTestCases != null)
                    {
                        _ownedTestCases.CollectionChanged += FixupOwnedTestCases;
                    }
                    OnNavigationPropertyChanged("OwnedTestCases");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestRun> ExecutedTestRuns
        {
            // Same lazy rule for TestRun items with FixupExecutedTestRuns.
            get
            {
                if (_executedTestRuns == null)
                {
                    _executedTestRuns = new TrackableCollection<TestRun>();
                    _executedTestRuns.CollectionChanged += FixupExecutedTestRuns;
                }
                return _executedTestRuns;
            }
            set
            {
                if (!ReferenceEquals(_executedTestRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_executedTestRuns != null)
                    {
                        _executedTestRuns.CollectionChanged -= FixupExecutedTestRuns;
                    }
                    _executedTestRuns = value;
                    if (_executedTestRuns != null)
                    {
                        // Attached only when value is not null; a null assignment leaves nothing
                        // subscribed.
                        _executedTestRuns.CollectionChanged += FixupExecutedTestRuns;
                    }
                    OnNavigationPropertyChanged("ExecutedTestRuns");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestRunsPending> OwnedPendingTestRuns
        {
            // Same lazy rule for TestRunsPending items with FixupOwnedPendingTestRuns.
            get
            {
                if (_ownedPendingTestRuns == null)
                {
                    _ownedPendingTestRuns = new TrackableCollection<TestRunsPending>();
                    _ownedPendingTestRuns.CollectionChanged += FixupOwnedPendingTestRuns;
                }
                return _ownedPendingTestRuns;
            }
            set
            {
                if (!ReferenceEquals(_ownedPendingTestRuns, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ownedPendingTestRuns != null)
                    {
                        _ownedPendingTestRuns.CollectionChanged -= FixupOwnedPendingTestRuns;
                    }
                    // After this line, reading the property returns the caller's instance rather
                    // than a lazily created one.
                    _ownedPendingTestRuns = value;
                    if (_ownedPendingTestRuns != null)
                    {
                        _ownedPendingTestRuns.CollectionChanged += FixupOwnedPendingTestRuns;
                    }
                    OnNavigationPropertyChanged("OwnedPendingTestRuns");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for TestSet in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestSet> CreatedTestSets
        {
            // Same lazy rule for TestSet items with FixupCreatedTestSets.
            get
            {
                if (_createdTestSets == null)
                {
                    _createdTestSets = new TrackableCollection<TestSet>();
                    _createdTestSets.CollectionChanged += FixupCreatedTestSets;
                }
                return _createdTestSets;
            }
            set
            {
                if (!ReferenceEquals(_createdTestSets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_createdTestSets != null)
                    {
                        _createdTestSets.CollectionChanged -= FixupCreatedTestSets;
                    }
                    _createdTestSets = value;
                    if (_createdTestSets != null)
                    {
                        _createdTestSets.CollectionChanged += FixupCreatedTestSets;
                    }
                    // Raised only when the reference really changed.
                    OnNavigationPropertyChanged("CreatedTestSets");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for TestSet in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestSet> OwnedTestSets
        {
            // A TestSet collection separate from CreatedTestSets, with its own field and
            // FixupOwnedTestSets handler.
            get
            {
                if (_ownedTestSets == null)
                {
                    _ownedTestSets = new TrackableCollection<TestSet>();
                    _ownedTestSets.CollectionChanged += FixupOwnedTestSets;
                }
                return _ownedTestSets;
            }
            set
            {
                if (!ReferenceEquals(_ownedTestSets, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ownedTestSets != null)
                    {
                        _ownedTestSets.CollectionChanged -= FixupOwnedTestSets;
                    }
                    // Old handler removed above and new one added below keep exactly one
                    // collection subscribed to FixupOwnedTestSets through this field.
                    _ownedTestSets = value;
                    if (_ownedTestSets != null)
                    {
                        _ownedTestSets.CollectionChanged += FixupOwnedTestSets;
                    }
                    OnNavigationPropertyChanged("OwnedTestSets");
                }
            }
        }
    
        /// <summary>
        /// There is no documentation available for this property.
        /// </summary>
        [DataMember()]
        public TrackableCollection<TestSetTestCase> OwnedTestSetTestCases
        {
            // One of the three collections whose items are tied to
            // ChangeTracker.ObjectStateChanging, but only by the setter; items added later are not
            // hooked here.
            get
            {
                if (_ownedTestSetTestCases == null)
                {
                    _ownedTestSetTestCases = new TrackableCollection<TestSetTestCase>();
                    _ownedTestSetTestCases.CollectionChanged += FixupOwnedTestSetTestCases;
                }
                return _ownedTestSetTestCases;
            }
            set
            {
                if (!ReferenceEquals(_ownedTestSetTestCases, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_ownedTestSetTestCases != null)
                    {
                        _ownedTestSetTestCases.CollectionChanged -= FixupOwnedTestSetTestCases;
                        // Unhooks each current TestSetTestCase from this user's
                        // ObjectStateChanging before the collection is replaced, since the field
                        // will no longer reach them afterwards.
                        foreach (var item in _ownedTestSetTestCases)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _ownedTestSetTestCases = value;
                    if (_ownedTestSetTestCases != null)
                    {
                        _ownedTestSetTestCases.CollectionChanged += FixupOwnedTestSetTestCases;
                        // Hooks every item already present in the new collection; an empty
                        // collection adds no subscriptions.
                        foreach (var item in _ownedTestSetTestCases)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("OwnedTestSetTestCases");
                }
            }
        }
    
        /// <summary>
        /// There are no comments for DataSyncUserMapping in the schema.
        /// </summary>
        [DataMember()]
        public TrackableCollection<DataSyncUserMapping> DataSyncMappings
        {
            // Lazy creation as elsewhere, for DataSyncUserMapping items with
            // FixupDataSyncMappings.
            get
            {
                if (_dataSyncMappings == null)
                {
                    _dataSyncMappings = new TrackableCollection<DataSyncUserMapping>();
                    _dataSyncMappings.CollectionChanged += FixupDataSyncMappings;
                }
                return _dataSyncMappings;
            }
            set
            {
                if (!ReferenceEquals(_dataSyncMappings, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Covers both the CollectionChanged handler and every item's cascade
                    // subscription; neither is touched when the field is null.
                    if (_dataSyncMappings != null)
                    {
                        _dataSyncMappings.CollectionChanged -= FixupDataSyncMappings;
                        foreach (var item in _dataSyncMappings)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _dataSyncMappings = value;
                    if (_dataSyncMappings != null)
                    {
                        // Subscribed before the item loop, so later adds and removes are seen
                        // alongside the hooking of existing items.
                        _dataSyncMappings.CollectionChanged += FixupDataSyncMappings;
                        foreach (var item in _dataSyncMappings)
                        {
                            // Example: assigning a collection of four mappings adds four
                            // HandleCascadeDelete subscriptions to ObjectStateChanging.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Last step of the swap, after both kinds of subscription are moved to the new
                    // collection.
                    OnNavigationPropertyChanged("DataSyncMappings");
                }
            }
        }

        #endregion
    }
}
