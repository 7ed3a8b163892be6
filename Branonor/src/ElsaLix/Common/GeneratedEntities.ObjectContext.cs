using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// This is the root object context for the main product.
	/// </summary>
	public partial class ElsaLixEntities : ObjectContext
	{
		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemCustomPropertyDefinition
		/// </summary>
		public ObjectSet<DataModel.SystemCustomPropertyDefinition> SystemCustomPropertyDefinitions
		{
			// Each entity set is created on first read and cached in its backing field, so later
			// reads return the same ObjectSet instance for the life of this context. The
			// check-then-assign has no locking, so two threads reading at once could each create a
			// set. ObjectContext is meant for use from one thread at a time anyway.
			get { return _systemCustomPropertyDefinitions ?? (_systemCustomPropertyDefinitions = CreateObjectSet<DataModel.SystemCustomPropertyDefinition>("SystemCustomPropertyDefinitions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemCustomList
		/// </summary>
		public ObjectSet<DataModel.SystemCustomList> SystemCustomLists
		{
			get { return _systemCustomLists ?? (_systemCustomLists = CreateObjectSet<DataModel.SystemCustomList>("SystemCustomLists")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemCustomPropertyOption
		/// </summary>
		public ObjectSet<DataModel.SystemCustomPropertyOption> SystemCustomPropertyOptions
		{
			get { return _systemCustomPropertyOptions ?? (_systemCustomPropertyOptions = CreateObjectSet<DataModel.SystemCustomPropertyOption>("SystemCustomPropertyOptions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemCustomListValue
		/// </summary>
		public ObjectSet<DataModel.SystemCustomListValue> SystemCustomListValues
		{
			get { return _systemCustomListValues ?? (_systemCustomListValues = CreateObjectSet<DataModel.SystemCustomListValue>("SystemCustomListValues")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryAssociation
		/// </summary>
		public ObjectSet<DataModel.HistoryAssociation> HistoryAssociations
		{
			get { return _historyAssociations ?? (_historyAssociations = CreateObjectSet<DataModel.HistoryAssociation>("HistoryAssociations")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryPosition
		/// </summary>
		public ObjectSet<DataModel.HistoryPosition> HistoryPositions
		{
			get { return _historyPositions ?? (_historyPositions = CreateObjectSet<DataModel.HistoryPosition>("HistoryPositions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectBaseline
		/// </summary>
		public ObjectSet<DataModel.ProjectBaseline> ProjectBaselines
		{
			get { return _projectBaselines ?? (_projectBaselines = CreateObjectSet<DataModel.ProjectBaseline>("ProjectBaselines")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectGoal
		/// </summary>
		public ObjectSet<DataModel.ProjectGoal> ProjectGoals
		{
			get { return _projectGoals ?? (_projectGoals = CreateObjectSet<DataModel.ProjectGoal>("ProjectGoals")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ResourceCategory
		/// </summary>
		public ObjectSet<DataModel.ResourceCategory> ResourceCategories
		{
			get { return _resourceCategories ?? (_resourceCategories = CreateObjectSet<DataModel.ResourceCategory>("ResourceCategories")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ResourceTrack
		/// </summary>
		public ObjectSet<DataModel.ResourceTrack> ResourceTracks
		{
			get { return _resourceTracks ?? (_resourceTracks = CreateObjectSet<DataModel.ResourceTrack>("ResourceTracks")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.Risk
		/// </summary>
		public ObjectSet<DataModel.Risk> Risks
		{
			// Queries through this set are not run until they are enumerated. Results are tracked
			// by this context, so changes made to returned risks are written back only by this
			// same context's SaveChanges.
			get { return _risks ?? (_risks = CreateObjectSet<DataModel.Risk>("Risks")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskDiscussion
		/// </summary>
		public ObjectSet<DataModel.RiskDiscussion> RiskDiscussions
		{
			get { return _riskDiscussions ?? (_riskDiscussions = CreateObjectSet<DataModel.RiskDiscussion>("RiskDiscussions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskMitigation
		/// </summary>
		public ObjectSet<DataModel.RiskMitigation> RiskMitigations
		{
			get { return _riskMitigations ?? (_riskMitigations = CreateObjectSet<DataModel.RiskMitigation>("RiskMitigations")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskStatus
		/// </summary>
		public ObjectSet<DataModel.RiskStatus> RiskStati
		{
			// The set name "RiskStati" is used exactly as the model declares it. Renaming it to a
			// more usual plural would break the lookup unless the model's entity set is renamed
			// too.
			get { return _riskStati ?? (_riskStati = CreateObjectSet<DataModel.RiskStatus>("RiskStati")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskType
		/// </summary>
		public ObjectSet<DataModel.RiskType> RiskTypes
		{
			get { return _riskTypes ?? (_riskTypes = CreateObjectSet<DataModel.RiskType>("RiskTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskWorkflow
		/// </summary>
		public ObjectSet<DataModel.RiskWorkflow> RiskWorkflows
		{
			get { return _riskWorkflows ?? (_riskWorkflows = CreateObjectSet<DataModel.RiskWorkflow>("RiskWorkflows")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskWorkflowCustomProperty
		/// </summary>
		public ObjectSet<DataModel.RiskWorkflowCustomProperty> RiskWorkflowCustomProperties
		{
			get { return _riskWorkflowCustomProperties ?? (_riskWorkflowCustomProperties = CreateObjectSet<DataModel.RiskWorkflowCustomProperty>("RiskWorkflowCustomProperties")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskWorkflowField
		/// </summary>
		public ObjectSet<DataModel.RiskWorkflowField> RiskWorkflowFields
		{
			get { return _riskWorkflowFields ?? (_riskWorkflowFields = CreateObjectSet<DataModel.RiskWorkflowField>("RiskWorkflowFields")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskWorkflowTransition
		/// </summary>
		public ObjectSet<DataModel.RiskWorkflowTransition> RiskWorkflowTransitions
		{
			get { return _riskWorkflowTransitions ?? (_riskWorkflowTransitions = CreateObjectSet<DataModel.RiskWorkflowTransition>("RiskWorkflowTransitions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskWorkflowTransitionRole
		/// </summary>
		public ObjectSet<DataModel.RiskWorkflowTransitionRole> RiskWorkflowTransitionRoles
		{
			get { return _riskWorkflowTransitionRoles ?? (_riskWorkflowTransitionRoles = CreateObjectSet<DataModel.RiskWorkflowTransitionRole>("RiskWorkflowTransitionRoles")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.Timecard
		/// </summary>
		public ObjectSet<DataModel.Timecard> Timecards
		{
			get { return _timecards ?? (_timecards = CreateObjectSet<DataModel.Timecard>("Timecards")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TimecardEntry
		/// </summary>
		public ObjectSet<DataModel.TimecardEntry> TimecardEntries
		{
			get { return _timecardEntries ?? (_timecardEntries = CreateObjectSet<DataModel.TimecardEntry>("TimecardEntries")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TimecardEntryType
		/// </summary>
		public ObjectSet<DataModel.TimecardEntryType> TimecardEntryTypes
		{
			get { return _timecardEntryTypes ?? (_timecardEntryTypes = CreateObjectSet<DataModel.TimecardEntryType>("TimecardEntryTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.UserIdea
		/// </summary>
		public ObjectSet<DataModel.UserIdea> UserIdeas
		{
			get { return _userIdeas ?? (_userIdeas = CreateObjectSet<DataModel.UserIdea>("UserIdeas")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.VersionControlBranch
		/// </summary>
		public ObjectSet<DataModel.VersionControlBranch> VersionControlBranches
		{
			get { return _versionControlBranches ?? (_versionControlBranches = CreateObjectSet<DataModel.VersionControlBranch>("VersionControlBranches")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.VersionControlPullRequest
		/// </summary>
		public ObjectSet<DataModel.VersionControlPullRequest> VersionControlPullRequests
		{
			get { return _versionControlPullRequests ?? (_versionControlPullRequests = CreateObjectSet<DataModel.VersionControlPullRequest>("VersionControlPullRequests")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.Portfolio
		/// </summary>
		public ObjectSet<DataModel.Portfolio> Portfolios
		{
			get { return _portfolios ?? (_portfolios = CreateObjectSet<DataModel.Portfolio>("Portfolios")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectTemplateArtifactDefault
		/// </summary>
		public ObjectSet<DataModel.ProjectTemplateArtifactDefault> ProjectTemplateArtifactDefaults
		{
			get { return _projectTemplateArtifactDefaults ?? (_projectTemplateArtifactDefaults = CreateObjectSet<DataModel.ProjectTemplateArtifactDefault>("ProjectTemplateArtifactDefaults")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskView
		/// </summary>
		public ObjectSet<DataModel.RiskView> RisksView
		{
			// The property and set are named "RisksView" while the element type is RiskView. The
			// string has to follow the set name, so changing it to match the type name would fail
			// at runtime.
			get { return _risksView ?? (_risksView = CreateObjectSet<DataModel.RiskView>("RisksView")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ArtifactTag
		/// </summary>
		public ObjectSet<DataModel.ArtifactTag> ArtifactTags
		{
			get { return _artifactTags ?? (_artifactTags = CreateObjectSet<DataModel.ArtifactTag>("ArtifactTags")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.GlobalTag
		/// </summary>
		public ObjectSet<DataModel.GlobalTag> GlobalTags
		{
			get { return _globalTags ?? (_globalTags = CreateObjectSet<DataModel.GlobalTag>("GlobalTags")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryDiscussion
		/// </summary>
		public ObjectSet<DataModel.HistoryDiscussion> HistoryDiscussions
		{
			get { return _historyDiscussions ?? (_historyDiscussions = CreateObjectSet<DataModel.HistoryDiscussion>("HistoryDiscussions")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TrackMessage
		/// </summary>
		public ObjectSet<DataModel.TrackMessage> TrackMessages
		{
			get { return _trackMessages ?? (_trackMessages = CreateObjectSet<DataModel.TrackMessage>("TrackMessages")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectTagFrequency
		/// </summary>
		public ObjectSet<DataModel.ProjectTagFrequency> ProjectTagFrequencies
		{
			get { return _projectTagFrequencies ?? (_projectTagFrequencies = CreateObjectSet<DataModel.ProjectTagFrequency>("ProjectTagFrequencies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.UserPageViewed
		/// </summary>
		public ObjectSet<DataModel.UserPageViewed> UserPagesViewed
		{
			// The set name "UserPagesViewed" pluralises the first word rather than the last,
			// unlike the element type UserPageViewed. The string must keep that form.
			get { return _userPagesViewed ?? (_userPagesViewed = CreateObjectSet<DataModel.UserPageViewed>("UserPagesViewed")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_ArtifactAttachment
		/// </summary>
		public ObjectSet<DataModel.R_ArtifactAttachment> R_ArtifactAttachments
		{
			// As with every set here, the string names the set in the ElsaLixEntities container.
			// If the default container name of the context changes, these unqualified names are
			// resolved against the new default container.
			get { return _r_ArtifactAttachments ?? (_r_ArtifactAttachments = CreateObjectSet<DataModel.R_ArtifactAttachment>("R_ArtifactAttachments")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryTag
		/// </summary>
		public ObjectSet<DataModel.HistoryTag> HistoryTags
		{
			get { return _historyTags ?? (_historyTags = CreateObjectSet<DataModel.HistoryTag>("HistoryTags")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.MultiApprover
		/// </summary>
		public ObjectSet<DataModel.MultiApprover> MultiApprovers
		{
			get { return _multiApprovers ?? (_multiApprovers = CreateObjectSet<DataModel.MultiApprover>("MultiApprovers")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.MultiApproverExecuted
		/// </summary>
		public ObjectSet<DataModel.MultiApproverExecuted> MultiApproverExecuteds
		{
			// "MultiApproverExecuteds" is the set name as the model declares it. It must be kept
			// as is for the lookup to resolve.
			get { return _multiApproverExecuteds ?? (_multiApproverExecuteds = CreateObjectSet<DataModel.MultiApproverExecuted>("MultiApproverExecuteds")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.MultiApproverType
		/// </summary>
		public ObjectSet<DataModel.MultiApproverType> MultiApproverTypes
		{
			get { return _multiApproverTypes ?? (_multiApproverTypes = CreateObjectSet<DataModel.MultiApproverType>("MultiApproverTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RequirementStep
		/// </summary>
		public ObjectSet<DataModel.R_RequirementStep> R_RequirementSteps
		{
			get { return _r_RequirementSteps ?? (_r_RequirementSteps = CreateObjectSet<DataModel.R_RequirementStep>("R_RequirementSteps")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RiskMitigation
		/// </summary>
		public ObjectSet<DataModel.R_RiskMitigation> R_RiskMitigations
		{
			get { return _r_RiskMitigations ?? (_r_RiskMitigations = CreateObjectSet<DataModel.R_RiskMitigation>("R_RiskMitigations")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_Risk
		/// </summary>
		public ObjectSet<DataModel.R_Risk> R_Risks
		{
			get { return _r_Risks ?? (_r_Risks = CreateObjectSet<DataModel.R_Risk>("R_Risks")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_Baseline
		/// </summary>
		public ObjectSet<DataModel.R_Baseline> R_Baselines
		{
			get { return _r_Baselines ?? (_r_Baselines = CreateObjectSet<DataModel.R_Baseline>("R_Baselines")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TestCaseFolderHierarchy
		/// </summary>
		public ObjectSet<DataModel.TestCaseFolderHierarchy> TestCaseFolderHierarchies
		{
			get { return _testCaseFolderHierarchies ?? (_testCaseFolderHierarchies = CreateObjectSet<DataModel.TestCaseFolderHierarchy>("TestCaseFolderHierarchies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectAttachmentFolderHierarchy
		/// </summary>
		public ObjectSet<DataModel.ProjectAttachmentFolderHierarchy> ProjectAttachmentFolderHierarchies
		{
			get { return _projectAttachmentFolderHierarchies ?? (_projectAttachmentFolderHierarchies = CreateObjectSet<DataModel.ProjectAttachmentFolderHierarchy>("ProjectAttachmentFolderHierarchies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TaskFolderHierarchy
		/// </summary>
		public ObjectSet<DataModel.TaskFolderHierarchy> TaskFolderHierarchies
		{
			get { return _taskFolderHierarchies ?? (_taskFolderHierarchies = CreateObjectSet<DataModel.TaskFolderHierarchy>("TaskFolderHierarchies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TestSetFolderHierarchy
		/// </summary>
		public ObjectSet<DataModel.TestSetFolderHierarchy> TestSetFolderHierarchies
		{
			get { return _testSetFolderHierarchies ?? (_testSetFolderHierarchies = CreateObjectSet<DataModel.TestSetFolderHierarchy>("TestSetFolderHierarchies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TestCaseParameterHierarchy
		/// </summary>
		public ObjectSet<DataModel.TestCaseParameterHierarchy> TestCaseParameterHierarchies
		{
			get { return _testCaseParameterHierarchies ?? (_testCaseParameterHierarchies = CreateObjectSet<DataModel.TestCaseParameterHierarchy>("TestCaseParameterHierarchies")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TestCaseParameterHierarchyAlreadySet
		/// </summary>
		public ObjectSet<DataModel.TestCaseParameterHierarchyAlreadySet> TestCaseParameterHierarchyAlreadySets
		{
			get { return _testCaseParameterHierarchyAlreadySets ?? (_testCaseParameterHierarchyAlreadySets = CreateObjectSet<DataModel.TestCaseParameterHierarchyAlreadySet>("TestCaseParameterHierarchyAlreadySets")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryChangeSetNetChange
		/// </summary>
		public ObjectSet<DataModel.HistoryChangeSetNetChange> HistoryChangeSetNetChanges
		{
			get { return _historyChangeSetNetChanges ?? (_historyChangeSetNetChanges = CreateObjectSet<DataModel.HistoryChangeSetNetChange>("HistoryChangeSetNetChanges")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.HistoryChangeSetNetChangeSquashed
		/// </summary>
		public ObjectSet<DataModel.HistoryChangeSetNetChangeSquashed> HistoryChangeSetNetChangeSquasheds
		{
			// The set name takes a plain "s" after "Squashed" to match the model. Any tidier
			// spelling has to be made in the model and here together.
			get { return _historyChangeSetNetChangeSquasheds ?? (_historyChangeSetNetChangeSquasheds = CreateObjectSet<DataModel.HistoryChangeSetNetChangeSquashed>("HistoryChangeSetNetChangeSquasheds")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SourceCodeCommit
		/// </summary>
		public ObjectSet<DataModel.SourceCodeCommit> SourceCodeCommits
		{
			get { return _sourceCodeCommits ?? (_sourceCodeCommits = CreateObjectSet<DataModel.SourceCodeCommit>("SourceCodeCommits")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SourceCodeCommitArtifact
		/// </summary>
		public ObjectSet<DataModel.SourceCodeCommitArtifact> SourceCodeCommitArtifacts
		{
			get { return _sourceCodeCommitArtifacts ?? (_sourceCodeCommitArtifacts = CreateObjectSet<DataModel.SourceCodeCommitArtifact>("SourceCodeCommitArtifacts")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SourceCodeFileEntry
		/// </summary>
		public ObjectSet<DataModel.SourceCodeFileEntry> SourceCodeFileEntries
		{
			get { return _sourceCodeFileEntries ?? (_sourceCodeFileEntries = CreateObjectSet<DataModel.SourceCodeFileEntry>("SourceCodeFileEntries")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ArtifactSourceCodeRevisionView
		/// </summary>
		public ObjectSet<DataModel.ArtifactSourceCodeRevisionView> ArtifactSourceCodeRevisionsView
		{
			// Here too the set name "ArtifactSourceCodeRevisionsView" differs from the element
			// type ArtifactSourceCodeRevisionView, and only the set name is valid in the string.
			get { return _artifactSourceCodeRevisionsView ?? (_artifactSourceCodeRevisionsView = CreateObjectSet<DataModel.ArtifactSourceCodeRevisionView>("ArtifactSourceCodeRevisionsView")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.PullRequest
		/// </summary>
		public ObjectSet<DataModel.PullRequest> PullRequests
		{
			get { return _pullRequests ?? (_pullRequests = CreateObjectSet<DataModel.PullRequest>("PullRequests")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.PortfolioSetting
		/// </summary>
		public ObjectSet<DataModel.PortfolioSetting> PortfolioSettings
		{
			get { return _portfolioSettings ?? (_portfolioSettings = CreateObjectSet<DataModel.PortfolioSetting>("PortfolioSettings")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.PortfolioSettingValue
		/// </summary>
		public ObjectSet<DataModel.PortfolioSettingValue> PortfolioSettingValues
		{
			get { return _portfolioSettingValues ?? (_portfolioSettingValues = CreateObjectSet<DataModel.PortfolioSettingValue>("PortfolioSettingValues")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectGroupSetting
		/// </summary>
		public ObjectSet<DataModel.ProjectGroupSetting> ProjectGroupSettings
		{
			get { return _projectGroupSettings ?? (_projectGroupSettings = CreateObjectSet<DataModel.ProjectGroupSetting>("ProjectGroupSettings")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectGroupSettingValue
		/// </summary>
		public ObjectSet<DataModel.ProjectGroupSettingValue> ProjectGroupSettingValues
		{
			get { return _projectGroupSettingValues ?? (_projectGroupSettingValues = CreateObjectSet<DataModel.ProjectGroupSettingValue>("ProjectGroupSettingValues")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectTemplateSetting
		/// </summary>
		public ObjectSet<DataModel.ProjectTemplateSetting> ProjectTemplateSettings
		{
			get { return _projectTemplateSettings ?? (_projectTemplateSettings = CreateObjectSet<DataModel.ProjectTemplateSetting>("ProjectTemplateSettings")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.ProjectTemplateSettingValue
		/// </summary>
		public ObjectSet<DataModel.ProjectTemplateSettingValue> ProjectTemplateSettingValues
		{
			get { return _projectTemplateSettingValues ?? (_projectTemplateSettingValues = CreateObjectSet<DataModel.ProjectTemplateSettingValue>("ProjectTemplateSettingValues")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.RiskDetectability
		/// </summary>
		public ObjectSet<DataModel.RiskDetectability> RiskDetectabilities
		{
			get { return _riskDetectabilities ?? (_riskDetectabilities = CreateObjectSet<DataModel.RiskDetectability>("RiskDetectabilities")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.StandardTask
		/// </summary>
		public ObjectSet<DataModel.StandardTask> StandardTasks
		{
			get { return _standardTasks ?? (_standardTasks = CreateObjectSet<DataModel.StandardTask>("StandardTasks")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.StandardTaskSet
		/// </summary>
		public ObjectSet<DataModel.StandardTaskSet> StandardTaskSets
		{
			get { return _standardTaskSets ?? (_standardTaskSets = CreateObjectSet<DataModel.StandardTaskSet>("StandardTaskSets")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.StandardTestCase
		/// </summary>
		public ObjectSet<DataModel.StandardTestCase> StandardTestCases
		{
			get { return _standardTestCases ?? (_standardTestCases = CreateObjectSet<DataModel.StandardTestCase>("StandardTestCases")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.StandardTestCaseSet
		/// </summary>
		public ObjectSet<DataModel.StandardTestCaseSet> StandardTestCaseSets
		{
			get { return _standardTestCaseSets ?? (_standardTestCaseSets = CreateObjectSet<DataModel.StandardTestCaseSet>("StandardTestCaseSets")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.TimecardStatus
		/// </summary>
		public ObjectSet<DataModel.TimecardStatus> TimecardStatus
		{
			// The property, the set name and the element type are all "TimecardStatus", with no
			// plural. Because the property shares its type's simple name, the type is written
			// fully qualified through DataModel, which keeps the reference unambiguous inside this
			// class.
			get { return _timecardStatus ?? (_timecardStatus = CreateObjectSet<DataModel.TimecardStatus>("TimecardStatus")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.UserRecentArtifact
		/// </summary>
		public ObjectSet<DataModel.UserRecentArtifact> UserRecentArtifacts
		{
			get { return _userRecentArtifacts ?? (_userRecentArtifacts = CreateObjectSet<DataModel.UserRecentArtifact>("UserRecentArtifacts")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.UserRecentProject
		/// </summary>
		public ObjectSet<DataModel.UserRecentProject> UserRecentProjects
		{
			get { return _userRecentProjects ?? (_userRecentProjects = CreateObjectSet<DataModel.UserRecentProject>("UserRecentProjects")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.WorkflowTransitionStandardTask
		/// </summary>
		public ObjectSet<DataModel.WorkflowTransitionStandardTask> WorkflowTransitionStandardTasks
		{
			get { return _workflowTransitionStandardTasks ?? (_workflowTransitionStandardTasks = CreateObjectSet<DataModel.WorkflowTransitionStandardTask>("WorkflowTransitionStandardTasks")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.WorkflowTransitionStandardTestCase
		/// </summary>
		public ObjectSet<DataModel.WorkflowTransitionStandardTestCase> WorkflowTransitionStandardTestCases
		{
			get { return _workflowTransitionStandardTestCases ?? (_workflowTransitionStandardTestCases = CreateObjectSet<DataModel.WorkflowTransitionStandardTestCase>("WorkflowTransitionStandardTestCases")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.WorkspaceType
		/// </summary>
		public ObjectSet<DataModel.WorkspaceType> WorkspaceTypes
		{
			get { return _workspaceTypes ?? (_workspaceTypes = CreateObjectSet<DataModel.WorkspaceType>("WorkspaceTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemHistoryChangeset
		/// </summary>
		public ObjectSet<DataModel.SystemHistoryChangeset> SystemHistoryChangesets
		{
			get { return _systemHistoryChangesets ?? (_systemHistoryChangesets = CreateObjectSet<DataModel.SystemHistoryChangeset>("SystemHistoryChangesets")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.SystemHistoryDetails
		/// </summary>
		public ObjectSet<DataModel.SystemHistoryDetails> SystemHistoryDetails
		{
			// The property and the element type share the name SystemHistoryDetails. The type
			// reference stays qualified with DataModel for the same reason as above.
			get { return _systemHistoryDetails ?? (_systemHistoryDetails = CreateObjectSet<DataModel.SystemHistoryDetails>("SystemHistoryDetails")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_ArtifactType
		/// </summary>
		public ObjectSet<DataModel.R_ArtifactType> R_ArtifactTypes
		{
			get { return _r_ArtifactTypes ?? (_r_ArtifactTypes = CreateObjectSet<DataModel.R_ArtifactType>("R_ArtifactTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_IncidentPriority
		/// </summary>
		public ObjectSet<DataModel.R_IncidentPriority> R_IncidentPriorities
		{
			get { return _r_IncidentPriorities ?? (_r_IncidentPriorities = CreateObjectSet<DataModel.R_IncidentPriority>("R_IncidentPriorities")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_IncidentSeverity
		/// </summary>
		public ObjectSet<DataModel.R_IncidentSeverity> R_IncidentSeverities
		{
			get { return _r_IncidentSeverities ?? (_r_IncidentSeverities = CreateObjectSet<DataModel.R_IncidentSeverity>("R_IncidentSeverities")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_IncidentStatus
		/// </summary>
		public ObjectSet<DataModel.R_IncidentStatus> R_IncidentStatuses
		{
			// This set and the other R_ sets follow the same lazy pattern. Their string names
			// include the "R_" prefix exactly as the model declares it.
			get { return _r_IncidentStatuses ?? (_r_IncidentStatuses = CreateObjectSet<DataModel.R_IncidentStatus>("R_IncidentStatuses")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_IncidentType
		/// </summary>
		public ObjectSet<DataModel.R_IncidentType> R_IncidentTypes
		{
			get { return _r_IncidentTypes ?? (_r_IncidentTypes = CreateObjectSet<DataModel.R_IncidentType>("R_IncidentTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_DocumentStatus
		/// </summary>
		public ObjectSet<DataModel.R_DocumentStatus> R_DocumentStatuses
		{
			get { return _r_DocumentStatuses ?? (_r_DocumentStatuses = CreateObjectSet<DataModel.R_DocumentStatus>("R_DocumentStatuses")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_DocumentType
		/// </summary>
		public ObjectSet<DataModel.R_DocumentType> R_DocumentTypes
		{
			get { return _r_DocumentTypes ?? (_r_DocumentTypes = CreateObjectSet<DataModel.R_DocumentType>("R_DocumentTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RequirementType
		/// </summary>
		public ObjectSet<DataModel.R_RequirementType> R_RequirementTypes
		{
			get { return _r_RequirementTypes ?? (_r_RequirementTypes = CreateObjectSet<DataModel.R_RequirementType>("R_RequirementTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RiskImpact
		/// </summary>
		public ObjectSet<DataModel.R_RiskImpact> R_RiskImpacts
		{
			get { return _r_RiskImpacts ?? (_r_RiskImpacts = CreateObjectSet<DataModel.R_RiskImpact>("R_RiskImpacts")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RiskProbability
		/// </summary>
		public ObjectSet<DataModel.R_RiskProbability> R_RiskProbabilities
		{
			get { return _r_RiskProbabilities ?? (_r_RiskProbabilities = CreateObjectSet<DataModel.R_RiskProbability>("R_RiskProbabilities")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RiskStatus
		/// </summary>
		public ObjectSet<DataModel.R_RiskStatus> R_RiskStatuses
		{
			get { return _r_RiskStatuses ?? (_r_RiskStatuses = CreateObjectSet<DataModel.R_RiskStatus>("R_RiskStatuses")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_RiskType
		/// </summary>
		public ObjectSet<DataModel.R_RiskType> R_RiskTypes
		{
			get { return _r_RiskTypes ?? (_r_RiskTypes = CreateObjectSet<DataModel.R_RiskType>("R_RiskTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_TaskType
		/// </summary>
		public ObjectSet<DataModel.R_TaskType> R_TaskTypes
		{
			get { return _r_TaskTypes ?? (_r_TaskTypes = CreateObjectSet<DataModel.R_TaskType>("R_TaskTypes")); }
		}

		/// <summary>
		/// Represents the entity set ElsaLixEntities.R_TestCaseType
		/// </summary>
		public ObjectSet<DataModel.R_TestCaseType> R_TestCaseTypes
		{
			get { return _r_TestCaseTypes ?? (_r_TestCaseTypes = CreateObjectSet<DataModel.R_TestCaseType>("R_TestCaseTypes")); }
		}
	}
}
