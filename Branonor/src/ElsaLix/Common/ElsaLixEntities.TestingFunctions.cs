namespace Branonor.ElsaLix.Common {
    using System;
    using System.Data.Entity.Core.Objects;
    
    
    /// <summary>
    /// There are no comments for ElsaLixEntities in the schema.
    /// </summary>
    public partial class ElsaLixEntities : global::System.Data.Entity.Core.Objects.ObjectContext
    {
        #region Function Imports

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Release_SaveTestCoverageInsert(Nullable<int> releaseId, Nullable<int> testCaseId)
        {
            // Every method here uses the same pattern. A nullable argument with a value becomes a
            // valued ObjectParameter. A null argument becomes a parameter that carries only its
            // CLR type, so the store gets a typed NULL. The two branches cannot be merged, because
            // the value constructor of ObjectParameter rejects a null value.
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                // The string must match the parameter name this function import declares in the
                // model. A mismatch compiles cleanly and only fails when the call runs.
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                // typeof(int) must stay in step with the model's parameter type. Passing another
                // type here changes the type the provider binds the NULL as.
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            ObjectParameter testCaseIdParameter;
            if (testCaseId.HasValue)
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            }
            else
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
            }
            // The non-generic ExecuteFunction returns the affected-row count the store reports,
            // not rows. The unqualified function name resolves against the context's default
            // container.
            return base.ExecuteFunction("Release_SaveTestCoverageInsert", releaseIdParameter, testCaseIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Release_InsertFiller(Nullable<int> projectId, string name, string indentLevel, string versionNumber)
        {
            // Strings are tested against null, not HasValue. An empty string is sent as a value
            // and is never turned into NULL.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter nameParameter;
            // Only null selects the typed-NULL branch. Whitespace or empty names reach the
            // procedure unchanged.
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }
    
            ObjectParameter indentLevelParameter;
            if (indentLevel != null)
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            }
            else
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
            }
    
            ObjectParameter versionNumberParameter;
            if (versionNumber != null)
            {
                versionNumberParameter = new ObjectParameter("VersionNumber", versionNumber);
            }
            else
            {
                versionNumberParameter = new ObjectParameter("VersionNumber", typeof(string));
            }
            // All four parameters are always sent, including those that ended up NULL.
            return base.ExecuteFunction("Release_InsertFiller", projectIdParameter, nameParameter, indentLevelParameter, versionNumberParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestCase_Delete(Nullable<int> testCaseId)
        {
            // A null testCaseId still runs the procedure with a NULL argument. Nothing on this
            // side stops the call, so the procedure alone decides what a NULL id means.
            ObjectParameter testCaseIdParameter;
            if (testCaseId.HasValue)
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            }
            else
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
            }
            return base.ExecuteFunction("TestCase_Delete", testCaseIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestCase_DeleteParameter(Nullable<int> testCaseParameterId)
        {
            // The id is a test case parameter id, not a test case id. Passing one for the other
            // type-checks, since both are int?.
            ObjectParameter testCaseParameterIdParameter;
            if (testCaseParameterId.HasValue)
            {
                testCaseParameterIdParameter = new ObjectParameter("TestCaseParameterId", testCaseParameterId);
            }
            else
            {
                testCaseParameterIdParameter = new ObjectParameter("TestCaseParameterId", typeof(int));
            }
            return base.ExecuteFunction("TestCase_DeleteParameter", testCaseParameterIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestCase_DeleteParameterByTest(Nullable<int> testCaseId)
        {
            // This takes a test case id, unlike the method above, so it acts on whatever the
            // procedure ties to that test case rather than on a single parameter row.
            ObjectParameter testCaseIdParameter;
            if (testCaseId.HasValue)
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            }
            else
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
            }
            return base.ExecuteFunction("TestCase_DeleteParameterByTest", testCaseIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestCase_DeleteStep(Nullable<int> testStepId)
        {
            // A null testStepId is sent as NULL, as with the other deletes.
            ObjectParameter testStepIdParameter;
            if (testStepId.HasValue)
            {
                testStepIdParameter = new ObjectParameter("TestStepId", testStepId);
            }
            else
            {
                testStepIdParameter = new ObjectParameter("TestStepId", typeof(int));
            }
            return base.ExecuteFunction("TestCase_DeleteStep", testStepIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.RequirementTestCase> Requirement_RetrieveTestCasesByRelease(Nullable<int> projectId, Nullable<int> releaseId)
        {
            // The two ids are independent. Either may be NULL without the other being NULL.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
            // Results are read as RequirementTestCase objects. An ObjectResult can be enumerated
            // only once, so materialise it first, for example with ToList, if the rows are needed
            // twice. This overload merges with AppendOnly, the ExecuteFunction default.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.RequirementTestCase>("Requirement_RetrieveTestCasesByRelease", projectIdParameter, releaseIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView> TestCase_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf)
        {
            // IsIncludeSelf null is sent as a bool-typed NULL, which the procedure sees as
            // distinct from false.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The merge option is AppendOnly here. The overload below lets the caller choose, for
            // example NoTracking for lists that are only read.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView>("TestCase_RetrieveParentFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<global::Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView> TestCase_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption)
        {
            // This overload is not virtual, unlike the three-argument one. Overriding or mocking
            // that one leaves this path unchanged, so any change to parameter handling must be
            // made in both.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // mergeOption is a separate argument placed ahead of the params array. It decides how
            // returned entities combine with ones the context already tracks.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView>("TestCase_RetrieveParentFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int System_RefreshIndexes()
        {
            // The procedure takes no arguments, so no call through this method can limit it to a
            // project or release.
            return base.ExecuteFunction("System_RefreshIndexes");
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestRun_Delete(Nullable<int> testRunId)
        {
            // A null testRunId is passed on as NULL. The return value is the store's row count,
            // not a success flag.
            ObjectParameter testRunIdParameter;
            if (testRunId.HasValue)
            {
                testRunIdParameter = new ObjectParameter("TestRunId", testRunId);
            }
            else
            {
                testRunIdParameter = new ObjectParameter("TestRunId", typeof(int));
            }
            return base.ExecuteFunction("TestRun_Delete", testRunIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestRun_DeleteByTestCase(Nullable<int> testCaseId, Nullable<int> artifactTypeId)
        {
            // TestCaseId and ArtifactTypeId may each be NULL independently. Callers must pass both
            // to get the filter they expect.
            ObjectParameter testCaseIdParameter;
            if (testCaseId.HasValue)
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            }
            else
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
            }
    
            // ArtifactTypeId is typed int even when null, matching the model parameter.
            ObjectParameter artifactTypeIdParameter;
            if (artifactTypeId.HasValue)
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", artifactTypeId);
            }
            else
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", typeof(int));
            }
            // Returns the affected-row count as reported for this command.
            return base.ExecuteFunction("TestRun_DeleteByTestCase", testCaseIdParameter, artifactTypeIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView> TestSet_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf)
        {
            // Same parent-folder lookup pattern as for test cases, but it reads
            // TestSetFolderHierarchyView rows from a different procedure.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // AppendOnly merging. The single-use rule for ObjectResult applies here too.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView>("TestSet_RetrieveParentFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<global::Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView> TestSet_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption)
        {
            // Not virtual. Keep it identical to the three-argument overload apart from the merge
            // option.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // mergeOption precedes the parameters, as ExecuteFunction requires.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView>("TestSet_RetrieveParentFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestSet_RefreshExecutionData(Nullable<int> projectId, Nullable<int> testSetId)
        {
            // Both ids may be NULL independently. A null testSetId still runs the refresh with a
            // NULL argument.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter testSetIdParameter;
            if (testSetId.HasValue)
            {
                testSetIdParameter = new ObjectParameter("TestSetId", testSetId);
            }
            else
            {
                testSetIdParameter = new ObjectParameter("TestSetId", typeof(int));
            }
            return base.ExecuteFunction("TestSet_RefreshExecutionData", projectIdParameter, testSetIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.DataSyncArtifactMapping> DataSync_RetrieveArtifactMappings(Nullable<int> projectId, Nullable<int> artifactTypeId, Nullable<int> artifactId)
        {
            // The three ids narrow the mapping lookup. Any of them may be sent as NULL.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter artifactTypeIdParameter;
            if (artifactTypeId.HasValue)
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", artifactTypeId);
            }
            else
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", typeof(int));
            }
    
            ObjectParameter artifactIdParameter;
            if (artifactId.HasValue)
            {
                artifactIdParameter = new ObjectParameter("ArtifactId", artifactId);
            }
            else
            {
                artifactIdParameter = new ObjectParameter("ArtifactId", typeof(int));
            }
            // Returns DataSyncArtifactMapping rows with AppendOnly merging. The result can be
            // enumerated only once.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.DataSyncArtifactMapping>("DataSync_RetrieveArtifactMappings", projectIdParameter, artifactTypeIdParameter, artifactIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<global::Branonor.ElsaLix.DataModel.DataSyncArtifactMapping> DataSync_RetrieveArtifactMappings(Nullable<int> projectId, Nullable<int> artifactTypeId, Nullable<int> artifactId, MergeOption mergeOption)
        {
            // Not virtual, unlike the overload above. Changes to one must be mirrored in the
            // other.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter artifactTypeIdParameter;
            if (artifactTypeId.HasValue)
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", artifactTypeId);
            }
            else
            {
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", typeof(int));
            }
    
            ObjectParameter artifactIdParameter;
            if (artifactId.HasValue)
            {
                artifactIdParameter = new ObjectParameter("ArtifactId", artifactId);
            }
            else
            {
                artifactIdParameter = new ObjectParameter("ArtifactId", typeof(int));
            }
            // The caller's merge option controls tracking of the returned mappings.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.DataSyncArtifactMapping>("DataSync_RetrieveArtifactMappings", mergeOption, projectIdParameter, artifactTypeIdParameter, artifactIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Automation_DeleteEngine(Nullable<int> automationEngineId)
        {
            // A null automationEngineId is sent as NULL. The int return is the reported row count.
            ObjectParameter automationEngineIdParameter;
            if (automationEngineId.HasValue)
            {
                automationEngineIdParameter = new ObjectParameter("AutomationEngineId", automationEngineId);
            }
            else
            {
                automationEngineIdParameter = new ObjectParameter("AutomationEngineId", typeof(int));
            }
            return base.ExecuteFunction("Automation_DeleteEngine", automationEngineIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Automation_DeleteHost(Nullable<int> automationHostId)
        {
            // The id is a host id. It shares int? with the engine id above, so a mix-up
            // type-checks.
            ObjectParameter automationHostIdParameter;
            if (automationHostId.HasValue)
            {
                automationHostIdParameter = new ObjectParameter("AutomationHostId", automationHostId);
            }
            else
            {
                automationHostIdParameter = new ObjectParameter("AutomationHostId", typeof(int));
            }
            return base.ExecuteFunction("Automation_DeleteHost", automationHostIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestCase_ExecutionStatusSummary> TestCase_RetrieveExecutionStatusSummary_Group(Nullable<int> projectGroupId, Nullable<bool> activeReleasesOnly)
        {
            // This variant is scoped by ProjectGroupId, not ProjectId. Its rows have the same
            // TestCase_ExecutionStatusSummary shape as the project variant below.
            ObjectParameter projectGroupIdParameter;
            if (projectGroupId.HasValue)
            {
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            }
            else
            {
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
            }
    
            // A null activeReleasesOnly is sent as a bool-typed NULL, not as false.
            ObjectParameter activeReleasesOnlyParameter;
            if (activeReleasesOnly.HasValue)
            {
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", activeReleasesOnly);
            }
            else
            {
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", typeof(bool));
            }
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestCase_ExecutionStatusSummary>("TestCase_RetrieveExecutionStatusSummary_Group", projectGroupIdParameter, activeReleasesOnlyParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestCase_ExecutionStatusSummary> TestCase_RetrieveExecutionStatusSummary_Project(Nullable<int> projectId, Nullable<int> releaseId)
        {
            // The project variant takes a ReleaseId instead of an active-releases flag. A null
            // releaseId is sent as NULL.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
            // No MergeOption overload exists for this summary, so it always uses the
            // ExecuteFunction default.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestCase_ExecutionStatusSummary>("TestCase_RetrieveExecutionStatusSummary_Project", projectIdParameter, releaseIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestRun_DailyCount> TestRun_RetrieveDailyCount(Nullable<int> projectId, Nullable<int> releaseId, Nullable<int> utcOffsetHours, Nullable<int> utcOffsetMinutes)
        {
            // ProjectId and ReleaseId follow the usual pattern. The time offset is sent as two
            // separate integers.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            // The offset is split into whole hours and minutes. For example, UTC+05:30 is sent as
            // 5 and 30. A null part is sent as NULL, not zero.
            ObjectParameter utcOffsetHoursParameter;
            if (utcOffsetHours.HasValue)
            {
                utcOffsetHoursParameter = new ObjectParameter("UtcOffsetHours", utcOffsetHours);
            }
            else
            {
                utcOffsetHoursParameter = new ObjectParameter("UtcOffsetHours", typeof(int));
            }
    
            // Minutes travel on their own, so a caller passing only the hours part leaves minutes
            // NULL.
            ObjectParameter utcOffsetMinutesParameter;
            if (utcOffsetMinutes.HasValue)
            {
                utcOffsetMinutesParameter = new ObjectParameter("UtcOffsetMinutes", utcOffsetMinutes);
            }
            else
            {
                utcOffsetMinutesParameter = new ObjectParameter("UtcOffsetMinutes", typeof(int));
            }
            // Returns TestRun_DailyCount rows. The result can be enumerated only once.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestRun_DailyCount>("TestRun_RetrieveDailyCount", projectIdParameter, releaseIdParameter, utcOffsetHoursParameter, utcOffsetMinutesParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestSet_ExecutionStatusSummary> TestSet_RetrieveSummaryData(Nullable<int> projectId, Nullable<int> releaseId, Nullable<bool> includeDeleted)
        {
            // A null includeDeleted is sent as a bool-typed NULL, distinct from false.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            ObjectParameter includeDeletedParameter;
            if (includeDeleted.HasValue)
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", includeDeleted);
            }
            else
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", typeof(bool));
            }
            // No MergeOption overload exists here. Rows are read with the ExecuteFunction default.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestSet_ExecutionStatusSummary>("TestSet_RetrieveSummaryData", projectIdParameter, releaseIdParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TestSetTestCaseView> TestSet_RetrieveTestCases(Nullable<int> projectId, Nullable<int> testSetId, Nullable<int> releaseId, Nullable<bool> includeDeleted)
        {
            // Four filters, each of which may be NULL independently of the others.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter testSetIdParameter;
            if (testSetId.HasValue)
            {
                testSetIdParameter = new ObjectParameter("TestSetId", testSetId);
            }
            else
            {
                testSetIdParameter = new ObjectParameter("TestSetId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            // A null includeDeleted is sent as typed NULL rather than false, as in the summary
            // method.
            ObjectParameter includeDeletedParameter;
            if (includeDeleted.HasValue)
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", includeDeleted);
            }
            else
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", typeof(bool));
            }
            // AppendOnly merging. Materialise the result before enumerating it more than once.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestSetTestCaseView>("TestSet_RetrieveTestCases", projectIdParameter, testSetIdParameter, releaseIdParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<global::Branonor.ElsaLix.DataModel.TestSetTestCaseView> TestSet_RetrieveTestCases(Nullable<int> projectId, Nullable<int> testSetId, Nullable<int> releaseId, Nullable<bool> includeDeleted, MergeOption mergeOption)
        {
            // Not virtual. Keep parameter handling the same as the four-argument overload.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter testSetIdParameter;
            if (testSetId.HasValue)
            {
                testSetIdParameter = new ObjectParameter("TestSetId", testSetId);
            }
            else
            {
                testSetIdParameter = new ObjectParameter("TestSetId", typeof(int));
            }
    
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            ObjectParameter includeDeletedParameter;
            if (includeDeleted.HasValue)
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", includeDeleted);
            }
            else
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", typeof(bool));
            }
            // mergeOption precedes the four parameters.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TestSetTestCaseView>("TestSet_RetrieveTestCases", mergeOption, projectIdParameter, testSetIdParameter, releaseIdParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestSet_Delete(Nullable<int> testSetId)
        {
            // A null testSetId is sent as NULL. The procedure alone decides what that does.
            ObjectParameter testSetIdParameter;
            if (testSetId.HasValue)
            {
                testSetIdParameter = new ObjectParameter("TestSetId", testSetId);
            }
            else
            {
                testSetIdParameter = new ObjectParameter("TestSetId", typeof(int));
            }
            return base.ExecuteFunction("TestSet_Delete", testSetIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestSet_DeleteTestCase(Nullable<int> testSetTestCaseId)
        {
            // The id names a TestSetTestCaseId, a separate parameter from TestCaseId. Both are
            // int?, so passing the wrong one type-checks.
            ObjectParameter testSetTestCaseIdParameter;
            if (testSetTestCaseId.HasValue)
            {
                testSetTestCaseIdParameter = new ObjectParameter("TestSetTestCaseId", testSetTestCaseId);
            }
            else
            {
                testSetTestCaseIdParameter = new ObjectParameter("TestSetTestCaseId", typeof(int));
            }
            return base.ExecuteFunction("TestSet_DeleteTestCase", testSetTestCaseIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestRun_RefreshTestCaseExecutionStatus(Nullable<int> projectId, Nullable<int> testRunsPendingId)
        {
            // ProjectId and TestRunsPendingId may each be NULL independently.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter testRunsPendingIdParameter;
            if (testRunsPendingId.HasValue)
            {
                testRunsPendingIdParameter = new ObjectParameter("TestRunsPendingId", testRunsPendingId);
            }
            else
            {
                testRunsPendingIdParameter = new ObjectParameter("TestRunsPendingId", typeof(int));
            }
            // Returns the row count reported for the refresh.
            return base.ExecuteFunction("TestRun_RefreshTestCaseExecutionStatus", projectIdParameter, testRunsPendingIdParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<global::Branonor.ElsaLix.DataModel.TaskFolderHierarchyView> Task_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf)
        {
            // Same parent-folder pattern, reading TaskFolderHierarchyView rows.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // AppendOnly merging. The single-use rule for ObjectResult applies.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TaskFolderHierarchyView>("Task_RetrieveParentFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<global::Branonor.ElsaLix.DataModel.TaskFolderHierarchyView> Task_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption)
        {
            // Not virtual. Mirror any change in the three-argument overload.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter folderIdParameter;
            if (folderId.HasValue)
            {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else
            {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
    
            ObjectParameter isIncludeSelfParameter;
            if (isIncludeSelf.HasValue)
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else
            {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The caller's merge option controls tracking of the returned folder rows.
            return base.ExecuteFunction<global::Branonor.ElsaLix.DataModel.TaskFolderHierarchyView>("Task_RetrieveParentFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int TestCase_UpdateParentTestStepsFlag(Nullable<int> projectId, Nullable<int> linkedTestCaseId, Nullable<bool> linkedTestCaseDeleted)
        {
            // Three arguments, each sent as NULL when absent.
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter linkedTestCaseIdParameter;
            if (linkedTestCaseId.HasValue)
            {
                linkedTestCaseIdParameter = new ObjectParameter("LinkedTestCaseId", linkedTestCaseId);
            }
            else
            {
                linkedTestCaseIdParameter = new ObjectParameter("LinkedTestCaseId", typeof(int));
            }
    
            // A null linkedTestCaseDeleted is sent as a bool-typed NULL, which the procedure sees
            // as distinct from false.
            ObjectParameter linkedTestCaseDeletedParameter;
            if (linkedTestCaseDeleted.HasValue)
            {
                linkedTestCaseDeletedParameter = new ObjectParameter("LinkedTestCaseDeleted", linkedTestCaseDeleted);
            }
            else
            {
                linkedTestCaseDeletedParameter = new ObjectParameter("LinkedTestCaseDeleted", typeof(bool));
            }
            // Returns the row count the store reports for the update.
            return base.ExecuteFunction("TestCase_UpdateParentTestStepsFlag", projectIdParameter, linkedTestCaseIdParameter, linkedTestCaseDeletedParameter);
        }

        #endregion
    }
}
