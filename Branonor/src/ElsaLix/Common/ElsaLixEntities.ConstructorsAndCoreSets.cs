/*
 * Builds an Entity Framework ObjectContext bound to the ElsaLixEntities container and exposes one
 * typed ObjectSet per entity set, each created lazily. The three constructors differ only in how
 * the connection is supplied. Each one ends by calling Initialize, which turns off proxy creation
 * and subscribes HandleObjectMaterialized to the context's ObjectMaterialized event. From then on,
 * every object a query materializes passes through that handler. For entities implementing
 * IObjectWithChangeTracker, the handler runs MarkAsUnchanged with the entity's
 * ChangeTrackingEnabled flag preserved, then passes the entity to StoreReferenceKeyValues. The set
 * properties share no state beyond their own fields, each filled on first read and reused for the
 * life of the context.
 */
using System.Data.Entity.Core.Objects;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    public partial class ElsaLixEntities : ObjectContext
    {
        /// <summary>
        /// Uses the connection string named ElsaLixEntities from the application configuration.
        /// Both the connection name and the default container name must match the model.
        /// </summary>
        public ElsaLixEntities()
            : base("name=ElsaLixEntities", "ElsaLixEntities")
        {
            // Every constructor ends with this call. A constructor written without it would give a
            // context whose queries still allow proxies and whose loaded entities never reach the
            // materialization handler.
            this.Initialize();
        }
        /// <summary>
        /// Accepts either a full entity connection string, with metadata and provider details, or
        /// the "name=..." form used by the parameterless constructor. In both cases the default
        /// container is fixed to ElsaLixEntities, so the metadata the string points to has to
        /// define a container of that name.
        /// </summary>
        public ElsaLixEntities(string connectionString)
            : base(connectionString, "ElsaLixEntities")
        {
            this.Initialize();
        }
        /// <summary>
        /// Builds the context on a connection the caller already created. The container name is
        /// still fixed to ElsaLixEntities.
        /// </summary>
        public ElsaLixEntities(EntityConnection connection)
            : base(connection, "ElsaLixEntities")
        {
            // The caller's connection is used as given. Initialization is the same as in the
            // string-based constructors, so materialized entities are handled identically
            // whichever way the connection arrives.
            this.Initialize();
        }
        /// <summary>
        /// Runs once per instance, inside each constructor, before any set can be read or any query
        /// run. This puts the options and the event subscription in place before the first entity
        /// can be materialized.
        /// </summary>
        private void Initialize()
        {
            // With proxy creation off, queries materialize the declared entity classes rather than
            // runtime-generated subclasses. The object the handler receives is therefore an
            // instance of the model type itself, and the interface check sees that class as
            // written.
            ContextOptions.ProxyCreationEnabled = false;
            // Initialize is reached only from the constructors, so the handler is attached once
            // per context. A second call would attach it again and run the handler twice for every
            // materialized object.
            ObjectMaterialized += HandleObjectMaterialized;
        }

        /// <summary>
        /// Receives each object the context creates from query results, after its properties have
        /// been filled. e.Entity is the new instance; sender is the context raising the event and
        /// is not used here.
        /// </summary>
        void HandleObjectMaterialized(object sender, System.Data.Entity.Core.Objects.ObjectMaterializedEventArgs e)
        {
            // The as cast yields null instead of throwing for types that do not implement
            // IObjectWithChangeTracker. Those objects skip everything below and are returned to
            // the query as materialized.
            IObjectWithChangeTracker changeTrackingEntity = e.Entity as IObjectWithChangeTracker;
            if (changeTrackingEntity != null)
            {
                // The flag is read before MarkAsUnchanged so it can be written back afterwards. An
                // entity that arrived with tracking disabled leaves disabled, and one that arrived
                // enabled leaves enabled, whatever MarkAsUnchanged sets in between.
                bool changeTrackingEnabled = changeTrackingEntity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    // Applied to every tracked entity a query creates, so each one has passed
                    // through MarkAsUnchanged before any caller receives it.
                    changeTrackingEntity.MarkAsUnchanged();
                }
                finally
                {
                    // Because this is in finally, the restore also runs when MarkAsUnchanged
                    // throws. The exception still propagates, but the entity keeps the flag value
                    // it had on arrival.
                    changeTrackingEntity.ChangeTracker.ChangeTrackingEnabled = changeTrackingEnabled;
                }

                // Reached only when MarkAsUnchanged returned normally; if it threw, this call is
                // skipped and the exception leaves the handler. It runs after the flag has been
                // restored, so it sees the entity with its original ChangeTrackingEnabled value.
                this.StoreReferenceKeyValues(changeTrackingEntity);
            }
        }

        #region ObjectSet Properties

        /// <summary>
        /// Each set is created on first access and cached in its field, so repeated reads return
        /// the same ObjectSet instance for this context. The string passed to CreateObjectSet must
        /// match an entity set name in the ElsaLixEntities container. A mismatch fails when the
        /// property is first read, not at construction. The same pattern, and the same naming rule,
        /// holds for every property in this region.
        /// </summary>
        public ObjectSet<Dashboard> Dashboards
        {
            // The null check and the assignment are not locked. Like ObjectContext itself, this
            // caching assumes one thread uses the context at a time.
            get { return _dashboards  ?? (_dashboards = CreateObjectSet<Dashboard>("Dashboards")); }
        }
        /// <summary>
        /// Each property reads and writes only its own field, so first reads of different sets are
        /// independent of each other and of their order. Reading Dashboards, for example, does not
        /// create DashboardGlobalPersonalizations.
        /// </summary>
        public ObjectSet<DashboardGlobalPersonalization> DashboardGlobalPersonalizations
        {
            get { return _dashboardGlobalPersonalizations  ?? (_dashboardGlobalPersonalizations = CreateObjectSet<DashboardGlobalPersonalization>("DashboardGlobalPersonalizations")); }
        }
        public ObjectSet<DashboardUserPersonalization> DashboardUserPersonalizations
        {
            get { return _dashboardUserPersonalizations  ?? (_dashboardUserPersonalizations = CreateObjectSet<DashboardUserPersonalization>("DashboardUserPersonalizations")); }
        }
        public ObjectSet<GlobalSetting> GlobalSettings
        {
            // The cached ObjectSet is a query root, not a cache of rows. Each enumeration, or LINQ
            // query built on it, goes to the store again; only the set object itself is reused.
            get { return _globalSettings  ?? (_globalSettings = CreateObjectSet<GlobalSetting>("GlobalSettings")); }
        }
        public ObjectSet<ProductType> ProductTypes
        {
            get { return _productTypes  ?? (_productTypes = CreateObjectSet<ProductType>("ProductTypes")); }
        }
        public ObjectSet<Filetype> Filetypes
        {
            get { return _filetypes  ?? (_filetypes = CreateObjectSet<Filetype>("Filetypes")); }
        }
        public ObjectSet<User> Users
        {
            // Entities newly created by queries on this or any other set raise ObjectMaterialized.
            // Those implementing IObjectWithChangeTracker therefore reach the caller already
            // processed by HandleObjectMaterialized.
            get { return _users  ?? (_users = CreateObjectSet<User>("Users")); }
        }
        /// <summary>
        /// The set name is "ArtifactsView", with the plural before "View", rather than a plural of
        /// the class name ArtifactView. The string follows the container's naming, not the type's,
        /// and the same holds for ProjectUsersView, SavedReportsView, RequirementsView,
        /// ProjectForUsersView and ProjectsView.
        /// </summary>
        public ObjectSet<ArtifactView> ArtifactsView
        {
            get { return _artifactsView  ?? (_artifactsView = CreateObjectSet<ArtifactView>("ArtifactsView")); }
        }
        public ObjectSet<Build> Builds
        {
            get { return _builds  ?? (_builds = CreateObjectSet<Build>("Builds")); }
        }
        public ObjectSet<BuildSourceCode> BuildSourceCodes
        {
            get { return _buildSourceCodes  ?? (_buildSourceCodes = CreateObjectSet<BuildSourceCode>("BuildSourceCodes")); }
        }
        public ObjectSet<BuildStatus> BuildStatuses
        {
            get { return _buildStatuses  ?? (_buildStatuses = CreateObjectSet<BuildStatus>("BuildStatuses")); }
        }
        public ObjectSet<UserCollection> UserCollections
        {
            get { return _userCollections  ?? (_userCollections = CreateObjectSet<UserCollection>("UserCollections")); }
        }
        public ObjectSet<UserCollectionEntry> UserCollectionEntries
        {
            get { return _userCollectionEntries  ?? (_userCollectionEntries = CreateObjectSet<UserCollectionEntry>("UserCollectionEntries")); }
        }
        public ObjectSet<UserProfile> UserProfiles
        {
            get { return _userProfiles  ?? (_userProfiles = CreateObjectSet<UserProfile>("UserProfiles")); }
        }
        public ObjectSet<Project> Projects
        {
            get { return _projects  ?? (_projects = CreateObjectSet<Project>("Projects")); }
        }
        public ObjectSet<ProjectUser> ProjectUsers
        {
            get { return _projectUsers  ?? (_projectUsers = CreateObjectSet<ProjectUser>("ProjectUsers")); }
        }
        public ObjectSet<Workflow> Workflows
        {
            get { return _workflows  ?? (_workflows = CreateObjectSet<Workflow>("Workflows")); }
        }
        public ObjectSet<WorkflowTransition> WorkflowTransitions
        {
            get { return _workflowTransitions  ?? (_workflowTransitions = CreateObjectSet<WorkflowTransition>("WorkflowTransitions")); }
        }
        public ObjectSet<WorkflowTransitionRole> WorkflowTransitionRoles
        {
            get { return _workflowTransitionRoles  ?? (_workflowTransitionRoles = CreateObjectSet<WorkflowTransitionRole>("WorkflowTransitionRoles")); }
        }
        public ObjectSet<ProjectRole> ProjectRoles
        {
            get { return _projectRoles  ?? (_projectRoles = CreateObjectSet<ProjectRole>("ProjectRoles")); }
        }
        public ObjectSet<ProjectUserView> ProjectUsersView
        {
            get { return _projectUsersView  ?? (_projectUsersView = CreateObjectSet<ProjectUserView>("ProjectUsersView")); }
        }
        public ObjectSet<ProjectCollection> ProjectCollections
        {
            get { return _projectCollections  ?? (_projectCollections = CreateObjectSet<ProjectCollection>("ProjectCollections")); }
        }
        public ObjectSet<ProjectCollectionEntry> ProjectCollectionEntries
        {
            get { return _projectCollectionEntries  ?? (_projectCollectionEntries = CreateObjectSet<ProjectCollectionEntry>("ProjectCollectionEntries")); }
        }
        public ObjectSet<ProjectGroup> ProjectGroups
        {
            get { return _projectGroups  ?? (_projectGroups = CreateObjectSet<ProjectGroup>("ProjectGroups")); }
        }
        public ObjectSet<ProjectGroupRole> ProjectGroupRoles
        {
            get { return _projectGroupRoles  ?? (_projectGroupRoles = CreateObjectSet<ProjectGroupRole>("ProjectGroupRoles")); }
        }
        public ObjectSet<ProjectGroupUser> ProjectGroupUsers
        {
            get { return _projectGroupUsers  ?? (_projectGroupUsers = CreateObjectSet<ProjectGroupUser>("ProjectGroupUsers")); }
        }
        public ObjectSet<Event> Events
        {
            get { return _events  ?? (_events = CreateObjectSet<Event>("Events")); }
        }
        public ObjectSet<EventType> EventTypes
        {
            get { return _eventTypes  ?? (_eventTypes = CreateObjectSet<EventType>("EventTypes")); }
        }
        public ObjectSet<ArtifactCustomProperty> ArtifactCustomProperties
        {
            get { return _artifactCustomProperties  ?? (_artifactCustomProperties = CreateObjectSet<ArtifactCustomProperty>("ArtifactCustomProperties")); }
        }
        public ObjectSet<CustomProperty> CustomProperties
        {
            get { return _customProperties  ?? (_customProperties = CreateObjectSet<CustomProperty>("CustomProperties")); }
        }
        public ObjectSet<CustomPropertyList> CustomPropertyLists
        {
            get { return _customPropertyLists  ?? (_customPropertyLists = CreateObjectSet<CustomPropertyList>("CustomPropertyLists")); }
        }
        public ObjectSet<CustomPropertyOption> CustomPropertyOptions
        {
            get { return _customPropertyOptions  ?? (_customPropertyOptions = CreateObjectSet<CustomPropertyOption>("CustomPropertyOptions")); }
        }
        public ObjectSet<CustomPropertyOptionValue> CustomPropertyOptionValues
        {
            get { return _customPropertyOptionValues  ?? (_customPropertyOptionValues = CreateObjectSet<CustomPropertyOptionValue>("CustomPropertyOptionValues")); }
        }
        public ObjectSet<CustomPropertyType> CustomPropertyTypes
        {
            get { return _customPropertyTypes  ?? (_customPropertyTypes = CreateObjectSet<CustomPropertyType>("CustomPropertyTypes")); }
        }
        public ObjectSet<CustomPropertyValue> CustomPropertyValues
        {
            get { return _customPropertyValues  ?? (_customPropertyValues = CreateObjectSet<CustomPropertyValue>("CustomPropertyValues")); }
        }
        public ObjectSet<ArtifactType> ArtifactTypes
        {
            get { return _artifactTypes  ?? (_artifactTypes = CreateObjectSet<ArtifactType>("ArtifactTypes")); }
        }
        public ObjectSet<UserArtifactField> UserArtifactFields
        {
            get { return _userArtifactFields  ?? (_userArtifactFields = CreateObjectSet<UserArtifactField>("UserArtifactFields")); }
        }
        public ObjectSet<UserCustomProperty> UserCustomProperties
        {
            get { return _userCustomProperties  ?? (_userCustomProperties = CreateObjectSet<UserCustomProperty>("UserCustomProperties")); }
        }
        public ObjectSet<ArtifactField> ArtifactFields
        {
            get { return _artifactFields  ?? (_artifactFields = CreateObjectSet<ArtifactField>("ArtifactFields")); }
        }
        public ObjectSet<ArtifactFieldType> ArtifactFieldTypes
        {
            get { return _artifactFieldTypes  ?? (_artifactFieldTypes = CreateObjectSet<ArtifactFieldType>("ArtifactFieldTypes")); }
        }
        public ObjectSet<WorkflowCustomProperty> WorkflowCustomProperties
        {
            get { return _workflowCustomProperties  ?? (_workflowCustomProperties = CreateObjectSet<WorkflowCustomProperty>("WorkflowCustomProperties")); }
        }
        public ObjectSet<WorkflowField> WorkflowFields
        {
            get { return _workflowFields  ?? (_workflowFields = CreateObjectSet<WorkflowField>("WorkflowFields")); }
        }
        public ObjectSet<WorkflowFieldState> WorkflowFieldStates
        {
            get { return _workflowFieldStates  ?? (_workflowFieldStates = CreateObjectSet<WorkflowFieldState>("WorkflowFieldStates")); }
        }
        public ObjectSet<WorkflowTransitionRoleType> WorkflowTransitionRoleTypes
        {
            get { return _workflowTransitionRoleTypes  ?? (_workflowTransitionRoleTypes = CreateObjectSet<WorkflowTransitionRoleType>("WorkflowTransitionRoleTypes")); }
        }
        /// <summary>
        /// "IncidentStati" is the set name exactly as the container defines it, unlike the
        /// "Statuses" form used by BuildStatuses. Only the string has to match the model: the
        /// property could be renamed freely, but the literal could not.
        /// </summary>
        public ObjectSet<IncidentStatus> IncidentStati
        {
            get { return _incidentStati  ?? (_incidentStati = CreateObjectSet<IncidentStatus>("IncidentStati")); }
        }
        public ObjectSet<IncidentType> IncidentTypes
        {
            get { return _incidentTypes  ?? (_incidentTypes = CreateObjectSet<IncidentType>("IncidentTypes")); }
        }
        public ObjectSet<Placeholder> Placeholders
        {
            get { return _placeholders  ?? (_placeholders = CreateObjectSet<Placeholder>("Placeholders")); }
        }
        public ObjectSet<Report> Reports
        {
            get { return _reports  ?? (_reports = CreateObjectSet<Report>("Reports")); }
        }
        public ObjectSet<ReportCategory> ReportCategories
        {
            get { return _reportCategories  ?? (_reportCategories = CreateObjectSet<ReportCategory>("ReportCategories")); }
        }
        public ObjectSet<ReportCustomSection> ReportCustomSections
        {
            get { return _reportCustomSections  ?? (_reportCustomSections = CreateObjectSet<ReportCustomSection>("ReportCustomSections")); }
        }
        public ObjectSet<ReportElement> ReportElements
        {
            get { return _reportElements  ?? (_reportElements = CreateObjectSet<ReportElement>("ReportElements")); }
        }
        public ObjectSet<ReportFormat> ReportFormats
        {
            get { return _reportFormats  ?? (_reportFormats = CreateObjectSet<ReportFormat>("ReportFormats")); }
        }
        public ObjectSet<SavedReport> SavedReports
        {
            get { return _savedReports  ?? (_savedReports = CreateObjectSet<SavedReport>("SavedReports")); }
        }
        public ObjectSet<ReportSection> ReportSections
        {
            get { return _reportSections  ?? (_reportSections = CreateObjectSet<ReportSection>("ReportSections")); }
        }
        public ObjectSet<SavedReportView> SavedReportsView
        {
            get { return _savedReportsView  ?? (_savedReportsView = CreateObjectSet<SavedReportView>("SavedReportsView")); }
        }
        public ObjectSet<ReportSectionInstance> ReportSectionInstances
        {
            get { return _reportSectionInstances  ?? (_reportSectionInstances = CreateObjectSet<ReportSectionInstance>("ReportSectionInstances")); }
        }
        /// <summary>
        /// "ReportGenerateds" is likewise copied verbatim from the container. Correcting the
        /// grammar of the literal alone would break the lookup by set name, even though the element
        /// type stays ReportGenerated.
        /// </summary>
        public ObjectSet<ReportGenerated> ReportGenerateds
        {
            get { return _reportGenerateds  ?? (_reportGenerateds = CreateObjectSet<ReportGenerated>("ReportGenerateds")); }
        }
        /// <summary>
        /// The R_ prefix, underscore included, is part of both the type name and the set name for
        /// every set from here through R_Users. Each literal keeps that prefix exactly.
        /// </summary>
        public ObjectSet<R_Requirement> R_Requirements
        {
            get { return _r_Requirements  ?? (_r_Requirements = CreateObjectSet<R_Requirement>("R_Requirements")); }
        }
        public ObjectSet<R_Attachment> R_Attachments
        {
            get { return _r_Attachments  ?? (_r_Attachments = CreateObjectSet<R_Attachment>("R_Attachments")); }
        }
        public ObjectSet<R_AutomationHost> R_AutomationHosts
        {
            get { return _r_AutomationHosts  ?? (_r_AutomationHosts = CreateObjectSet<R_AutomationHost>("R_AutomationHosts")); }
        }
        public ObjectSet<R_Build> R_Builds
        {
            get { return _r_Builds  ?? (_r_Builds = CreateObjectSet<R_Build>("R_Builds")); }
        }
        public ObjectSet<R_Comment> R_Comments
        {
            get { return _r_Comments  ?? (_r_Comments = CreateObjectSet<R_Comment>("R_Comments")); }
        }
        public ObjectSet<R_HistoryChangeSet> R_HistoryChangeSets
        {
            get { return _r_HistoryChangeSets  ?? (_r_HistoryChangeSets = CreateObjectSet<R_HistoryChangeSet>("R_HistoryChangeSets")); }
        }
        public ObjectSet<R_HistoryDetail> R_HistoryDetails
        {
            get { return _r_HistoryDetails  ?? (_r_HistoryDetails = CreateObjectSet<R_HistoryDetail>("R_HistoryDetails")); }
        }
        public ObjectSet<R_Incident> R_Incidents
        {
            get { return _r_Incidents  ?? (_r_Incidents = CreateObjectSet<R_Incident>("R_Incidents")); }
        }
        public ObjectSet<R_ProjectReleaseResource> R_ProjectReleaseResources
        {
            get { return _r_ProjectReleaseResources  ?? (_r_ProjectReleaseResources = CreateObjectSet<R_ProjectReleaseResource>("R_ProjectReleaseResources")); }
        }
        public ObjectSet<R_ProjectGroup> R_ProjectGroups
        {
            get { return _r_ProjectGroups  ?? (_r_ProjectGroups = CreateObjectSet<R_ProjectGroup>("R_ProjectGroups")); }
        }
        public ObjectSet<R_Project> R_Projects
        {
            get { return _r_Projects  ?? (_r_Projects = CreateObjectSet<R_Project>("R_Projects")); }
        }
        public ObjectSet<R_Release> R_Releases
        {
            get { return _r_Releases  ?? (_r_Releases = CreateObjectSet<R_Release>("R_Releases")); }
        }
        public ObjectSet<R_RequirementIncident> R_RequirementIncidents
        {
            get { return _r_RequirementIncidents  ?? (_r_RequirementIncidents = CreateObjectSet<R_RequirementIncident>("R_RequirementIncidents")); }
        }
        public ObjectSet<R_Task> R_Tasks
        {
            get { return _r_Tasks  ?? (_r_Tasks = CreateObjectSet<R_Task>("R_Tasks")); }
        }
        public ObjectSet<R_TestCaseIncident> R_TestCaseIncidents
        {
            get { return _r_TestCaseIncidents  ?? (_r_TestCaseIncidents = CreateObjectSet<R_TestCaseIncident>("R_TestCaseIncidents")); }
        }
        public ObjectSet<R_TestCase> R_TestCases
        {
            get { return _r_TestCases  ?? (_r_TestCases = CreateObjectSet<R_TestCase>("R_TestCases")); }
        }
        public ObjectSet<R_TestRun> R_TestRuns
        {
            get { return _r_TestRuns  ?? (_r_TestRuns = CreateObjectSet<R_TestRun>("R_TestRuns")); }
        }
        public ObjectSet<R_TestRunStep> R_TestRunSteps
        {
            get { return _r_TestRunSteps  ?? (_r_TestRunSteps = CreateObjectSet<R_TestRunStep>("R_TestRunSteps")); }
        }
        public ObjectSet<R_TestSet> R_TestSets
        {
            get { return _r_TestSets  ?? (_r_TestSets = CreateObjectSet<R_TestSet>("R_TestSets")); }
        }
        public ObjectSet<R_TestStep> R_TestSteps
        {
            get { return _r_TestSteps  ?? (_r_TestSteps = CreateObjectSet<R_TestStep>("R_TestSteps")); }
        }
        public ObjectSet<R_User> R_Users
        {
            get { return _r_Users  ?? (_r_Users = CreateObjectSet<R_User>("R_Users")); }
        }
        public ObjectSet<Requirement> Requirements
        {
            get { return _requirements  ?? (_requirements = CreateObjectSet<Requirement>("Requirements")); }
        }
        public ObjectSet<TaskFolder> TaskFolders
        {
            get { return _taskFolders  ?? (_taskFolders = CreateObjectSet<TaskFolder>("TaskFolders")); }
        }
        /// <summary>
        /// Same "Stati" spelling as IncidentStati. The literal must stay as the container spells
        /// it, while the element type is the singular RequirementStatus.
        /// </summary>
        public ObjectSet<RequirementStatus> RequirementStati
        {
            get { return _requirementStati  ?? (_requirementStati = CreateObjectSet<RequirementStatus>("RequirementStati")); }
        }
        public ObjectSet<RequirementStep> RequirementSteps
        {
            get { return _requirementSteps  ?? (_requirementSteps = CreateObjectSet<RequirementStep>("RequirementSteps")); }
        }
        public ObjectSet<RequirementType> RequirementTypes
        {
            get { return _requirementTypes  ?? (_requirementTypes = CreateObjectSet<RequirementType>("RequirementTypes")); }
        }
        public ObjectSet<RequirementUser> RequirementUsers
        {
            get { return _requirementUsers  ?? (_requirementUsers = CreateObjectSet<RequirementUser>("RequirementUsers")); }
        }
        public ObjectSet<RequirementWorkflow> RequirementWorkflows
        {
            get { return _requirementWorkflows  ?? (_requirementWorkflows = CreateObjectSet<RequirementWorkflow>("RequirementWorkflows")); }
        }
        public ObjectSet<RequirementWorkflowCustomProperty> RequirementWorkflowCustomProperties
        {
            get { return _requirementWorkflowCustomProperties  ?? (_requirementWorkflowCustomProperties = CreateObjectSet<RequirementWorkflowCustomProperty>("RequirementWorkflowCustomProperties")); }
        }
        public ObjectSet<RequirementWorkflowField> RequirementWorkflowFields
        {
            get { return _requirementWorkflowFields  ?? (_requirementWorkflowFields = CreateObjectSet<RequirementWorkflowField>("RequirementWorkflowFields")); }
        }
        public ObjectSet<RequirementWorkflowTransition> RequirementWorkflowTransitions
        {
            get { return _requirementWorkflowTransitions  ?? (_requirementWorkflowTransitions = CreateObjectSet<RequirementWorkflowTransition>("RequirementWorkflowTransitions")); }
        }
        public ObjectSet<RequirementView> RequirementsView
        {
            get { return _requirementsView  ?? (_requirementsView = CreateObjectSet<RequirementView>("RequirementsView")); }
        }
        public ObjectSet<Component> Components
        {
            get { return _components  ?? (_components = CreateObjectSet<Component>("Components")); }
        }
        /// <summary>
        /// The type argument and the set string have to name the same entity set. Pairing
        /// RequirementWorkflowTransitionRole with, say, "WorkflowTransitionRoles" would compile but
        /// fail when this property is first read.
        /// </summary>
        public ObjectSet<RequirementWorkflowTransitionRole> RequirementWorkflowTransitionRoles
        {
            get { return _requirementWorkflowTransitionRoles  ?? (_requirementWorkflowTransitionRoles = CreateObjectSet<RequirementWorkflowTransitionRole>("RequirementWorkflowTransitionRoles")); }
        }
        public ObjectSet<Importance> Importances
        {
            get { return _importances  ?? (_importances = CreateObjectSet<Importance>("Importances")); }
        }
        /// <summary>
        /// ProjectForUsersView places the plural inside the name. As with the other view-style
        /// sets, the literal comes from the container, not from the element type
        /// ProjectForUserView.
        /// </summary>
        public ObjectSet<ProjectForUserView> ProjectForUsersView
        {
            get { return _projectForUsersView  ?? (_projectForUsersView = CreateObjectSet<ProjectForUserView>("ProjectForUsersView")); }
        }
        public ObjectSet<ProjectView> ProjectsView
        {
            // A set added to the model gets a property of this same shape: its own field tested
            // with ??, the element type as the type argument, and the container's exact set name
            // as the string.
            get { return _projectsView  ?? (_projectsView = CreateObjectSet<ProjectView>("ProjectsView")); }
        }
        #endregion

    }
}
