using System.Data.Entity.Core.Objects.DataClasses;

using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// The entity container for the data model
    /// </summary>
    public partial class ElsaLixEntities
    {
        /// <summary>
        /// Gets the elements in the SavedFilters EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<SavedFilter> SavedFilters
        {
            // The set is created on the first read and cached in the field for the life of this
            // context. Later reads return the same instance, so every query through it shares this
            // context's change tracking.
            get
            {
                // The string must match the entity set name in the model's default container
                // exactly. CreateObjectSet throws InvalidOperationException at first access if no
                // set of that name exists or its element type is not SavedFilter. The error does
                // not appear at construction.
                return (this._savedFilters ?? (this._savedFilters = base.CreateObjectSet<SavedFilter>("SavedFilters")));
            }
        }

        /// <summary>
        /// Gets the elements in the SavedFilterEntries EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<SavedFilterEntry> SavedFilterEntries
        {
            get
            {
                // The assignment inside ?? yields the new set, so the first call returns it
                // directly. Later calls return the cached field without calling CreateObjectSet
                // again.
                return (this._savedFilterEntries ?? (this._savedFilterEntries = base.CreateObjectSet<SavedFilterEntry>("SavedFilterEntries")));
            }
        }

        /// <summary>
        /// Gets the elements in the Tasks EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Task> Tasks
        {
            get
            {
                // Creating the set runs no database query. Rows are fetched only when a query
                // built on it is enumerated, and they are tracked by this context.
                return (this._tasks ?? (this._tasks = base.CreateObjectSet<Task>("Tasks")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskPriorities EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskPriority> TaskPriorities
        {
            get
            {
                return (this._taskPriorities ?? (this._taskPriorities = base.CreateObjectSet<TaskPriority>("TaskPriorities")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskStati EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskStatus> TaskStati
        {
            get
            {
                // The entity set name keeps the plural "TaskStati" while the element type is
                // TaskStatus. Renaming either side means changing this string too.
                return (this._taskStati ?? (this._taskStati = base.CreateObjectSet<TaskStatus>("TaskStati")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskType> TaskTypes
        {
            get
            {
                return (this._taskTypes ?? (this._taskTypes = base.CreateObjectSet<TaskType>("TaskTypes")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskWorkflows EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskWorkflow> TaskWorkflows
        {
            get
            {
                return (this._taskWorkflows ?? (this._taskWorkflows = base.CreateObjectSet<TaskWorkflow>("TaskWorkflows")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskWorkflowCustomProperties EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskWorkflowCustomProperty> TaskWorkflowCustomProperties
        {
            get
            {
                return (this._taskWorkflowCustomProperties ?? (this._taskWorkflowCustomProperties = base.CreateObjectSet<TaskWorkflowCustomProperty>("TaskWorkflowCustomProperties")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskWorkflowFields EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskWorkflowField> TaskWorkflowFields
        {
            get
            {
                return (this._taskWorkflowFields ?? (this._taskWorkflowFields = base.CreateObjectSet<TaskWorkflowField>("TaskWorkflowFields")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskWorkflowTransitions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskWorkflowTransition> TaskWorkflowTransitions
        {
            get
            {
                return (this._taskWorkflowTransitions ?? (this._taskWorkflowTransitions = base.CreateObjectSet<TaskWorkflowTransition>("TaskWorkflowTransitions")));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskWorkflowTransitionRoles EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskWorkflowTransitionRole> TaskWorkflowTransitionRoles
        {
            get
            {
                // Entities added through this set are only written when SaveChanges is called on
                // this context. After the context is disposed, the cached set can no longer be
                // used.
                return (this._taskWorkflowTransitionRoles ?? (this._taskWorkflowTransitionRoles = base.CreateObjectSet<TaskWorkflowTransitionRole>("TaskWorkflowTransitionRoles")));
            }
        }


        /// <summary>
        /// Gets the elements in the TasksView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskView> TasksView
        {
            get
            {
                // This and the other *View sets use the same lazy pattern as the table sets. Each
                // one binds to whatever entity set of this name the model maps.
                return (this._tasksView ?? (this._tasksView = base.CreateObjectSet<TaskView>("TasksView")));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectTaskProgressEntriesView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectTaskProgressEntryView> ProjectTaskProgressEntriesView
        {
            get
            {
                return (this._projectTaskProgressEntriesView ?? (this._projectTaskProgressEntriesView = base.CreateObjectSet<ProjectTaskProgressEntryView>("ProjectTaskProgressEntriesView")));
            }
        }


        /// <summary>
        /// Gets the elements in the TaskFoldersHierarchyView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskFolderHierarchyView> TaskFoldersHierarchyView
        {
            get
            {
                // The set name carries the plural "Folders" while the element type is
                // TaskFolderHierarchyView. The string must follow the model, not the type name.
                return (this._taskFoldersHierarchyView ?? (this._taskFoldersHierarchyView = base.CreateObjectSet<TaskFolderHierarchyView>("TaskFoldersHierarchyView")));
            }
        }
        
        /// <summary>
        /// Gets the elements in the Messages EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Message> Messages
        {
            get
            {
                // The extra outer parentheses have no effect. The getter behaves like the others:
                // create once, then reuse.
                return ((this._messages ?? (this._messages = base.CreateObjectSet<Message>("Messages"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_CustomListValues EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_CustomListValue> R_CustomListValues
        {
            get
            {
                // "R_CustomListValues" is used as it stands. The string must stay identical to the
                // container's entity set name, including the prefix and underscore.
                return ((this._r_CustomListValues ?? (this._r_CustomListValues = base.CreateObjectSet<R_CustomListValue>("R_CustomListValues"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_CustomLists EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_CustomList> R_CustomLists
        {
            get
            {
                return ((this._r_CustomLists ?? (this._r_CustomLists = base.CreateObjectSet<R_CustomList>("R_CustomLists"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_CustomPropertyDefinitions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_CustomPropertyDefinition> R_CustomPropertyDefinitions
        {
            get
            {
                return ((this._r_CustomPropertyDefinitions ?? (this._r_CustomPropertyDefinitions = base.CreateObjectSet<R_CustomPropertyDefinition>("R_CustomPropertyDefinitions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_ReleaseTestCases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_ReleaseTestCase> R_ReleaseTestCases
        {
            get
            {
                return ((this._r_ReleaseTestCases ?? (this._r_ReleaseTestCases = base.CreateObjectSet<R_ReleaseTestCase>("R_ReleaseTestCases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_RequirementTestCases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_RequirementTestCase> R_RequirementTestCases
        {
            get
            {
                return ((this._r_RequirementTestCases ?? (this._r_RequirementTestCases = base.CreateObjectSet<R_RequirementTestCase>("R_RequirementTestCases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the R_TestSetTestCases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<R_TestSetTestCase> R_TestSetTestCases
        {
            get
            {
                return ((this._r_TestSetTestCases ?? (this._r_TestSetTestCases = base.CreateObjectSet<R_TestSetTestCase>("R_TestSetTestCases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TaraVaultProjects EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaraVaultProject> TaraVaultProjects
        {
            get
            {
                // This set is reached only through this context instance. Another
                // ElsaLixEntities instance creates and caches its own separate set.
                return ((this._taraVaultProjects ?? (this._taraVaultProjects = base.CreateObjectSet<TaraVaultProject>("TaraVaultProjects"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TaraVaultUsers EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaraVaultUser> TaraVaultUsers
        {
            get
            {
                return ((this._taraVaultUsers ?? (this._taraVaultUsers = base.CreateObjectSet<TaraVaultUser>("TaraVaultUsers"))));
            }
        }

        /// <summary>
        /// Gets the elements in the Incidents EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Incident> Incidents
        {
            get
            {
                return ((this._incidents ?? (this._incidents = base.CreateObjectSet<Incident>("Incidents"))));
            }
        }

        /// <summary>
        /// Gets the elements in the IncidentPriorities EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<IncidentPriority> IncidentPriorities
        {
            get
            {
                return ((this._incidentPriorities ?? (this._incidentPriorities = base.CreateObjectSet<IncidentPriority>("IncidentPriorities"))));
            }
        }

        /// <summary>
        /// Gets the elements in the IncidentResolutions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<IncidentResolution> IncidentResolutions
        {
            get
            {
                return ((this._incidentResolutions ?? (this._incidentResolutions = base.CreateObjectSet<IncidentResolution>("IncidentResolutions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the IncidentSeverities EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<IncidentSeverity> IncidentSeverities
        {
            get
            {
                return ((this._incidentSeverities ?? (this._incidentSeverities = base.CreateObjectSet<IncidentSeverity>("IncidentSeverities"))));
            }
        }

        /// <summary>
        /// Gets the elements in the IncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<IncidentView> IncidentsView
        {
            get
            {
                // Queries on IncidentsView and on Incidents are tracked by the same context, but
                // as different entity types. An object loaded from one is not the same object as
                // one loaded from the other.
                return ((this._incidentsView ?? (this._incidentsView = base.CreateObjectSet<IncidentView>("IncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TaraVaultTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaraVaultType> TaraVaultTypes
        {
            get
            {
                return ((this._taraVaultTypes ?? (this._taraVaultTypes = base.CreateObjectSet<TaraVaultType>("TaraVaultTypes"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseIncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseIncidentView> TestCaseIncidentsView
        {
            get
            {
                return ((this._testCaseIncidentsView ?? (this._testCaseIncidentsView = base.CreateObjectSet<TestCaseIncidentView>("TestCaseIncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestRunIncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestRunIncidentView> TestRunIncidentsView
        {
            get
            {
                return ((this._testRunIncidentsView ?? (this._testRunIncidentsView = base.CreateObjectSet<TestRunIncidentView>("TestRunIncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestSetIncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestSetIncidentView> TestSetIncidentsView
        {
            get
            {
                return ((this._testSetIncidentsView ?? (this._testSetIncidentsView = base.CreateObjectSet<TestSetIncidentView>("TestSetIncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestStepIncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestStepIncidentView> TestStepIncidentsView
        {
            get
            {
                return ((this._testStepIncidentsView ?? (this._testStepIncidentsView = base.CreateObjectSet<TestStepIncidentView>("TestStepIncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ArtifactSourceCodeFiles EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactSourceCodeFile> ArtifactSourceCodeFiles
        {
            get
            {
                return ((this._artifactSourceCodeFiles ?? (this._artifactSourceCodeFiles = base.CreateObjectSet<ArtifactSourceCodeFile>("ArtifactSourceCodeFiles"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ArtifactSourceCodeRevisions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactSourceCodeRevision> ArtifactSourceCodeRevisions
        {
            get
            {
                return ((this._artifactSourceCodeRevisions ?? (this._artifactSourceCodeRevisions = base.CreateObjectSet<ArtifactSourceCodeRevision>("ArtifactSourceCodeRevisions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the VersionControlProjects EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<VersionControlProject> VersionControlProjects
        {
            get
            {
                return ((this._versionControlProjects ?? (this._versionControlProjects = base.CreateObjectSet<VersionControlProject>("VersionControlProjects"))));
            }
        }

        /// <summary>
        /// Gets the elements in the VersionControlSystems EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<VersionControlSystem> VersionControlSystems
        {
            get
            {
                return ((this._versionControlSystems ?? (this._versionControlSystems = base.CreateObjectSet<VersionControlSystem>("VersionControlSystems"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ArtifactLinks EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactLink> ArtifactLinks
        {
            get
            {
                return ((this._artifactLinks ?? (this._artifactLinks = base.CreateObjectSet<ArtifactLink>("ArtifactLinks"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ArtifactLinkTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactLinkType> ArtifactLinkTypes
        {
            get
            {
                return ((this._artifactLinkTypes ?? (this._artifactLinkTypes = base.CreateObjectSet<ArtifactLinkType>("ArtifactLinkTypes"))));
            }
        }
        
        /// <summary>
        /// Gets the elements in the ArtifactAttachmentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactAttachmentView> ArtifactAttachmentsView
        {
            get
            {
                // The ArtifactAttachmentsView and ArtifactAttachments sets are distinct entity
                // sets with distinct element types. Choose the one whose type the caller expects.
                return ((this._artifactAttachmentsView ?? (this._artifactAttachmentsView = base.CreateObjectSet<ArtifactAttachmentView>("ArtifactAttachmentsView"))));
            }
        }


        /// <summary>
        /// Gets the elements in the ArtifactLinksView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactLinkView> ArtifactLinksView
        {
            get
            {
                return ((this._artifactLinksView ?? (this._artifactLinksView = base.CreateObjectSet<ArtifactLinkView>("ArtifactLinksView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the RequirementIncidentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<RequirementIncidentView> RequirementIncidentsView
        {
            get
            {
                return ((this._requirementIncidentsView ?? (this._requirementIncidentsView = base.CreateObjectSet<RequirementIncidentView>("RequirementIncidentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the BuildsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<BuildView> BuildsView
        {
            get
            {
                return ((this._buildsView ?? (this._buildsView = base.CreateObjectSet<BuildView>("BuildsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseParameters EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseParameter> TestCaseParameters
        {
            get
            {
                return ((this._testCaseParameters ?? (this._testCaseParameters = base.CreateObjectSet<TestCaseParameter>("TestCaseParameters"))));
            }
        }

        /// <summary>
        /// Gets the elements in the DataTools_Releases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<DataTools_Release> DataTools_Releases
        {
            get
            {
                // The name keeps the "DataTools_" prefix exactly as the model declares it.
                // Dropping or changing it makes the first access throw.
                return ((this._dataTools_Releases ?? (this._dataTools_Releases = base.CreateObjectSet<DataTools_Release>("DataTools_Releases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the DataTools_Requirements EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<DataTools_Requirement> DataTools_Requirements
        {
            get
            {
                return ((this._dataTools_Requirements ?? (this._dataTools_Requirements = base.CreateObjectSet<DataTools_Requirement>("DataTools_Requirements"))));
            }
        }
        
        /// <summary>
        /// Gets the elements in the ProjectResourcesView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectResourceView> ProjectResourcesView
        {
            get
            {
                return ((this._projectResourcesView ?? (this._projectResourcesView = base.CreateObjectSet<ProjectResourceView>("ProjectResourcesView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the Sessions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Session> Sessions
        {
            get
            {
                return ((this._sessions ?? (this._sessions = base.CreateObjectSet<Session>("Sessions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ArtifactAttachments EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ArtifactAttachment> ArtifactAttachments
        {
            get
            {
                return ((this._artifactAttachments ?? (this._artifactAttachments = base.CreateObjectSet<ArtifactAttachment>("ArtifactAttachments"))));
            }
        }

        /// <summary>
        /// Gets the elements in the Attachments EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Attachment> Attachments
        {
            get
            {
                // Attachments, ArtifactAttachments, AttachmentVersions and ProjectAttachments are
                // each cached on first access. Touching one does not create the others.
                return ((this._attachments ?? (this._attachments = base.CreateObjectSet<Attachment>("Attachments"))));
            }
        }

        /// <summary>
        /// Gets the elements in the AttachmentTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AttachmentType> AttachmentTypes
        {
            get
            {
                return ((this._attachmentTypes ?? (this._attachmentTypes = base.CreateObjectSet<AttachmentType>("AttachmentTypes"))));
            }
        }

        /// <summary>
        /// Gets the elements in the AttachmentVersions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AttachmentVersion> AttachmentVersions
        {
            get
            {
                return ((this._attachmentVersions ?? (this._attachmentVersions = base.CreateObjectSet<AttachmentVersion>("AttachmentVersions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectAttachments EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectAttachment> ProjectAttachments
        {
            get
            {
                return ((this._projectAttachments ?? (this._projectAttachments = base.CreateObjectSet<ProjectAttachment>("ProjectAttachments"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectAttachmentFolders EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectAttachmentFolder> ProjectAttachmentFolders
        {
            get
            {
                return ((this._projectAttachmentFolders ?? (this._projectAttachmentFolders = base.CreateObjectSet<ProjectAttachmentFolder>("ProjectAttachmentFolders"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectAttachmentsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectAttachmentView> ProjectAttachmentsView
        {
            get
            {
                return ((this._projectAttachmentsView ?? (this._projectAttachmentsView = base.CreateObjectSet<ProjectAttachmentView>("ProjectAttachmentsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectAttachmentFoldersHierarchyView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectAttachmentFolderHierarchyView> ProjectAttachmentFoldersHierarchyView
        {
            get
            {
                // Long set names must still match character for character. A typo is not caught by
                // the compiler and surfaces only when this getter first runs.
                return ((this._projectAttachmentFoldersHierarchyView ?? (this._projectAttachmentFoldersHierarchyView = base.CreateObjectSet<ProjectAttachmentFolderHierarchyView>("ProjectAttachmentFoldersHierarchyView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the AttachmentVersionsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AttachmentVersionView> AttachmentVersionsView
        {
            get
            {
                return ((this._attachmentVersionsView ?? (this._attachmentVersionsView = base.CreateObjectSet<AttachmentVersionView>("AttachmentVersionsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseDiscussions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseDiscussion> ReleaseDiscussions
        {
            get
            {
                return ((this._releaseDiscussions ?? (this._releaseDiscussions = base.CreateObjectSet<ReleaseDiscussion>("ReleaseDiscussions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the RequirementDiscussions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<RequirementDiscussion> RequirementDiscussions
        {
            get
            {
                return ((this._requirementDiscussions ?? (this._requirementDiscussions = base.CreateObjectSet<RequirementDiscussion>("RequirementDiscussions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TaskDiscussions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TaskDiscussion> TaskDiscussions
        {
            get
            {
                return ((this._taskDiscussions ?? (this._taskDiscussions = base.CreateObjectSet<TaskDiscussion>("TaskDiscussions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseDiscussions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseDiscussion> TestCaseDiscussions
        {
            get
            {
                return ((this._testCaseDiscussions ?? (this._testCaseDiscussions = base.CreateObjectSet<TestCaseDiscussion>("TestCaseDiscussions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestSetDiscussions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestSetDiscussion> TestSetDiscussions
        {
            get
            {
                return ((this._testSetDiscussions ?? (this._testSetDiscussions = base.CreateObjectSet<TestSetDiscussion>("TestSetDiscussions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the HistoryChangeSets EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<HistoryChangeSet> HistoryChangeSets
        {
            get
            {
                // HistoryChangeSets and HistoryChangeSetsView are separate sets. Changes saved
                // through the table set show up in the view only on a new query.
                return ((this._historyChangeSets ?? (this._historyChangeSets = base.CreateObjectSet<HistoryChangeSet>("HistoryChangeSets"))));
            }
        }

        /// <summary>
        /// Gets the elements in the HistoryChangeSetTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<HistoryChangeSetType> HistoryChangeSetTypes
        {
            get
            {
                return ((this._historyChangeSetTypes ?? (this._historyChangeSetTypes = base.CreateObjectSet<HistoryChangeSetType>("HistoryChangeSetTypes"))));
            }
        }

        /// <summary>
        /// Gets the elements in the HistoryDetails EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<HistoryDetail> HistoryDetails
        {
            get
            {
                return ((this._historyDetails ?? (this._historyDetails = base.CreateObjectSet<HistoryDetail>("HistoryDetails"))));
            }
        }

        /// <summary>
        /// Gets the elements in the Permissions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Permission> Permissions
        {
            get
            {
                return ((this._permissions ?? (this._permissions = base.CreateObjectSet<Permission>("Permissions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ProjectRolePermissions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ProjectRolePermission> ProjectRolePermissions
        {
            get
            {
                return ((this._projectRolePermissions ?? (this._projectRolePermissions = base.CreateObjectSet<ProjectRolePermission>("ProjectRolePermissions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the HistoryChangesView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<HistoryChangeView> HistoryChangesView
        {
            get
            {
                return ((this._historyChangesView ?? (this._historyChangesView = base.CreateObjectSet<HistoryChangeView>("HistoryChangesView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the HistoryChangeSetsView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<HistoryChangeSetView> HistoryChangeSetsView
        {
            get
            {
                return ((this._historyChangeSetsView ?? (this._historyChangeSetsView = base.CreateObjectSet<HistoryChangeSetView>("HistoryChangeSetsView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestSteps EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestStep> TestSteps
        {
            get
            {
                return ((this._testSteps ?? (this._testSteps = base.CreateObjectSet<TestStep>("TestSteps"))));
            }
        }

        /// <summary>
        /// Gets the elements in the Releases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Release> Releases
        {
            get
            {
                return ((this._releases ?? (this._releases = base.CreateObjectSet<Release>("Releases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseStati EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseStatus> ReleaseStati
        {
            get
            {
                // "ReleaseStati" maps to the element type ReleaseStatus. The same rule applies as
                // for TaskStati and TestCaseStati.
                return ((this._releaseStati ?? (this._releaseStati = base.CreateObjectSet<ReleaseStatus>("ReleaseStati"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseType> ReleaseTypes
        {
            get
            {
                return ((this._releaseTypes ?? (this._releaseTypes = base.CreateObjectSet<ReleaseType>("ReleaseTypes"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseUsers EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseUser> ReleaseUsers
        {
            get
            {
                return ((this._releaseUsers ?? (this._releaseUsers = base.CreateObjectSet<ReleaseUser>("ReleaseUsers"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseWorkflows EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseWorkflow> ReleaseWorkflows
        {
            get
            {
                return ((this._releaseWorkflows ?? (this._releaseWorkflows = base.CreateObjectSet<ReleaseWorkflow>("ReleaseWorkflows"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseWorkflowCustomProperties EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseWorkflowCustomProperty> ReleaseWorkflowCustomProperties
        {
            get
            {
                return ((this._releaseWorkflowCustomProperties ?? (this._releaseWorkflowCustomProperties = base.CreateObjectSet<ReleaseWorkflowCustomProperty>("ReleaseWorkflowCustomProperties"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseWorkflowFields EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseWorkflowField> ReleaseWorkflowFields
        {
            get
            {
                return ((this._releaseWorkflowFields ?? (this._releaseWorkflowFields = base.CreateObjectSet<ReleaseWorkflowField>("ReleaseWorkflowFields"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseWorkflowTransitions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseWorkflowTransition> ReleaseWorkflowTransitions
        {
            get
            {
                return ((this._releaseWorkflowTransitions ?? (this._releaseWorkflowTransitions = base.CreateObjectSet<ReleaseWorkflowTransition>("ReleaseWorkflowTransitions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the ReleaseWorkflowTransitionRoles EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseWorkflowTransitionRole> ReleaseWorkflowTransitionRoles
        {
            get
            {
                return ((this._releaseWorkflowTransitionRoles ?? (this._releaseWorkflowTransitionRoles = base.CreateObjectSet<ReleaseWorkflowTransitionRole>("ReleaseWorkflowTransitionRoles"))));
            }
        }

        
        /// <summary>
        /// Gets the elements in the ReleasesView EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ReleaseView> ReleasesView
        {
            get
            {
                return ((this._releasesView ?? (this._releasesView = base.CreateObjectSet<ReleaseView>("ReleasesView"))));
            }
        }

        /// <summary>
        /// Gets the elements in the AutomationEngines EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AutomationEngine> AutomationEngines
        {
            get
            {
                return ((this._automationEngines ?? (this._automationEngines = base.CreateObjectSet<AutomationEngine>("AutomationEngines"))));
            }
        }

        /// <summary>
        /// Gets the elements in the AutomationHosts EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<AutomationHost> AutomationHosts
        {
            get
            {
                return ((this._automationHosts ?? (this._automationHosts = base.CreateObjectSet<AutomationHost>("AutomationHosts"))));
            }
        }


        /// <summary>
        /// Gets the elements in the TestCaseStati EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseStatus> TestCaseStati
        {
            get
            {
                // The set name "TestCaseStati" must match the container. The generic argument
                // TestCaseStatus must be the type the model maps to that set.
                return ((this._testCaseStati ?? (this._testCaseStati = base.CreateObjectSet<TestCaseStatus>("TestCaseStati"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseTypes EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseType> TestCaseTypes
        {
            get
            {
                return ((this._testCaseTypes ?? (this._testCaseTypes = base.CreateObjectSet<TestCaseType>("TestCaseTypes"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseWorkflows EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseWorkflow> TestCaseWorkflows
        {
            get
            {
                return ((this._testCaseWorkflows ?? (this._testCaseWorkflows = base.CreateObjectSet<TestCaseWorkflow>("TestCaseWorkflows"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseWorkflowCustomProperties EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseWorkflowCustomProperty> TestCaseWorkflowCustomProperties
        {
            get
            {
                return ((this._testCaseWorkflowCustomProperties ?? (this._testCaseWorkflowCustomProperties = base.CreateObjectSet<TestCaseWorkflowCustomProperty>("TestCaseWorkflowCustomProperties"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseWorkflowFields EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseWorkflowField> TestCaseWorkflowFields
        {
            get
            {
                return ((this._testCaseWorkflowFields ?? (this._testCaseWorkflowFields = base.CreateObjectSet<TestCaseWorkflowField>("TestCaseWorkflowFields"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseWorkflowTransitions EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseWorkflowTransition> TestCaseWorkflowTransitions
        {
            get
            {
                return ((this._testCaseWorkflowTransitions ?? (this._testCaseWorkflowTransitions = base.CreateObjectSet<TestCaseWorkflowTransition>("TestCaseWorkflowTransitions"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseWorkflowTransitionRoles EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseWorkflowTransitionRole> TestCaseWorkflowTransitionRoles
        {
            get
            {
                return ((this._testCaseWorkflowTransitionRoles ?? (this._testCaseWorkflowTransitionRoles = base.CreateObjectSet<TestCaseWorkflowTransitionRole>("TestCaseWorkflowTransitionRoles"))));
            }
        }


        /// <summary>
        /// Gets the elements in the ExecutionStati EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<ExecutionStatus> ExecutionStati
        {
            get
            {
                // ExecutionStati is created lazily like every other set here. Nothing is loaded
                // until a query on it is enumerated.
                return ((this._executionStati ?? (this._executionStati = base.CreateObjectSet<ExecutionStatus>("ExecutionStati"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCases EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCase> TestCases
        {
            get
            {
                return ((this._testCases ?? (this._testCases = base.CreateObjectSet<TestCase>("TestCases"))));
            }
        }

        /// <summary>
        /// Gets the elements in the TestCaseFolders EntityType.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<TestCaseFolder> TestCaseFolders
        {
            get
            {
                // The last set follows the same rule as all the others. The field starts null, is
                // filled once by CreateObjectSet, and is returned unchanged afterwards.
                return ((this._testCaseFolders ?? (this._testCaseFolders = base.CreateObjectSet<TestCaseFolder>("TestCaseFolders"))));
            }
        }
    }
}
