#pragma warning disable 1591

using System;
using System.Data.Entity.Core.Objects;

namespace Branonor.ElsaLix.Common
{
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class ElsaLixEntities : ObjectContext
    {
        /// <summary>
        /// Unlike the other wrappers this one is not virtual and takes the merge option from the
        /// caller. The option decides how the returned ProjectTemplate entities are combined with
        /// objects the context already tracks; for example, NoTracking leaves them detached.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.ProjectTemplate> Template_RetrieveByOwner(Nullable<int> userId, MergeOption mergeOption)
        {
            ObjectParameter userIdParameter;
    
            // A null id is not dropped. The typed constructor still supplies a UserId parameter of
            // type int whose value is null, so the function receives a database null. The value
            // constructor takes its type from the value, so it cannot be used for null, which is
            // why every parameter here has two branches.
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            // The function name is looked up at run time in the model's default container, so
            // renaming it here or in the model still compiles but fails on the first call. The
            // parameter names must match the function import's parameter names in the same way.
            // The ObjectResult can be enumerated only once, so callers that read it twice have to
            // copy it to a list first.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectTemplate>("Template_RetrieveByOwner", mergeOption, userIdParameter);
        }

        /// <summary>
        /// A null projectTemplateId is sent as a typed database null. This wrapper does not stop
        /// the call in that case.
        /// </summary>
        public virtual int Template_DeleteConfigurableTypes(Nullable<int> projectTemplateId)
        {
            ObjectParameter projectTemplateIdParameter;
    
            if (projectTemplateId.HasValue)
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", projectTemplateId);
            else
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", typeof(int));
    
            // The int returned by the non-generic ExecuteFunction is the row count the store
            // reports as affected. It is not a success flag, and callers should not treat zero as
            // an error without knowing what the function does.
            return ExecuteFunction("Template_DeleteConfigurableTypes", projectTemplateIdParameter);
        }
    
        /// <summary>
        /// Same single-id pattern as Template_DeleteConfigurableTypes, with the parameter named
        /// ProjectTemplateId.
        /// </summary>
        public virtual int Notification_DeleteAllForProjectTemplate(Nullable<int> projectTemplateId)
        {
            ObjectParameter projectTemplateIdParameter;
    
            if (projectTemplateId.HasValue)
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", projectTemplateId);
            else
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", typeof(int));
    
            return ExecuteFunction("Notification_DeleteAllForProjectTemplate", projectTemplateIdParameter);
        }
    
        /// <summary>
        /// A null projectId is passed as a typed int null, not skipped.
        /// </summary>
        public virtual int Project_DeleteRisks(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("Project_DeleteRisks", projectIdParameter);
        }
    
        /// <summary>
        /// The three ids are independent parameters. This wrapper does not compare oldTemplateId
        /// with newTemplateId, so equal or null ids reach the function as given. The same holds for
        /// the other Remap wrappers below.
        /// </summary>
        public virtual int Template_RemapDocumentFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapDocumentFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }

        public virtual int Template_RemapIncidentFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapIncidentFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }
    
        public virtual int Template_RemapRequirementFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapRequirementFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }

        public virtual int Template_RemapTaskFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapTaskFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }

        public virtual int Template_RemapTestCaseFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapTestCaseFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }

        public virtual int Template_RemapRiskFields(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            return ExecuteFunction("Template_RemapRiskFields", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }

        /// <summary>
        /// Unlike the other Remap wrappers, this one returns rows of
        /// TemplateRemapStandardFieldsInfo instead of an affected-row count. It takes the same
        /// three ids in the same order, so a caller can pass identical arguments to both.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.TemplateRemapStandardFieldsInfo> Template_RemapStandardFieldsInformation(Nullable<int> projectId, Nullable<int> oldTemplateId, Nullable<int> newTemplateId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter oldTemplateIdParameter;
    
            if (oldTemplateId.HasValue)
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", oldTemplateId);
            else
                oldTemplateIdParameter = new ObjectParameter("OldTemplateId", typeof(int));
    
            ObjectParameter newTemplateIdParameter;
    
            if (newTemplateId.HasValue)
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", newTemplateId);
            else
                newTemplateIdParameter = new ObjectParameter("NewTemplateId", typeof(int));
    
            // Without a merge option argument the results use the default, AppendOnly.
            return ExecuteFunction<Branonor.ElsaLix.DataModel.TemplateRemapStandardFieldsInfo>("Template_RemapStandardFieldsInformation", projectIdParameter, oldTemplateIdParameter, newTemplateIdParameter);
        }
    
        /// <summary>
        /// Takes only the project id, unlike the other Remap wrappers, which also take the old and
        /// new template ids.
        /// </summary>
        public virtual int Template_RemapClearUserSettings(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("Template_RemapClearUserSettings", projectIdParameter);
        }
    
        /// <summary>
        /// releaseId is sent alongside projectId. A null releaseId is passed on as a database null
        /// rather than being rejected here.
        /// </summary>
        public virtual int Release_RefreshRequirementCompletion(Nullable<int> projectId, Nullable<int> releaseId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter releaseIdParameter;
    
            if (releaseId.HasValue)
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            else
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
    
            return ExecuteFunction("Release_RefreshRequirementCompletion", projectIdParameter, releaseIdParameter);
        }

        /// <summary>
        /// Single project id. Null handling matches the other wrappers.
        /// </summary>
        public virtual int Project_RefreshRequirementCompletion(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("Project_RefreshRequirementCompletion", projectIdParameter);
        }

        /// <summary>
        /// The result is a sequence of strings and may be empty. A caller reading a single level
        /// has to handle the case where no row comes back.
        /// </summary>
        public virtual ObjectResult<string> Release_GetNextAvailableIndentLevel(Nullable<int> projectId, Nullable<int> userId, Nullable<bool> ignoreLastInserted)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter ignoreLastInsertedParameter;
    
            // A null flag becomes a typed bool parameter with a null value. It is not turned into
            // false, so null and false reach the function as different inputs.
            if (ignoreLastInserted.HasValue)
                ignoreLastInsertedParameter = new ObjectParameter("IgnoreLastInserted", ignoreLastInserted);
            else
                ignoreLastInsertedParameter = new ObjectParameter("IgnoreLastInserted", typeof(bool));
    
            return ExecuteFunction<string>("Release_GetNextAvailableIndentLevel", projectIdParameter, userIdParameter, ignoreLastInsertedParameter);
        }
    
        /// <summary>
        /// userId is sent first here, while the GetNextAvailableIndentLevel wrappers send projectId
        /// first. Callers passing positional arguments must follow each signature, because both ids
        /// are ints and a swap still compiles.
        /// </summary>
        public virtual int Release_ReorderReleasesAfterDelete(Nullable<int> userId, Nullable<int> projectId, string indentLevel)
        {
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter indentLevelParameter;
    
            // Only null takes the typed branch. An empty string is sent as a string value, not as
            // a database null.
            if (indentLevel != null)
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            else
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
    
            return ExecuteFunction("Release_ReorderReleasesAfterDelete", userIdParameter, projectIdParameter, indentLevelParameter);
        }

        /// <summary>
        /// Same parameters and null handling as the after-delete variant above. Only the function
        /// name differs.
        /// </summary>
        public virtual int Release_ReorderReleasesBeforeInsert(Nullable<int> userId, Nullable<int> projectId, string indentLevel)
        {
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter indentLevelParameter;
    
            if (indentLevel != null)
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            else
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
    
            return ExecuteFunction("Release_ReorderReleasesBeforeInsert", userIdParameter, projectIdParameter, indentLevelParameter);
        }
    
        /// <summary>
        /// userId comes before projectId, as in the release variants. A swapped pair of ints
        /// compiles without warning.
        /// </summary>
        public virtual int Requirement_ReorderRequirementsAfterDelete(Nullable<int> userId, Nullable<int> projectId, string indentLevel)
        {
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter indentLevelParameter;
    
            if (indentLevel != null)
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            else
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
    
            return ExecuteFunction("Requirement_ReorderRequirementsAfterDelete", userIdParameter, projectIdParameter, indentLevelParameter);
        }

        /// <summary>
        /// Same parameters and null handling as the requirement after-delete variant. Only the
        /// function name differs.
        /// </summary>
        public virtual int Requirement_ReorderRequirementsBeforeInsert(Nullable<int> userId, Nullable<int> projectId, string indentLevel)
        {
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter indentLevelParameter;
    
            if (indentLevel != null)
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            else
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
    
            return ExecuteFunction("Requirement_ReorderRequirementsBeforeInsert", userIdParameter, projectIdParameter, indentLevelParameter);
        }
    
        /// <summary>
        /// Each of the three effort flags is passed on its own. A null flag reaches the function as
        /// a database null, not as false, so callers must pass true or false explicitly if they
        /// need a definite choice.
        /// </summary>
        public virtual int Release_RefreshProgressAndEffort(Nullable<int> projectId, Nullable<int> releaseId, Nullable<bool> includeTaskEffort, Nullable<bool> includeIncidentEffort, Nullable<bool> includeTestCaseEffort)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter releaseIdParameter;
    
            if (releaseId.HasValue)
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            else
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
    
            ObjectParameter includeTaskEffortParameter;
    
            if (includeTaskEffort.HasValue)
                includeTaskEffortParameter = new ObjectParameter("IncludeTaskEffort", includeTaskEffort);
            else
                includeTaskEffortParameter = new ObjectParameter("IncludeTaskEffort", typeof(bool));
    
            ObjectParameter includeIncidentEffortParameter;
    
            if (includeIncidentEffort.HasValue)
                includeIncidentEffortParameter = new ObjectParameter("IncludeIncidentEffort", includeIncidentEffort);
            else
                includeIncidentEffortParameter = new ObjectParameter("IncludeIncidentEffort", typeof(bool));
    
            ObjectParameter includeTestCaseEffortParameter;
    
            if (includeTestCaseEffort.HasValue)
                includeTestCaseEffortParameter = new ObjectParameter("IncludeTestCaseEffort", includeTestCaseEffort);
            else
                includeTestCaseEffortParameter = new ObjectParameter("IncludeTestCaseEffort", typeof(bool));
    
            return ExecuteFunction("Release_RefreshProgressAndEffort", projectIdParameter, releaseIdParameter, includeTaskEffortParameter, includeIncidentEffortParameter, includeTestCaseEffortParameter);
        }

        /// <summary>
        /// The parameter is a project group id, not a project id. Both are plain ints, so passing
        /// the wrong one compiles.
        /// </summary>
        public virtual int ProjectGroup_RefreshRequirementCompletion(Nullable<int> projectGroupId)
        {
            ObjectParameter projectGroupIdParameter;
    
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            return ExecuteFunction("ProjectGroup_RefreshRequirementCompletion", projectGroupIdParameter);
        }
    
        /// <summary>
        /// The parameter is a portfolio id. Like the group variant, a project id passed here would
        /// compile.
        /// </summary>
        public virtual int Portfolio_RefreshRequirementCompletion(Nullable<int> portfolioId)
        {
            ObjectParameter portfolioIdParameter;
    
            if (portfolioId.HasValue)
                portfolioIdParameter = new ObjectParameter("PortfolioId", portfolioId);
            else
                portfolioIdParameter = new ObjectParameter("PortfolioId", typeof(int));
    
            return ExecuteFunction("Portfolio_RefreshRequirementCompletion", portfolioIdParameter);
        }

        /// <summary>
        /// Each row of the result is a nullable int and the result may also contain no rows. A
        /// caller has to handle both an empty result and a null element.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Release_GetParentReleaseId(Nullable<int> releaseOrIterationId)
        {
            ObjectParameter releaseOrIterationIdParameter;
    
            if (releaseOrIterationId.HasValue)
                releaseOrIterationIdParameter = new ObjectParameter("ReleaseOrIterationId", releaseOrIterationId);
            else
                releaseOrIterationIdParameter = new ObjectParameter("ReleaseOrIterationId", typeof(int));
    
            return ExecuteFunction<Nullable<int>>("Release_GetParentReleaseId", releaseOrIterationIdParameter);
        }

        /// <summary>
        /// activeReleasesOnly is sent as a nullable bool, so null reaches the function as a
        /// database null, not as false.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.ProjectTaskProgressEntryView> Task_RetrieveGroupSummaryByProject(Nullable<int> projectGroupId, Nullable<bool> activeReleasesOnly)
        {
            ObjectParameter projectGroupIdParameter;
    
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            ObjectParameter activeReleasesOnlyParameter;
    
            if (activeReleasesOnly.HasValue)
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", activeReleasesOnly);
            else
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", typeof(bool));
    
            return ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectTaskProgressEntryView>("Task_RetrieveGroupSummaryByProject", projectGroupIdParameter, activeReleasesOnlyParameter);
        }

        /// <summary>
        /// This overload sends exactly the same two parameters as the virtual overload above and
        /// differs only in letting the caller pick the merge option. The overload above uses the
        /// context's default, AppendOnly. Any change to the parameters has to be made in both.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.ProjectTaskProgressEntryView> Task_RetrieveGroupSummaryByProject(Nullable<int> projectGroupId, Nullable<bool> activeReleasesOnly, MergeOption mergeOption)
        {
            ObjectParameter projectGroupIdParameter;
    
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            ObjectParameter activeReleasesOnlyParameter;
    
            if (activeReleasesOnly.HasValue)
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", activeReleasesOnly);
            else
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", typeof(bool));
    
            return ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectTaskProgressEntryView>("Task_RetrieveGroupSummaryByProject", mergeOption, projectGroupIdParameter, activeReleasesOnlyParameter);
        }

        /// <summary>
        /// Single project id. The result is the affected-row count, as with the other non-generic
        /// calls.
        /// </summary>
        public virtual int TestCase_RefreshFolderHierarchy(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("TestCase_RefreshFolderHierarchy", projectIdParameter);
        }

        /// <summary>
        /// Same shape as the test case folder refresh, with only the function name changed.
        /// </summary>
        public virtual int Attachment_RefreshFolderHierarchy(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("Attachment_RefreshFolderHierarchy", projectIdParameter);
        }

        /// <summary>
        /// Same shape as the test case folder refresh, with only the function name changed.
        /// </summary>
        public virtual int Task_RefreshFolderHierarchy(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("Task_RefreshFolderHierarchy", projectIdParameter);
        }

        /// <summary>
        /// Same shape as the test case folder refresh, with only the function name changed.
        /// </summary>
        public virtual int TestSet_RefreshFolderHierarchy(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("TestSet_RefreshFolderHierarchy", projectIdParameter);
        }

        /// <summary>
        /// This refresh covers a whole project. TestCase_RefreshParameterHierarchyForTestCase
        /// further down narrows the call to a single test case id.
        /// </summary>
        public virtual int TestCase_RefreshParameterHierarchy(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("TestCase_RefreshParameterHierarchy", projectIdParameter);
        }

        /// <summary>
        /// Both ids are ints with versionControlSystemId first, so a positional swap compiles. A
        /// null in either position reaches the function as a database null.
        /// </summary>
        public virtual int SourceCode_DeleteProjectCache(Nullable<int> versionControlSystemId, Nullable<int> projectId)
        {
            ObjectParameter versionControlSystemIdParameter;
    
            if (versionControlSystemId.HasValue)
                versionControlSystemIdParameter = new ObjectParameter("VersionControlSystemId", versionControlSystemId);
            else
                versionControlSystemIdParameter = new ObjectParameter("VersionControlSystemId", typeof(int));
    
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction("SourceCode_DeleteProjectCache", versionControlSystemIdParameter, projectIdParameter);
        }

        /// <summary>
        /// This is the only wrapper with no parameters, so no ObjectParameter is built and the
        /// function runs over whatever data it covers.
        /// </summary>
        public virtual int Migration_PopulateRequirementCompletion()
        {
            // base is used here and in Template_RetrieveByOwner, while the other wrappers call
            // ExecuteFunction unqualified. Both reach the same ObjectContext method unless a
            // derived class hides it.
            return base.ExecuteFunction("Migration_PopulateRequirementCompletion");
        }

        /// <summary>
        /// projectId comes before userId here, the reverse of the Reorder wrappers. The result may
        /// be empty, as with the release variant.
        /// </summary>
        public virtual ObjectResult<string> Requirement_GetNextAvailableIndentLevel(Nullable<int> projectId, Nullable<int> userId, Nullable<bool> ignoreLastInserted)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter userIdParameter;
    
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            ObjectParameter ignoreLastInsertedParameter;
    
            if (ignoreLastInserted.HasValue)
                ignoreLastInsertedParameter = new ObjectParameter("IgnoreLastInserted", ignoreLastInserted);
            else
                ignoreLastInsertedParameter = new ObjectParameter("IgnoreLastInserted", typeof(bool));
    
            return ExecuteFunction<string>("Requirement_GetNextAvailableIndentLevel", projectIdParameter, userIdParameter, ignoreLastInsertedParameter);
        }
    
        /// <summary>
        /// projectId and testCaseId are both ints and are sent in this order. Null handling follows
        /// the same pattern as every other id here.
        /// </summary>
        public virtual int TestCase_RefreshParameterHierarchyForTestCase(Nullable<int> projectId, Nullable<int> testCaseId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            ObjectParameter testCaseIdParameter;
    
            if (testCaseId.HasValue)
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            else
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
    
            return ExecuteFunction("TestCase_RefreshParameterHierarchyForTestCase", projectIdParameter, testCaseIdParameter);
        }

        /// <summary>
        /// positionOffset is passed through without any range check, so zero or negative offsets
        /// reach the function unchanged. The result is a sequence of nullable ints and may be
        /// empty.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> TestSet_MoveTestCasesDown(Nullable<int> existingTestSetTestCaseId, Nullable<int> positionOffset)
        {
            ObjectParameter existingTestSetTestCaseIdParameter;
    
            if (existingTestSetTestCaseId.HasValue)
                existingTestSetTestCaseIdParameter = new ObjectParameter("ExistingTestSetTestCaseId", existingTestSetTestCaseId);
            else
                existingTestSetTestCaseIdParameter = new ObjectParameter("ExistingTestSetTestCaseId", typeof(int));
    
            ObjectParameter positionOffsetParameter;
    
            if (positionOffset.HasValue)
                positionOffsetParameter = new ObjectParameter("PositionOffset", positionOffset);
            else
                positionOffsetParameter = new ObjectParameter("PositionOffset", typeof(int));
    
            return ExecuteFunction<Nullable<int>>("TestSet_MoveTestCasesDown", existingTestSetTestCaseIdParameter, positionOffsetParameter);
        }

        /// <summary>
        /// The result holds nullable ints and may be empty. Callers should not assume a single
        /// non-null value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Incident_RetrieveMinRank(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction<Nullable<int>>("Incident_RetrieveMinRank", projectIdParameter);
        }
    
        /// <summary>
        /// Same shape as Incident_RetrieveMinRank: a single project id in, and nullable ints out
        /// that may be empty.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Requirement_RetrieveMinRank(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
    
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            return ExecuteFunction<Nullable<int>>("Requirement_RetrieveMinRank", projectIdParameter);
        }
    }

    #endregion
}


#pragma warning restore 1591
