using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    public partial class ElsaLixEntities : ObjectContext
    {
        #region ObjectSets

        /// <summary>
        /// ObjectSet for the test case priorities
        /// </summary>
        public ObjectSet<TestCasePriority> TestCasePriorities
        {
            // The set is created on first access and cached in the backing field, so every later
            // read returns the same ObjectSet instance for the life of this context. The string
            // must match the entity set name in the model's container exactly. A mismatch throws
            // on first access, not when the context is constructed. This pattern is repeated for
            // every property below.
            get { return _testCasePriorities ?? (_testCasePriorities = CreateObjectSet<TestCasePriority>("TestCasePriorities")); }
        }

        /// <summary>
        /// ObjectSet for the test step parameters
        /// </summary>
        public ObjectSet<TestStepParameter> TestStepParameters
        {
            // The backing field starts null and is assigned only here. Once assigned it is never
            // cleared by this class.
            get { return _testStepParameters ?? (_testStepParameters = CreateObjectSet<TestStepParameter>("TestStepParameters")); }
        }

        /// <summary>
        /// ObjectSet for the test case views
        /// </summary>
        public ObjectSet<TestCaseView> TestCasesView
        {
            // The set name "TestCasesView" pluralises the first word, not the last, and the type
            // is TestCaseView. Entities read through it are tracked by this context like any
            // table-backed set.
            get { return _testCasesView ?? (_testCasesView = CreateObjectSet<TestCaseView>("TestCasesView")); }
        }

        /// <summary>
        /// ObjectSet for the test step view
        /// </summary>
        public ObjectSet<TestStepView> TestStepsView
        {
            // Repeated reads do not call CreateObjectSet again. LINQ queries built from this
            // property all share one ObjectSet.
            get { return _testStepsView ?? (_testStepsView = CreateObjectSet<TestStepView>("TestStepsView")); }
        }

        /// <summary>
        /// ObjectSet for the test case folders
        /// </summary>
        public ObjectSet<R_TestCaseFolder> R_TestCaseFolders
        {
            // Sets with the R_ prefix keep it in the entity set name, so the string includes the
            // prefix.
            get { return _r_TestCaseFolders ?? (_r_TestCaseFolders = CreateObjectSet<R_TestCaseFolder>("R_TestCaseFolders")); }
        }

        /// <summary>
        /// ObjectSet for the execution statuses
        /// </summary>
        public ObjectSet<ExecutionStatusActiveView> ExecutionStatiActiveView
        {
            // The entity set is named "ExecutionStatiActiveView" while the entity type is
            // ExecutionStatusActiveView. The string follows the set name in the model, not the
            // type name, so renaming either one needs the other half kept in step.
            get { return _executionStatiActiveView ?? (_executionStatiActiveView = CreateObjectSet<ExecutionStatusActiveView>("ExecutionStatiActiveView")); }
        }

        /// <summary>
        /// ObjectSet for the test case folder hierarchy
        /// </summary>
        public ObjectSet<TestCaseFolderHierarchyView> TestCaseFoldersHierarchyView
        {
            // This set, like the other hierarchy sets, is read through the same context as the
            // folder sets. Entities from both are therefore tracked together and resolved against
            // one identity map.
            get { return _testCaseFoldersHierarchyView ?? (_testCaseFoldersHierarchyView = CreateObjectSet<TestCaseFolderHierarchyView>("TestCaseFoldersHierarchyView")); }
        }

        /// <summary>
        /// ObjectSet for the release test case folder view
        /// </summary>
        public ObjectSet<ReleaseTestCaseFolder> ReleaseTestCaseFolders
        {
            // The set name and the property name are identical, which keeps the string easy to
            // check against the model.
            get { return _releaseTestCaseFolders ?? (_releaseTestCaseFolders = CreateObjectSet<ReleaseTestCaseFolder>("ReleaseTestCaseFolders")); }
        }

        /// <summary>
        /// ObjectSet for the test case folder release view
        /// </summary>
        public ObjectSet<TestCaseFolderReleaseView> TestCaseFolderReleasesView
        {
            // The folder-release view uses "Releases" as the plural inside the name. That plural
            // must stay identical in the string.
            get { return _testCaseFolderReleasesView ?? (_testCaseFolderReleasesView = CreateObjectSet<TestCaseFolderReleaseView>("TestCaseFolderReleasesView")); }
        }

        /// <summary>
        /// ObjectSet for the test case release view
        /// </summary>
        public ObjectSet<TestCaseReleaseView> TestCaseReleasesView
        {
            // The set name "TestCaseReleasesView" is not derived from the type name
            // TestCaseReleaseView.
            get { return _testCaseReleasesView ?? (_testCaseReleasesView = CreateObjectSet<TestCaseReleaseView>("TestCaseReleasesView")); }
        }

        /// <summary>
        /// ObjectSet for the release test case view
        /// </summary>
        public ObjectSet<ReleaseTestCase> ReleaseTestCases
        {
            // The type and set differ only by the trailing "s".
            get { return _releaseTestCases ?? (_releaseTestCases = CreateObjectSet<ReleaseTestCase>("ReleaseTestCases")); }
        }

        /// <summary>
        /// ObjectSet for the recurrences
        /// </summary>
        public ObjectSet<Recurrence> Recurrences
        {
            // Recurrence entities are exposed through this single cached set.
            get { return _recurrences ?? (_recurrences = CreateObjectSet<Recurrence>("Recurrences")); }
        }

        /// <summary>
        /// ObjectSet for the release test set view
        /// </summary>
        public ObjectSet<ReleaseTestSet> ReleaseTestSets
        {
            // The set name matches the property name one-to-one.
            get { return _releaseTestSets ?? (_releaseTestSets = CreateObjectSet<ReleaseTestSet>("ReleaseTestSets")); }
        }

        /// <summary>
        /// ObjectSet for the release test set folder view
        /// </summary>
        public ObjectSet<ReleaseTestSetFolder> ReleaseTestSetFolders
        {
            // Folder entities for releases are exposed through their own set, separate from the
            // test case folder sets above.
            get { return _releaseTestSetFolders ?? (_releaseTestSetFolders = CreateObjectSet<ReleaseTestSetFolder>("ReleaseTestSetFolders")); }
        }

        /// <summary>
        /// ObjectSet for the test runs
        /// </summary>
        public ObjectSet<TestRun> TestRuns
        {
            // Adding an entity with AddObject on this set queues an insert that SaveChanges on
            // this context performs.
            get { return _testRuns ?? (_testRuns = CreateObjectSet<TestRun>("TestRuns")); }
        }

        /// <summary>
        /// ObjectSet for the test run formats
        /// </summary>
        public ObjectSet<TestRunFormat> TestRunFormats
        {
            // The set is created lazily and then cached in its field.
            get { return _testRunFormats ?? (_testRunFormats = CreateObjectSet<TestRunFormat>("TestRunFormats")); }
        }

        /// <summary>
        /// ObjectSet for the test run steps
        /// </summary>
        public ObjectSet<TestRunStep> TestRunSteps
        {
            // Step rows are tracked by this context once queried through the set.
            get { return _testRunSteps ?? (_testRunSteps = CreateObjectSet<TestRunStep>("TestRunSteps")); }
        }

        /// <summary>
        /// ObjectSet for the test run types
        /// </summary>
        public ObjectSet<TestRunType> TestRunTypes
        {
            // The set name matches the property name exactly.
            get { return _testRunTypes ?? (_testRunTypes = CreateObjectSet<TestRunType>("TestRunTypes")); }
        }

        /// <summary>
        /// ObjectSet for the pending test runs
        /// </summary>
        public ObjectSet<TestRunsPending> TestRunsPendings
        {
            // The property, set name and type share the "TestRunsPending" stem with an extra
            // plural on the set. The string has to stay identical to the model's set name,
            // "TestRunsPendings".
            get { return _testRunsPendings ?? (_testRunsPendings = CreateObjectSet<TestRunsPending>("TestRunsPendings")); }
        }

        /// <summary>
        /// ObjectSet for the test sets
        /// </summary>
        public ObjectSet<TestSet> TestSets
        {
            // Changes to test sets read here are saved only by SaveChanges on the same context.
            get { return _testSets ?? (_testSets = CreateObjectSet<TestSet>("TestSets")); }
        }

        /// <summary>
        /// ObjectSet for the test set folders
        /// </summary>
        public ObjectSet<TestSetFolder> TestSetFolders
        {
            // This set uses type TestSetFolder, which differs from R_TestSetFolder. Each property
            // binds only its own entity set.
            get { return _testSetFolders ?? (_testSetFolders = CreateObjectSet<TestSetFolder>("TestSetFolders")); }
        }

        /// <summary>
        /// ObjectSet for the test set parameters
        /// </summary>
        public ObjectSet<TestSetParameter> TestSetParameters
        {
            // The set name matches the property name exactly.
            get { return _testSetParameters ?? (_testSetParameters = CreateObjectSet<TestSetParameter>("TestSetParameters")); }
        }

        /// <summary>
        /// ObjectSet for the test set statuses
        /// </summary>
        public ObjectSet<TestSetStatus> TestSetStati
        {
            // The set name "TestSetStati" differs from the type TestSetStatus. Only the
            // container's entity set name is accepted here; passing the type name would fail at
            // first access.
            get { return _testSetStati ?? (_testSetStati = CreateObjectSet<TestSetStatus>("TestSetStati")); }
        }

        /// <summary>
        /// ObjectSet for the test set test cases
        /// </summary>
        public ObjectSet<TestSetTestCase> TestSetTestCases
        {
            // The set name matches the property name exactly.
            get { return _testSetTestCases ?? (_testSetTestCases = CreateObjectSet<TestSetTestCase>("TestSetTestCases")); }
        }

        /// <summary>
        /// ObjectSet for the test set test case parameters
        /// </summary>
        public ObjectSet<TestSetTestCaseParameter> TestSetTestCaseParameters
        {
            // The set name matches the property name exactly.
            get { return _testSetTestCaseParameters ?? (_testSetTestCaseParameters = CreateObjectSet<TestSetTestCaseParameter>("TestSetTestCaseParameters")); }
        }

        /// <summary>
        /// ObjectSet for the test set folders
        /// </summary>
        public ObjectSet<R_TestSetFolder> R_TestSetFolders
        {
            // This is a separate set from TestSetFolders further up, with its own type,
            // R_TestSetFolder. Queries against one do not return entities of the other.
            get { return _r_TestSetFolders ?? (_r_TestSetFolders = CreateObjectSet<R_TestSetFolder>("R_TestSetFolders")); }
        }

        /// <summary>
        /// ObjectSet for the automation host view
        /// </summary>
        public ObjectSet<AutomationHostView> AutomationHostsView
        {
            // The view type's name is singular, while the set name pluralises "Hosts".
            get { return _automationHostsView ?? (_automationHostsView = CreateObjectSet<AutomationHostView>("AutomationHostsView")); }
        }

        /// <summary>
        /// ObjectSet for the test run step incident view
        /// </summary>
        public ObjectSet<TestRunStepIncidentView> TestRunStepIncidentsView
        {
            // "Incidents" is pluralised inside the set name, ahead of "View".
            get { return _testRunStepIncidentsView ?? (_testRunStepIncidentsView = CreateObjectSet<TestRunStepIncidentView>("TestRunStepIncidentsView")); }
        }

        /// <summary>
        /// ObjectSet for the test run view
        /// </summary>
        public ObjectSet<TestRunView> TestRunsView
        {
            // The set name is "TestRunsView", while the type is TestRunView.
            get { return _testRunsView ?? (_testRunsView = CreateObjectSet<TestRunView>("TestRunsView")); }
        }

        /// <summary>
        /// ObjectSet for the test set folder hierarchy view
        /// </summary>
        public ObjectSet<TestSetFolderHierarchyView> TestSetFoldersHierarchyView
        {
            // The set name matches the property name exactly, with "Folders" pluralised before
            // "HierarchyView".
            get { return _testSetFoldersHierarchyView ?? (_testSetFoldersHierarchyView = CreateObjectSet<TestSetFolderHierarchyView>("TestSetFoldersHierarchyView")); }
        }

        /// <summary>
        /// ObjectSet for the test set views
        /// </summary>
        public ObjectSet<TestSetView> TestSetsView
        {
            // The set name is "TestSetsView", while the type is TestSetView.
            get { return _testSetsView ?? (_testSetsView = CreateObjectSet<TestSetView>("TestSetsView")); }
        }

        /// <summary>
        /// ObjectSet for the test set folder release view
        /// </summary>
        public ObjectSet<TestSetFolderReleaseView> TestSetFolderReleasesView
        {
            // "Releases" is pluralised inside the set name.
            get { return _testSetFolderReleasesView ?? (_testSetFolderReleasesView = CreateObjectSet<TestSetFolderReleaseView>("TestSetFolderReleasesView")); }
        }

        /// <summary>
        /// ObjectSet for the test set release view
        /// </summary>
        public ObjectSet<TestSetReleaseView> TestSetReleasesView
        {
            // The set name pluralises "Releases" before "View".
            get { return _testSetReleasesView ?? (_testSetReleasesView = CreateObjectSet<TestSetReleaseView>("TestSetReleasesView")); }
        }

        /// <summary>
        /// ObjectSet for the test run step view
        /// </summary>
        public ObjectSet<TestRunStepView> TestRunStepsView
        {
            // The set name pluralises "Steps" before "View".
            get { return _testRunStepsView ?? (_testRunStepsView = CreateObjectSet<TestRunStepView>("TestRunStepsView")); }
        }

        /// <summary>
        /// ObjectSet for the pending test run view
        /// </summary>
        public ObjectSet<TestRunsPendingView> TestRunsPendingsView
        {
            // The set name "TestRunsPendingsView" keeps the doubled plural of the pending-runs
            // set. The type is TestRunsPendingView, so the two names are not interchangeable.
            get { return _testRunsPendingsView ?? (_testRunsPendingsView = CreateObjectSet<TestRunsPendingView>("TestRunsPendingsView")); }
        }

        /// <summary>
        /// ObjectSet for the datasyncartifactfieldvaluemappings
        /// </summary>
        public ObjectSet<DataSyncArtifactFieldValueMapping> DataSyncArtifactFieldValueMappings
        {
            // The set name matches the property name exactly.
            get { return _dataSyncArtifactFieldValueMappings ?? (_dataSyncArtifactFieldValueMappings = CreateObjectSet<DataSyncArtifactFieldValueMapping>("DataSyncArtifactFieldValueMappings")); }
        }

        /// <summary>
        /// ObjectSet for the datasyncartifactmappings
        /// </summary>
        public ObjectSet<DataSyncArtifactMapping> DataSyncArtifactMappings
        {
            // The set name matches the property name exactly.
            get { return _dataSyncArtifactMappings ?? (_dataSyncArtifactMappings = CreateObjectSet<DataSyncArtifactMapping>("DataSyncArtifactMappings")); }
        }

        /// <summary>
        /// ObjectSet for the datasynccustompropertymappings
        /// </summary>
        public ObjectSet<DataSyncCustomPropertyMapping> DataSyncCustomPropertyMappings
        {
            // The set name matches the property name exactly.
            get { return _dataSyncCustomPropertyMappings ?? (_dataSyncCustomPropertyMappings = CreateObjectSet<DataSyncCustomPropertyMapping>("DataSyncCustomPropertyMappings")); }
        }

        /// <summary>
        /// ObjectSet for the datasynccustompropertyvaluemappings
        /// </summary>
        public ObjectSet<DataSyncCustomPropertyValueMapping> DataSyncCustomPropertyValueMappings
        {
            // The set name matches the property name exactly.
            get { return _dataSyncCustomPropertyValueMappings ?? (_dataSyncCustomPropertyValueMappings = CreateObjectSet<DataSyncCustomPropertyValueMapping>("DataSyncCustomPropertyValueMappings")); }
        }

        /// <summary>
        /// ObjectSet for the DataSyncProjects
        /// </summary>
        public ObjectSet<DataSyncProject> DataSyncProjects
        {
            // The set name matches the property name exactly.
            get { return _dataSyncProjects ?? (_dataSyncProjects = CreateObjectSet<DataSyncProject>("DataSyncProjects")); }
        }

        /// <summary>
        /// ObjectSet for the datasyncstatuses
        /// </summary>
        public ObjectSet<DataSyncStatus> DataSyncStati
        {
            // The set name "DataSyncStati" is the plural form used by the container, while the
            // type is DataSyncStatus. Keep the string as the model declares it.
            get { return _dataSyncStati ?? (_dataSyncStati = CreateObjectSet<DataSyncStatus>("DataSyncStati")); }
        }

        /// <summary>
        /// ObjectSet for the datasyncsystems
        /// </summary>
        public ObjectSet<DataSyncSystem> DataSyncSystems
        {
            // The set name matches the property name exactly.
            get { return _dataSyncSystems ?? (_dataSyncSystems = CreateObjectSet<DataSyncSystem>("DataSyncSystems")); }
        }

        /// <summary>
        /// ObjectSet for the datasyncusermappings
        /// </summary>
        public ObjectSet<DataSyncUserMapping> DataSyncUserMappings
        {
            // The set name matches the property name exactly.
            get { return _dataSyncUserMappings ?? (_dataSyncUserMappings = CreateObjectSet<DataSyncUserMapping>("DataSyncUserMappings")); }
        }

        /// <summary>
        /// ObjectSet for the testsettestcases
        /// </summary>
        public ObjectSet<TestSetTestCaseView> TestSetTestCasesView
        {
            // The set name pluralises "TestCases" before "View".
            get { return _testSetTestCasesView ?? (_testSetTestCasesView = CreateObjectSet<TestSetTestCaseView>("TestSetTestCasesView")); }
        }

        /// <summary>
        /// ObjectSet for the dashboardcustomlibraryitems
        /// </summary>
        public ObjectSet<DashboardCustom> DashboardCustoms
        {
            // The set name matches the property name, even though the summary refers to library
            // items.
            get { return _dashboardCustoms ?? (_dashboardCustoms = CreateObjectSet<DashboardCustom>("DashboardCustoms")); }
        }

        /// <summary>
        /// ObjectSet for the dashboardcustompermissions
        /// </summary>
        public ObjectSet<DashboardCustomPermission> DashboardCustomPermissions
        {
            // The set name matches the property name exactly.
            get { return _dashboardCustomPermissions ?? (_dashboardCustomPermissions = CreateObjectSet<DashboardCustomPermission>("DashboardCustomPermissions")); }
        }

        /// <summary>
        /// ObjectSet for the dashboardcustomtypes
        /// </summary>
        public ObjectSet<DashboardCustomType> DashboardCustomTypes
        {
            // The set name matches the property name exactly.
            get { return _dashboardCustomTypes ?? (_dashboardCustomTypes = CreateObjectSet<DashboardCustomType>("DashboardCustomTypes")); }
        }

        /// <summary>
        /// ObjectSet for the GlobalSecureSettings
        /// </summary>
        public ObjectSet<GlobalSecureSetting> GlobalSecureSettings
        {
            // Rows are read through the same context and tracking as every other set.
            get { return _globalSecureSettings ?? (_globalSecureSettings = CreateObjectSet<GlobalSecureSetting>("GlobalSecureSettings")); }
        }

        /// <summary>
        /// ObjectSet for the graphs
        /// </summary>
        public ObjectSet<Graph> Graphs
        {
            // The set name matches the property name exactly.
            get { return _graphs ?? (_graphs = CreateObjectSet<Graph>("Graphs")); }
        }

        /// <summary>
        /// ObjectSet for the graphcustomlibraryitems
        /// </summary>
        public ObjectSet<GraphCustom> GraphCustoms
        {
            // The set name matches the property name exactly.
            get { return _graphCustoms ?? (_graphCustoms = CreateObjectSet<GraphCustom>("GraphCustoms")); }
        }

        /// <summary>
        /// ObjectSet for the graphtypes
        /// </summary>
        public ObjectSet<GraphType> GraphTypes
        {
            // The set name matches the property name exactly.
            get { return _graphTypes ?? (_graphTypes = CreateObjectSet<GraphType>("GraphTypes")); }
        }

        /// <summary>
        /// ObjectSet for the ProjectArtifactSharings
        /// </summary>
        public ObjectSet<ProjectArtifactSharing> ProjectArtifactSharings
        {
            // The set name matches the property name exactly.
            get { return _projectArtifactSharings ?? (_projectArtifactSharings = CreateObjectSet<ProjectArtifactSharing>("ProjectArtifactSharings")); }
        }

        /// <summary>
        /// ObjectSet for the ProjectSettings
        /// </summary>
        public ObjectSet<ProjectSetting> ProjectSettings
        {
            // This set and ProjectSettingValues below are separate sets, each with its own type.
            get { return _projectSettings ?? (_projectSettings = CreateObjectSet<ProjectSetting>("ProjectSettings")); }
        }

        /// <summary>
        /// ObjectSet for the ProjectSettingValues
        /// </summary>
        public ObjectSet<ProjectSettingValue> ProjectSettingValues
        {
            // The set name matches the property name exactly.
            get { return _projectSettingValues ?? (_projectSettingValues = CreateObjectSet<ProjectSettingValue>("ProjectSettingValues")); }
        }

        /// <summary>
        /// ObjectSet for the testconfigurations
        /// </summary>
        public ObjectSet<TestConfiguration> TestConfigurations
        {
            // The set name matches the property name exactly.
            get { return _testConfigurations ?? (_testConfigurations = CreateObjectSet<TestConfiguration>("TestConfigurations")); }
        }

        /// <summary>
        /// ObjectSet for the testconfigurationparametervalues
        /// </summary>
        public ObjectSet<TestConfigurationParameterValue> TestConfigurationParameterValues
        {
            // The set name matches the property name exactly.
            get { return _testConfigurationParameterValues ?? (_testConfigurationParameterValues = CreateObjectSet<TestConfigurationParameterValue>("TestConfigurationParameterValues")); }
        }

        /// <summary>
        /// ObjectSet for the testconfigurationsets
        /// </summary>
        public ObjectSet<TestConfigurationSet> TestConfigurationSets
        {
            // This set is distinct from R_TestConfigurationSets.
            get { return _testConfigurationSets ?? (_testConfigurationSets = CreateObjectSet<TestConfigurationSet>("TestConfigurationSets")); }
        }

        /// <summary>
        /// ObjectSet for the testconfigurationsetparameters
        /// </summary>
        public ObjectSet<TestConfigurationSetParameter> TestConfigurationSetParameters
        {
            // The set name matches the property name exactly.
            get { return _testConfigurationSetParameters ?? (_testConfigurationSetParameters = CreateObjectSet<TestConfigurationSetParameter>("TestConfigurationSetParameters")); }
        }

        /// <summary>
        /// ObjectSet for the notificationusersubscriptions
        /// </summary>
        public ObjectSet<NotificationUserSubscription> NotificationUserSubscriptions
        {
            // Entities queried or attached through this set belong to this context. Passing them
            // to another context needs a detach first.
            get { return _notificationUserSubscriptions ?? (_notificationUserSubscriptions = CreateObjectSet<NotificationUserSubscription>("NotificationUserSubscriptions")); }
        }

        /// <summary>
        /// ObjectSet for the notificationusersubscriptions
        /// </summary>
        public ObjectSet<NotificationUserSubscriptionView> NotificationUserSubscriptionsView
        {
            // This set shares its summary text with NotificationUserSubscriptions, but it binds a
            // different type and set name. The two properties return different sets.
            get { return _notificationUserSubscriptionsView ?? (_notificationUserSubscriptionsView = CreateObjectSet<NotificationUserSubscriptionView>("NotificationUserSubscriptionsView")); }
        }

        /// <summary>
        /// ObjectSet for the project group users
        /// </summary>
        public ObjectSet<ProjectGroupUserView> ProjectGroupUsersView
        {
            // The set name pluralises "Users" before "View".
            get { return _projectGroupUsersView ?? (_projectGroupUsersView = CreateObjectSet<ProjectGroupUserView>("ProjectGroupUsersView")); }
        }

        /// <summary>
        /// ObjectSet for the requirements to test steps link
        /// </summary>
        public ObjectSet<R_RequirementTestStep> R_RequirementTestSteps
        {
            // The R_ prefix is kept in the set name.
            get { return _r_RequirementTestSteps ?? (_r_RequirementTestSteps = CreateObjectSet<R_RequirementTestStep>("R_RequirementTestSteps")); }
        }

        /// <summary>
        /// ObjectSet for the author/owner messages
        /// </summary>
        public ObjectSet<ArtifactMessage> ArtifactMessages
        {
            // The set name matches the property name exactly.
            get { return _artifactMessages ?? (_artifactMessages = CreateObjectSet<ArtifactMessage>("ArtifactMessages")); }
        }

        /// <summary>
        /// ObjectSet for the notification artifact templates
        /// </summary>
        public ObjectSet<NotificationArtifactTemplate> NotificationArtifactTemplates
        {
            // The set name matches the property name exactly.
            get { return _notificationArtifactTemplates ?? (_notificationArtifactTemplates = CreateObjectSet<NotificationArtifactTemplate>("NotificationArtifactTemplates")); }
        }

        /// <summary>
        /// ObjectSet for the NotificationArtifactUserTypes
        /// </summary>
        public ObjectSet<NotificationArtifactUserType> NotificationArtifactUserTypes
        {
            // The set name matches the property name exactly.
            get { return _notificationArtifactUserTypes ?? (_notificationArtifactUserTypes = CreateObjectSet<NotificationArtifactUserType>("NotificationArtifactUserTypes")); }
        }

        /// <summary>
        /// ObjectSet for the notification events
        /// </summary>
        public ObjectSet<NotificationEvent> NotificationEvents
        {
            // The set name matches the property name exactly.
            get { return _notificationEvents ?? (_notificationEvents = CreateObjectSet<NotificationEvent>("NotificationEvents")); }
        }

        /// <summary>
        /// ObjectSet for the r_artifactassociations
        /// </summary>
        public ObjectSet<R_ArtifactAssociation> R_ArtifactAssociations
        {
            // The R_ prefix is kept in the set name.
            get { return _r_ArtifactAssociations ?? (_r_ArtifactAssociations = CreateObjectSet<R_ArtifactAssociation>("R_ArtifactAssociations")); }
        }

        /// <summary>
        /// ObjectSet for the r_components
        /// </summary>
        public ObjectSet<R_Component> R_Components
        {
            // The R_ prefix is kept in the set name.
            get { return _r_Components ?? (_r_Components = CreateObjectSet<R_Component>("R_Components")); }
        }

        /// <summary>
        /// ObjectSet for the r_events
        /// </summary>
        public ObjectSet<R_Event> R_Events
        {
            // The R_ prefix is kept in the set name.
            get { return _r_Events ?? (_r_Events = CreateObjectSet<R_Event>("R_Events")); }
        }

        /// <summary>
        /// ObjectSet for the r_testconfigurationentrys
        /// </summary>
        public ObjectSet<R_TestConfigurationEntry> R_TestConfigurationEntries
        {
            // The set name ends in "Entries" while the type is R_TestConfigurationEntry. The
            // string must follow the model's set name rather than a plural made from the type.
            get { return _r_TestConfigurationEntries ?? (_r_TestConfigurationEntries = CreateObjectSet<R_TestConfigurationEntry>("R_TestConfigurationEntries")); }
        }

        /// <summary>
        /// ObjectSet for the r_testconfigurationsets
        /// </summary>
        public ObjectSet<R_TestConfigurationSet> R_TestConfigurationSets
        {
            // This set is distinct from TestConfigurationSets.
            get { return _r_TestConfigurationSets ?? (_r_TestConfigurationSets = CreateObjectSet<R_TestConfigurationSet>("R_TestConfigurationSets")); }
        }

        /// <summary>
        /// ObjectSet for the r_testrunincidents
        /// </summary>
        public ObjectSet<R_TestRunIncident> R_TestRunIncidents
        {
            // The R_ prefix is kept in the set name.
            get { return _r_TestRunIncidents ?? (_r_TestRunIncidents = CreateObjectSet<R_TestRunIncident>("R_TestRunIncidents")); }
        }

        /// <summary>
        /// ObjectSet for the r_testsetincidents
        /// </summary>
        public ObjectSet<R_TestSetIncident> R_TestSetIncidents
        {
            // The R_ prefix is kept in the set name.
            get { return _r_TestSetIncidents ?? (_r_TestSetIncidents = CreateObjectSet<R_TestSetIncident>("R_TestSetIncidents")); }
        }
        
        /// <summary>
        /// ObjectSet for the document - discussion link
        /// </summary>
        public ObjectSet<DocumentDiscussion> DocumentDiscussions
        {
            // The set name matches the property name exactly.
            get { return _documentDiscussions ?? (_documentDiscussions = CreateObjectSet<DocumentDiscussion>("DocumentDiscussions")); }
        }

        /// <summary>
        /// ObjectSet for the document workflow statuses
        /// </summary>
        public ObjectSet<DocumentStatus> DocumentStati
        {
            // The set name "DocumentStati" pairs with type DocumentStatus. As with the other
            // status sets, the string must track the model's entity set name.
            get { return _documentStati ?? (_documentStati = CreateObjectSet<DocumentStatus>("DocumentStati")); }
        }

        /// <summary>
        /// ObjectSet for the document types
        /// </summary>
        public ObjectSet<DocumentType> DocumentTypes
        {
            // The set name matches the property name exactly.
            get { return _documentTypes ?? (_documentTypes = CreateObjectSet<DocumentType>("DocumentTypes")); }
        }

        /// <summary>
        /// ObjectSet for the document workflows (specific to project)
        /// </summary>
        public ObjectSet<DocumentWorkflow> DocumentWorkflows
        {
            // The set name matches the property name exactly.
            get { return _documentWorkflows ?? (_documentWorkflows = CreateObjectSet<DocumentWorkflow>("DocumentWorkflows")); }
        }

        /// <summary>
        /// ObjectSet for the document workflow custom properties
        /// </summary>
        public ObjectSet<DocumentWorkflowCustomProperty> DocumentWorkflowCustomProperties
        {
            // The set name matches the property name exactly.
            get { return _documentWorkflowCustomProperties ?? (_documentWorkflowCustomProperties = CreateObjectSet<DocumentWorkflowCustomProperty>("DocumentWorkflowCustomProperties")); }
        }

        /// <summary>
        /// ObjectSet for the document workflow field statuses
        /// </summary>
        public ObjectSet<DocumentWorkflowField> DocumentWorkflowFields
        {
            // The set name matches the property name exactly.
            get { return _documentWorkflowFields ?? (_documentWorkflowFields = CreateObjectSet<DocumentWorkflowField>("DocumentWorkflowFields")); }
        }

        /// <summary>
        /// ObjectSet for the document workflow transitions
        /// </summary>
        public ObjectSet<DocumentWorkflowTransition> DocumentWorkflowTransitions
        {
            // The set name matches the property name exactly.
            get { return _documentWorkflowTransitions ?? (_documentWorkflowTransitions = CreateObjectSet<DocumentWorkflowTransition>("DocumentWorkflowTransitions")); }
        }

        /// <summary>
        /// ObjectSet for the document workflow transition roles
        /// </summary>
        public ObjectSet<DocumentWorkflowTransitionRole> DocumentWorkflowTransitionRoles
        {
            // The set name matches the property name exactly.
            get { return _documentWorkflowTransitionRoles ?? (_documentWorkflowTransitionRoles = CreateObjectSet<DocumentWorkflowTransitionRole>("DocumentWorkflowTransitionRoles")); }
        }

        /// <summary>
        /// ObjectSet for the Project Templates
        /// </summary>
        public ObjectSet<ProjectTemplate> ProjectTemplates
        {
            // The set name matches the property name exactly.
            get { return _projectTemplates ?? (_projectTemplates = CreateObjectSet<ProjectTemplate>("ProjectTemplates")); }
        }

        /// <summary>
        /// ObjectSet for the Release Type workflows
        /// </summary>
        public ObjectSet<ReleaseTypeWorkflow> ReleaseTypeWorkflows
        {
            // The set name matches the property name exactly.
            get { return _releaseTypeWorkflows ?? (_releaseTypeWorkflows = CreateObjectSet<ReleaseTypeWorkflow>("ReleaseTypeWorkflows")); }
        }

        /// <summary>
        /// ObjectSet for the Risk Probability Levels
        /// </summary>
        public ObjectSet<RiskProbability> RiskProbabilities
        {
            // The plural "Probabilities" in the set name is not a simple added "s".
            get { return _riskProbabilities ?? (_riskProbabilities = CreateObjectSet<RiskProbability>("RiskProbabilities")); }
        }

        /// <summary>
        /// ObjectSet for the Risk Impact Levels
        /// </summary>
        public ObjectSet<RiskImpact> RiskImpacts
        {
            // The set name matches the property name exactly.
            get { return _riskImpacts ?? (_riskImpacts = CreateObjectSet<RiskImpact>("RiskImpacts")); }
        }

        /// <summary>
        /// ObjectSet for the OAuth providers
        /// </summary>
        public ObjectSet<GlobalOAuthProvider> GlobalOAuthProviders
        {
            // The set name matches the property name exactly.
            get { return _globalOAuthProviders ?? (_globalOAuthProviders = CreateObjectSet<GlobalOAuthProvider>("GlobalOAuthProviders")); }
        }

        /// <summary>
        /// ObjectSet for the Notification Event Web Hooks
        /// </summary>
        public ObjectSet<NotificationEventWebHook> NotificationEventWebHooks
        {
            // The set name matches the property name exactly.
            get { return _notificationEventWebHooks ?? (_notificationEventWebHooks = CreateObjectSet<NotificationEventWebHook>("NotificationEventWebHooks")); }
        }

        /// <summary>
        /// ObjectSet for the task actual hours
        /// </summary>
        public ObjectSet<AllocationActual> AllocationActuals
        {
            // The set name matches the property name exactly.
            get { return _allocationActuals ?? (_allocationActuals = CreateObjectSet<AllocationActual>("AllocationActuals")); }
        }

        /// <summary>
        /// ObjectSet for the resource planned hours
        /// </summary>
        public ObjectSet<AllocationPlanned> AllocationPlanneds
        {
            // The set name "AllocationPlanneds" is a mechanical plural of AllocationPlanned. It
            // must stay spelled this way to match the container.
            get { return _allocationPlanneds ?? (_allocationPlanneds = CreateObjectSet<AllocationPlanned>("AllocationPlanneds")); }
        }

        /// <summary>
        /// ObjectSet for the system only artifact custom properties
        /// </summary>
        public ObjectSet<SystemArtifactCustomProperty> SystemArtifactCustomProperties
        {
            // The set name is irregularly pluralised as "Properties".
            get { return _systemArtifactCustomProperties ?? (_systemArtifactCustomProperties = CreateObjectSet<SystemArtifactCustomProperty>("SystemArtifactCustomProperties")); }
        }

        #endregion

    }
}
