/*
 * Keeps a User's object graph and its change-tracking record consistent as its navigation
 * properties change. The reference fixups take the previous value, and the collection fixups take
 * a collection's change event args and pass them to the generic FixupCollection body. Together
 * they set the related object's back-reference to this user, start tracking on newly linked
 * objects and hand the replaced value or the added or removed item to ChangeTracker. Dependent
 * items subscribe a cascade handler to this user's ObjectStateChanging event, and
 * HandleObjectStateChanging empties the navigation properties when it sees a change to Deleted.
 * While the serializer callbacks hold IsDeserializing true, every fixup returns at once, so
 * nothing is rewired or recorded.
 */
namespace Branonor.ElsaLix.DataModel
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The change-tracking part of User: property-changed notification, deserialization flags,
    /// the state-change handler and the association fixups that its navigation properties subscribe.
    /// </summary>
    public partial class User
    {
        #region ChangeTracking

        /// <summary>
        /// Explicit, so handlers subscribe only through an INotifyPropertyChanged reference
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Subscriptions are stored in the private _propertyChanged event, so code inside the
            // class raises notifications through that field rather than through the interface.
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Backing event for the explicit interface event; it is null until the first handler
        /// subscribes.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Deleting the user clears every association; the fixups then detach it from the related
        /// objects and cascade-delete the dependent rows.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a change to Deleted does anything here; other state changes leave the
            // associations as they are.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True while this object is being deserialized; the fixups and key setters leave the graph alone
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before it sets any members, so the setters it runs during
        /// deserialization find IsDeserializing true and their fixups return without touching the
        /// graph.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Runs after all members are set, so normal fixup behaviour resumes only once the whole
        /// object is in place.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // From here on, changes are recorded in ChangeTracker, and RecordReferenceChange and
            // FixupCollection also start tracking on objects newly linked to this user.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Called to clear all association references
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Collections are emptied with Clear, and the three single references (Profile,
            // TaraVault and OAuthProviders) are set to null.
            DashboardPersonalization.Clear();
            SettingsEntries.Clear();
            Profile = null;
            ProjectMembership.Clear();
            ProjectSettingsEntries.Clear();
            ProjectGroupMembership.Clear();
            ArtifactFields.Clear();
            ArtifactCustomProperties.Clear();
            SavedReports.Clear();
            GeneratedReports.Clear();
            AuthoredRequirements.Clear();
            OwnedRequirements.Clear();
            RequirementViewState.Clear();
            SavedFilters.Clear();
            CreatedTasks.Clear();
            OwnedTasks.Clear();
            ReceivedMessages.Clear();
            SentMessages.Clear();
            UserContactsOf.Clear();
            UserContacts.Clear();
            TaraVault = null;
            OpenedIncidents.Clear();
            OwnedIncidents.Clear();
            IncidentResolutions.Clear();
            ArtifactLinks.Clear();
            AuthoredAttachments.Clear();
            EditedAttachments.Clear();
            AttachmentVersions.Clear();
            ReleaseDiscussions.Clear();
            RequirementDiscussions.Clear();
            TaskDiscussions.Clear();
            TestCaseDiscussions.Clear();
            TestSetDiscussions.Clear();
            HistoryChangeSets.Clear();
            CreatedReleases.Clear();
            OwnedReleases.Clear();
            ReleaseViewState.Clear();
            AuthoredTestCases.Clear();
            OwnedTestCases.Clear();
            ExecutedTestRuns.Clear();
            OwnedPendingTestRuns.Clear();
            CreatedTestSets.Clear();
            OwnedTestSets.Clear();
            OwnedTestSetTestCases.Clear();
            DataSyncMappings.Clear();
            ArtifactSubscriptions.Clear();
            ArtifactMessages.Clear();
            DocumentDiscussions.Clear();
            OAuthProviders = null;
            ActualAllocations.Clear();
            CreatedBaselines.Clear();
            CreatedRisks.Clear();
            OwnedRisks.Clear();
            RiskDiscussions.Clear();
            TimecardEntries.Clear();
            Ideas.Clear();
            TrackMessages.Clear();
            PagesViewed.Clear();
            OwnedProjectTemplates.Clear();
            MultiApprovedExecutedChanges.Clear();
            SubmittedTimecards.Clear();
            ApprovedTimecards.Clear();
            RecentArtifacts.Clear();
            RecentProjects.Clear();
            GlobalHistoryChangeSets.Clear();
            ProjectTeams.Clear();
            SavedBoardViews.Clear();
            PortfolioMembership.Clear();
            SessionHistory.Clear();
            CreatedPortfolioMilestones.Clear();
            OwnedPortfolioMilestones.Clear();
            CreatedPortfolioRequirements.Clear();
            OwnedPortfolioRequirements.Clear();
            CreatedProjectGroupMilestones.Clear();
            OwnedProjectGroupMilestones.Clear();
            CreatedProjectGroupRequirements.Clear();
            OwnedProjectGroupRequirements.Clear();
            SystemArtifactFields.Clear();
            SystemCustomPropertyFields.Clear();
            ProjectGroupRequirementHierarchy.Clear();
            TeamsAdministrated.Clear();
            TST_PLUGIN_STORAGE.Clear();
        }

        /// <summary>
        /// Reference fixup for the one-to-one profile; previousValue is the profile that Profile
        /// held before the change.
        /// </summary>
        private void FixupProfile(UserProfile previousValue)
        {
            // During deserialization the serializer sets both ends itself, so rewiring here would
            // set the back-reference twice and record a change that never happened.
            if (IsDeserializing)
            {
                return;
            }

            // The profile shares the user's key, so it follows the user into a delete.
            if (previousValue != null)
            {
                // Unsubscribing means a later delete of this user no longer cascades to a profile
                // that has been detached from it.
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
                // The back-reference is cleared only if it still points here, so a profile that
                // has already been given to another user keeps that user.
                if (ReferenceEquals(previousValue.User, this))
                {
                    previousValue.User = null;
                }
            }

            if (Profile != null)
            {
                // Setting the back-reference first means the profile points at this user before
                // its cascade handler is attached and before the change is recorded.
                Profile.User = this;
                ChangeTracker.ObjectStateChanging += Profile.HandleCascadeDelete;
            }
            // Recording happens last, after both ends agree, with the replaced profile as the
            // value to restore.
            RecordReferenceChange("Profile", previousValue, Profile);
        }

        private void FixupTaraVault(TaraVaultUser previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // TaraVault has no back-reference or cascade handler here, so the change is only
            // recorded.
            RecordReferenceChange("TaraVault", previousValue, TaraVault);
        }

        /// <summary>
        /// When skipKeys is true, setting OAuthProviders to null keeps OAuthProviderId
        /// </summary>
        private void FixupOAuthProviders(GlobalOAuthProvider previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (OAuthProviders != null)
            {
                // Keeps the foreign key in step with the reference. For example, assigning a
                // provider whose OAuthProviderId is 7 sets this user's OAuthProviderId to 7, and
                // assigning null sets it to null unless skipKeys is true.
                OAuthProviderId = OAuthProviders.OAuthProviderId;
            }
            else if (!skipKeys)
            {
                OAuthProviderId = null;
            }
            // The reference change is recorded even when skipKeys kept the old key.
            RecordReferenceChange("OAuthProviders", previousValue, OAuthProviders);
        }

        /// <summary>
        /// Setting a reference back to its recorded original drops the entry; any other change
        /// records the value it replaces. A newly linked object starts tracking too.
        /// </summary>
        private void RecordReferenceChange(string propertyName, object previousValue, object value)
        {
            // With tracking off, nothing is recorded and the new value is not made to start
            // tracking.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Trace: Profile goes from A to B, there is no "Profile" entry yet, so
                // RecordOriginalValue("Profile", A) runs. Setting it back to A then finds the
                // entry equal to A and removes it, so the property no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey(propertyName)
                    && ReferenceEquals(ChangeTracker.OriginalValues[propertyName], value))
                {
                    ChangeTracker.OriginalValues.Remove(propertyName);
                }
                else
                {
                    ChangeTracker.RecordOriginalValue(propertyName, previousValue);
                }
                // Null and values that are not IObjectWithChangeTracker fail the cast and are
                // skipped.
                var tracked = value as IObjectWithChangeTracker;
                if (tracked != null && !tracked.ChangeTracker.ChangeTrackingEnabled)
                {
                    // Starting tracking on the newly linked object means its own later edits are
                    // recorded as well.
                    tracked.StartTracking();
                }
            }
        }

        /// <summary>
        /// The body shared by the collection fixups. An added item points back at this user
        /// (through setUser, or otherEnd for the user-to-user contacts), starts tracking with it
        /// and is recorded; a removed item is let go the same way. Items with a cascadeDelete
        /// handler follow this user into a delete, and are marked deleted when removed.
        /// </summary>
        private void FixupCollection<T>(NotifyCollectionChangedEventArgs e, string propertyName,
            Func<T, User> getUser = null, Action<T, User> setUser = null,
            Func<T, EventHandler<ObjectStateChangingEventArgs>> cascadeDelete = null,
            Func<T, TrackableCollection<User>> otherEnd = null)
        {
            // Returns before reading e, so during deserialization the collections fill without any
            // back-references, tracking entries or cascade subscriptions.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                // The cast to T throws if the collection raises an item of another type, so T must
                // match the element type of the collection named by propertyName.
                foreach (T item in e.NewItems)
                {
                    if (setUser != null)
                    {
                        // Sets the item's back-reference, for example Requirement.Author, to this
                        // user.
                        setUser(item, this);
                    }
                    // The Contains check keeps the many-to-many link symmetric without adding this
                    // user twice. If the Add comes back here through the other collection's fixup,
                    // the check is already true and stops the loop.
                    if (otherEnd != null && !otherEnd(item).Contains(this))
                    {
                        otherEnd(item).Add(this);
                    }
                    // The item starts tracking before its addition is recorded, so both ends are
                    // being tracked when the entry is made.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        var tracked = item as IObjectWithChangeTracker;
                        if (tracked != null && !tracked.ChangeTracker.ChangeTrackingEnabled)
                        {
                            tracked.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties(propertyName, item);
                    }
                    // The cascade handler is subscribed whether or not tracking is on, so a later
                    // delete of this user still reaches the item.
                    if (cascadeDelete != null)
                    {
                        ChangeTracker.ObjectStateChanging += cascadeDelete(item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (T item in e.OldItems)
                {
                    // setUser is called without a null check, so getUser must come with setUser,
                    // as it does in each call here. The ReferenceEquals test leaves an item alone
                    // if it has already been moved to another user.
                    if (getUser != null && ReferenceEquals(getUser(item), this))
                    {
                        setUser(item, null);
                    }
                    // Mirrors the addition branch: this user is removed from the other user's
                    // opposite collection only if it is still there.
                    if (otherEnd != null && otherEnd(item).Contains(this))
                    {
                        otherEnd(item).Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded before any MarkAsDeleted call, so the collection
                        // entry is recorded before the item's own state changes.
                        ChangeTracker.RecordRemovalFromCollectionProperties(propertyName, item);
                        var tracked = item as IObjectWithChangeTracker;
                        // For a cascade item, removal means deletion. For example, a ProjectUser
                        // that is Unchanged and is taken out of ProjectMembership is marked
                        // deleted, while one still in the Added state is only dropped from the
                        // collection.
                        if (cascadeDelete != null && tracked != null && tracked.ChangeTracker.State != ObjectState.Added)
                        {
                            tracked.MarkAsDeleted();
                        }
                    }
                    if (cascadeDelete != null)
                    {
                        // Removing a fresh delegate for the same item's HandleCascadeDelete works
                        // because delegates with the same target and method compare equal.
                        ChangeTracker.ObjectStateChanging -= cascadeDelete(item);
                    }
                }
            }
        }

        private void FixupDashboardPersonalization(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With only the property name given, the fixup records additions and removals but sets
            // no back-reference and adds no cascade handler.
            FixupCollection<DashboardUserPersonalization>(e, "DashboardPersonalization");
        }

        private void FixupSettingsEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Cascade-only: settings entries follow this user into a delete, and removing one
            // marks it deleted unless it is still Added.
            FixupCollection<UserCollectionEntry>(e, "SettingsEntries", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupProjectMembership(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Membership rows are dependents, so removing one from this collection deletes it
            // rather than just unlinking it.
            FixupCollection<ProjectUser>(e, "ProjectMembership", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupProjectSettingsEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectCollectionEntry>(e, "ProjectSettingsEntries", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupProjectGroupMembership(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectGroupUser>(e, "ProjectGroupMembership", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupArtifactFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserArtifactField>(e, "ArtifactFields", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupArtifactCustomProperties(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserCustomProperty>(e, "ArtifactCustomProperties", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupSavedReports(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<SavedReport>(e, "SavedReports");
        }

        private void FixupGeneratedReports(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ReportGenerated>(e, "GeneratedReports");
        }

        private void FixupAuthoredRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Requirement appears in two collections, and each one writes its own property. Here
            // removing an item clears Author only while Author is still this user.
            FixupCollection<Requirement>(e, "AuthoredRequirements", i => i.Author, (i, u) => i.Author = u);
        }

        private void FixupOwnedRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same type as AuthoredRequirements but bound to Owner, so a requirement can sit in
            // both collections of one user at once.
            FixupCollection<Requirement>(e, "OwnedRequirements", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupRequirementViewState(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<RequirementUser>(e, "RequirementViewState", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupSavedFilters(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<SavedFilter>(e, "SavedFilters");
        }

        private void FixupCreatedTasks(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Unlike requirements, tasks get no back-reference from here, so adding one to
            // CreatedTasks or OwnedTasks leaves the task's own user properties unchanged.
            FixupCollection<Task>(e, "CreatedTasks");
        }

        private void FixupOwnedTasks(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Task>(e, "OwnedTasks");
        }

        private void FixupReceivedMessages(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Message>(e, "ReceivedMessages");
        }

        private void FixupSentMessages(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Message>(e, "SentMessages");
        }

        private void FixupUserContactsOf(object sender, NotifyCollectionChangedEventArgs e)
        {
            // UserContactsOf and UserContacts are the two ends of one user-to-user link. Adding
            // user B to A.UserContactsOf also puts A into B.UserContacts.
            FixupCollection<User>(e, "UserContactsOf", otherEnd: i => i.UserContacts);
        }

        private void FixupUserContacts(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The mirror of FixupUserContactsOf: adding B here puts this user into
            // B.UserContactsOf, and removing B takes it out again.
            FixupCollection<User>(e, "UserContacts", otherEnd: i => i.UserContactsOf);
        }

        private void FixupOpenedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Incidents link back through Opener here and through Owner in FixupOwnedIncidents.
            FixupCollection<Incident>(e, "OpenedIncidents", i => i.Opener, (i, u) => i.Opener = u);
        }

        private void FixupOwnedIncidents(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Incident>(e, "OwnedIncidents", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupIncidentResolutions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<IncidentResolution>(e, "IncidentResolutions");
        }

        private void FixupArtifactLinks(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ArtifactLink>(e, "ArtifactLinks");
        }

        private void FixupAuthoredAttachments(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Attachment>(e, "AuthoredAttachments", i => i.Author, (i, u) => i.Author = u);
        }

        private void FixupEditedAttachments(object sender, NotifyCollectionChangedEventArgs e)
        {
            // An attachment is linked through Author in one collection and Editor in the other, so
            // editing one link leaves the other alone.
            FixupCollection<Attachment>(e, "EditedAttachments", i => i.Editor, (i, u) => i.Editor = u);
        }

        private void FixupAttachmentVersions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<AttachmentVersion>(e, "AttachmentVersions");
        }

        private void FixupReleaseDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The discussion fixups all link back through Creator, so moving a discussion between
            // users changes who is recorded as its creator.
            FixupCollection<ReleaseDiscussion>(e, "ReleaseDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupRequirementDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<RequirementDiscussion>(e, "RequirementDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupTaskDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TaskDiscussion>(e, "TaskDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupTestCaseDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestCaseDiscussion>(e, "TestCaseDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupTestSetDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestSetDiscussion>(e, "TestSetDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupHistoryChangeSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Change sets point back through User. Removing one from this collection sets its User
            // to null if it still points here.
            FixupCollection<HistoryChangeSet>(e, "HistoryChangeSets", i => i.User, (i, u) => i.User = u);
        }

        private void FixupCreatedReleases(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Release>(e, "CreatedReleases");
        }

        private void FixupOwnedReleases(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Release>(e, "OwnedReleases");
        }

        private void FixupReleaseViewState(object sender, NotifyCollectionChangedEventArgs e)
        {
            // View-state rows are dependents like RequirementViewState: they are cascade-deleted
            // with this user and marked deleted when removed.
            FixupCollection<ReleaseUser>(e, "ReleaseViewState", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupAuthoredTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestCase>(e, "AuthoredTestCases", i => i.Author, (i, u) => i.Author = u);
        }

        private void FixupOwnedTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestCase>(e, "OwnedTestCases", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupExecutedTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Test runs point back through Tester, so adding a run here makes this user its
            // tester.
            FixupCollection<TestRun>(e, "ExecutedTestRuns", i => i.Tester, (i, u) => i.Tester = u);
        }

        private void FixupOwnedPendingTestRuns(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestRunsPending>(e, "OwnedPendingTestRuns");
        }

        private void FixupCreatedTestSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestSet>(e, "CreatedTestSets", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupOwnedTestSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TestSet>(e, "OwnedTestSets", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupOwnedTestSetTestCases(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The only collection here that passes both a back-reference and a cascade handler. A
            // removed item first gets Owner cleared and is then marked deleted unless it is still
            // Added.
            FixupCollection<TestSetTestCase>(e, "OwnedTestSetTestCases", i => i.Owner, (i, u) => i.Owner = u, cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupDataSyncMappings(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<DataSyncUserMapping>(e, "DataSyncMappings", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupArtifactSubscriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<NotificationUserSubscription>(e, "ArtifactSubscriptions", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupArtifactMessages(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ArtifactMessage>(e, "ArtifactMessages");
        }

        private void FixupDocumentDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<DocumentDiscussion>(e, "DocumentDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupActualAllocations(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Actual allocations are dependents: they are deleted along with this user and marked
            // deleted when removed.
            FixupCollection<AllocationActual>(e, "ActualAllocations", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupCreatedBaselines(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectBaseline>(e, "CreatedBaselines");
        }

        private void FixupCreatedRisks(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Risk>(e, "CreatedRisks", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupOwnedRisks(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Risk>(e, "OwnedRisks", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupRiskDiscussions(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<RiskDiscussion>(e, "RiskDiscussions", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupTimecardEntries(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Timecard entries link back through User, the same way HistoryChangeSets and
            // MultiApprovedExecutedChanges do.
            FixupCollection<TimecardEntry>(e, "TimecardEntries", i => i.User, (i, u) => i.User = u);
        }

        private void FixupIdeas(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserIdea>(e, "Ideas");
        }

        private void FixupTrackMessages(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<TrackMessage>(e, "TrackMessages");
        }

        private void FixupPagesViewed(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserPageViewed>(e, "PagesViewed", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupOwnedProjectTemplates(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectTemplate>(e, "OwnedProjectTemplates");
        }

        private void FixupMultiApprovedExecutedChanges(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<MultiApproverExecuted>(e, "MultiApprovedExecutedChanges", i => i.User, (i, u) => i.User = u);
        }

        private void FixupSubmittedTimecards(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Timecard fills two roles: this collection sets Submitter, and ApprovedTimecards sets
            // Approver.
            FixupCollection<Timecard>(e, "SubmittedTimecards", i => i.Submitter, (i, u) => i.Submitter = u);
        }

        private void FixupApprovedTimecards(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<Timecard>(e, "ApprovedTimecards", i => i.Approver, (i, u) => i.Approver = u);
        }

        private void FixupRecentArtifacts(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Recent-item rows follow this user into a delete, and removing one marks it deleted
            // unless it is still Added.
            FixupCollection<UserRecentArtifact>(e, "RecentArtifacts", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupRecentProjects(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserRecentProject>(e, "RecentProjects", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupGlobalHistoryChangeSets(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<SystemHistoryChangeset>(e, "GlobalHistoryChangeSets");
        }

        private void FixupProjectTeams(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectTeamUser>(e, "ProjectTeams");
        }

        private void FixupSavedBoardViews(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<BoardSavedView>(e, "SavedBoardViews");
        }

        private void FixupPortfolioMembership(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<PortfolioUser>(e, "PortfolioMembership", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupSessionHistory(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<SessionHistory>(e, "SessionHistory", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupCreatedPortfolioMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Portfolio milestones and requirements are only recorded. Unlike the project-group
            // ones below, they get no back-reference from here.
            FixupCollection<PortfolioMilestone>(e, "CreatedPortfolioMilestones");
        }

        private void FixupOwnedPortfolioMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<PortfolioMilestone>(e, "OwnedPortfolioMilestones");
        }

        private void FixupCreatedPortfolioRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<PortfolioRequirement>(e, "CreatedPortfolioRequirements");
        }

        private void FixupOwnedPortfolioRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<PortfolioRequirement>(e, "OwnedPortfolioRequirements");
        }

        private void FixupCreatedProjectGroupMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Project-group milestones and requirements link back through Creator or Owner,
            // depending on the collection.
            FixupCollection<ProjectGroupMilestone>(e, "CreatedProjectGroupMilestones", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupOwnedProjectGroupMilestones(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectGroupMilestone>(e, "OwnedProjectGroupMilestones", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupCreatedProjectGroupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectGroupRequirement>(e, "CreatedProjectGroupRequirements", i => i.Creator, (i, u) => i.Creator = u);
        }

        private void FixupOwnedProjectGroupRequirements(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectGroupRequirement>(e, "OwnedProjectGroupRequirements", i => i.Owner, (i, u) => i.Owner = u);
        }

        private void FixupSystemArtifactFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The system-level field rows are cascade-only, like ArtifactFields and
            // ArtifactCustomProperties.
            FixupCollection<UserSystemArtifactField>(e, "SystemArtifactFields", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupSystemCustomPropertyFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<UserSystemCustomPropertyField>(e, "SystemCustomPropertyFields", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupProjectGroupRequirementHierarchy(object sender, NotifyCollectionChangedEventArgs e)
        {
            FixupCollection<ProjectGroupRequirementUser>(e, "ProjectGroupRequirementHierarchy", cascadeDelete: i => i.HandleCascadeDelete);
        }

        private void FixupTeamsAdministrated(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Teams are only recorded, so adding one here sets no administrator property on the
            // team.
            FixupCollection<Team>(e, "TeamsAdministrated");
        }

        private void FixupTST_PLUGIN_STORAGE(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Plugin storage rows are dependents of this user: they are deleted with it and marked
            // deleted when removed from this collection.
            FixupCollection<PluginStorage>(e, "TST_PLUGIN_STORAGE", cascadeDelete: i => i.HandleCascadeDelete);
        }

        #endregion
    }
}
