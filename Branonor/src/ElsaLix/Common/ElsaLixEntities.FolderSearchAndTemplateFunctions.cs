/*
 * Exposes a set of database function imports on the ElsaLix object context, one wrapper method
 * each, all routed through ObjectContext.ExecuteFunction. Each wrapper turns its nullable or
 * string arguments into named ObjectParameter objects: a value-bearing parameter when an argument
 * is present, otherwise a typed parameter with no value, so the database receives null. Wrappers
 * that return int use the non-generic ExecuteFunction and report an affected-row count; the others
 * return an ObjectResult of mapped rows or scalars. The wrappers share no state of their own
 * beyond the context's connection and change tracker, and require no particular call order.
 */
namespace Branonor.ElsaLix.Common {
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;

    
    public partial class ElsaLixEntities : ObjectContext {
        /// <summary>
        /// Runs the TestCase_RefreshFolderExecutionStatus import with a project id and a test case
        /// folder id; it reads no result set and returns the int that the non-generic
        /// ExecuteFunction yields for the command.
        /// </summary>
        public virtual int TestCase_RefreshFolderExecutionStatus(Nullable<int> projectId, Nullable<int> testCaseFolderId) {
            ObjectParameter projectIdParameter;
            // A present value is wrapped as is, so projectId = 5 becomes ProjectId = 5; a null
            // projectId falls to the else branch and reaches the database as a null parameter.
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                // The type overload is used because there is no value to infer a type from; the
                // parameter keeps the int type and carries no value.
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter testCaseFolderIdParameter;
            if ((testCaseFolderId.HasValue == true)) {
                testCaseFolderIdParameter = new ObjectParameter("TestCaseFolderId", testCaseFolderId);
            }
            else {
                testCaseFolderIdParameter = new ObjectParameter("TestCaseFolderId", typeof(int));
            }
            // The parameter name strings must match the parameter names declared on the function
            // import in the model, otherwise execution fails; the function name must also match
            // the import exactly.
            return base.ExecuteFunction("TestCase_RefreshFolderExecutionStatus", projectIdParameter, testCaseFolderIdParameter);
        }
        
        /// <summary>
        /// Same two-parameter shape as the folder refresh above, but the second key is a test run
        /// id and the import name ends in 2; returns the command's int result.
        /// </summary>
        public virtual int TestRun_RefreshTestCaseExecutionStatus2(Nullable<int> projectId, Nullable<int> testRunId) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter testRunIdParameter;
            if ((testRunId.HasValue == true)) {
                testRunIdParameter = new ObjectParameter("TestRunId", testRunId);
            }
            else {
                testRunIdParameter = new ObjectParameter("TestRunId", typeof(int));
            }
            // Nothing is materialized here; only the int result from the non-generic
            // ExecuteFunction is returned.
            return base.ExecuteFunction("TestRun_RefreshTestCaseExecutionStatus2", projectIdParameter, testRunIdParameter);
        }

        /// <summary>
        /// Keyed by a test case id under the parameter name TestCaseId, even though the import name
        /// begins with TestRun; the name strings, not the method name, decide binding.
        /// </summary>
        public virtual int TestRun_RefreshTestCaseExecutionStatus3(Nullable<int> projectId, Nullable<int> testCaseId)
        {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true))
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter testCaseIdParameter;
            if ((testCaseId.HasValue == true))
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", testCaseId);
            }
            else
            {
                testCaseIdParameter = new ObjectParameter("TestCaseId", typeof(int));
            }
            // Returns the int from the non-generic ExecuteFunction; the import name differs from
            // the one above only by its trailing 3.
            return base.ExecuteFunction("TestRun_RefreshTestCaseExecutionStatus3", projectIdParameter, testCaseIdParameter);
        }

        /// <summary>
        /// Test set counterpart of the test case folder refresh: same null handling, with
        /// TestSetFolderId as the second parameter.
        /// </summary>
        public virtual int TestSet_RefreshFolderExecutionStatus(Nullable<int> projectId, Nullable<int> testSetFolderId) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter testSetFolderIdParameter;
            if ((testSetFolderId.HasValue == true)) {
                testSetFolderIdParameter = new ObjectParameter("TestSetFolderId", testSetFolderId);
            }
            else {
                testSetFolderIdParameter = new ObjectParameter("TestSetFolderId", typeof(int));
            }
            // Returns the int from the non-generic ExecuteFunction; no rows are read back.
            return base.ExecuteFunction("TestSet_RefreshFolderExecutionStatus", projectIdParameter, testSetFolderIdParameter);
        }
        
        /// <summary>
        /// Reads folder hierarchy rows as TestCaseFolderHierarchyView objects using the default
        /// merge option; the MergeOption overload below builds identical parameters.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView> TestCase_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                // A null isIncludeSelf is sent as a null bool, not as false; what null means is
                // left to the database function.
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The returned ObjectResult wraps an open reader and can be enumerated only once, so a
            // caller that needs the rows twice must copy them, for example with ToList, and should
            // dispose it when done.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView>("TestCase_RetrieveChildFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Not virtual, so overriding the three-argument version does not change this one. The
        /// merge option decides how returned rows meet instances already tracked by the context,
        /// for example NoTracking returns detached objects while OverwriteChanges refreshes tracked
        /// ones with database values.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView> TestCase_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The merge option goes before the parameters because ExecuteFunction takes the
            // function name, then the merge option, then the parameter array.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TestCaseFolderHierarchyView>("TestCase_RetrieveChildFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Test set counterpart of TestCase_RetrieveChildFolders, returning
        /// TestSetFolderHierarchyView rows under the default merge option; parameter names and null
        /// handling are the same.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView> TestSet_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView>("TestSet_RetrieveChildFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Same parameters as the overload above, plus an explicit merge option; not virtual.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView> TestSet_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // Passes mergeOption through so the caller controls tracking of the returned rows; the
            // ObjectResult is still enumerable only once.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TestSetFolderHierarchyView>("TestSet_RetrieveChildFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Reads DataSyncCustomPropertyValueMappingView rows for a data sync system, project and
        /// custom list, with a flag that is passed straight to the database; each of the four
        /// arguments may be null independently.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.DataSyncCustomPropertyValueMappingView> DataSync_RetrieveCustomPropertyValueMappings(Nullable<int> dataSyncSystemId, Nullable<int> projectId, Nullable<int> customListId, Nullable<bool> includeUnmapped) {
            ObjectParameter dataSyncSystemIdParameter;
            if ((dataSyncSystemId.HasValue == true)) {
                dataSyncSystemIdParameter = new ObjectParameter("DataSyncSystemId", dataSyncSystemId);
            }
            else {
                dataSyncSystemIdParameter = new ObjectParameter("DataSyncSystemId", typeof(int));
            }
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter customListIdParameter;
            if ((customListId.HasValue == true)) {
                customListIdParameter = new ObjectParameter("CustomListId", customListId);
            }
            else {
                customListIdParameter = new ObjectParameter("CustomListId", typeof(int));
            }
            ObjectParameter includeUnmappedParameter;
            if ((includeUnmapped.HasValue == true)) {
                includeUnmappedParameter = new ObjectParameter("IncludeUnmapped", includeUnmapped);
            }
            else {
                // A null includeUnmapped reaches the database as a null bool rather than false.
                includeUnmappedParameter = new ObjectParameter("IncludeUnmapped", typeof(bool));
            }
            // Parameters are passed in the same order as they are built; binding is by name, so
            // the names must stay in step with the import.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.DataSyncCustomPropertyValueMappingView>("DataSync_RetrieveCustomPropertyValueMappings", dataSyncSystemIdParameter, projectIdParameter, customListIdParameter, includeUnmappedParameter);
        }
        
        /// <summary>
        /// Same shape as the custom property mapping call, but the third key is an artifact field
        /// id and rows come back as DataSyncFieldValueMappingView.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.DataSyncFieldValueMappingView> DataSync_RetrieveFieldValueMappings(Nullable<int> dataSyncSystemId, Nullable<int> projectId, Nullable<int> artifactFieldId, Nullable<bool> includeUnmapped) {
            ObjectParameter dataSyncSystemIdParameter;
            if ((dataSyncSystemId.HasValue == true)) {
                dataSyncSystemIdParameter = new ObjectParameter("DataSyncSystemId", dataSyncSystemId);
            }
            else {
                dataSyncSystemIdParameter = new ObjectParameter("DataSyncSystemId", typeof(int));
            }
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter artifactFieldIdParameter;
            if ((artifactFieldId.HasValue == true)) {
                artifactFieldIdParameter = new ObjectParameter("ArtifactFieldId", artifactFieldId);
            }
            else {
                artifactFieldIdParameter = new ObjectParameter("ArtifactFieldId", typeof(int));
            }
            ObjectParameter includeUnmappedParameter;
            if ((includeUnmapped.HasValue == true)) {
                includeUnmappedParameter = new ObjectParameter("IncludeUnmapped", includeUnmapped);
            }
            else {
                includeUnmappedParameter = new ObjectParameter("IncludeUnmapped", typeof(bool));
            }
            // Uses the default merge option; no overload taking a MergeOption exists for this
            // import.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.DataSyncFieldValueMappingView>("DataSync_RetrieveFieldValueMappings", dataSyncSystemIdParameter, projectIdParameter, artifactFieldIdParameter, includeUnmappedParameter);
        }
        
        /// <summary>
        /// Single-parameter lookup of DataSyncUserMappingView rows by user id; a null user id is
        /// sent as a null int.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.DataSyncUserMappingView> DataSync_RetrieveUserMappings(Nullable<int> userId) {
            ObjectParameter userIdParameter;
            if ((userId.HasValue == true)) {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
            // Returns a one-pass ObjectResult under the default merge option.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.DataSyncUserMappingView>("DataSync_RetrieveUserMappings", userIdParameter);
        }
        
        /// <summary>
        /// String arguments are tested with != null rather than HasValue because they are reference
        /// types; an empty string is not null, so it is sent as an empty value, not as null.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.ArtifactView> Artifact_RetrieveByKeywordFreetext(string searchString, string projectArtifactList, Nullable<int> startRow, Nullable<int> numRows) {
            ObjectParameter searchStringParameter;
            if ((searchString != null)) {
                searchStringParameter = new ObjectParameter("SearchString", searchString);
            }
            else {
                // The string type overload keeps the parameter typed when searchString is null, so
                // the database receives a null string.
                searchStringParameter = new ObjectParameter("SearchString", typeof(string));
            }
            ObjectParameter projectArtifactListParameter;
            if ((projectArtifactList != null)) {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", projectArtifactList);
            }
            else {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", typeof(string));
            }
            // Row paging values are passed through unchanged; their base and bounds are decided by
            // the database function, not checked here.
            ObjectParameter startRowParameter;
            if ((startRow.HasValue == true)) {
                startRowParameter = new ObjectParameter("StartRow", startRow);
            }
            else {
                startRowParameter = new ObjectParameter("StartRow", typeof(int));
            }
            ObjectParameter numRowsParameter;
            if ((numRows.HasValue == true)) {
                numRowsParameter = new ObjectParameter("NumRows", numRows);
            }
            else {
                numRowsParameter = new ObjectParameter("NumRows", typeof(int));
            }
            // Materializes ArtifactView rows under the default merge option; the result can be
            // enumerated only once.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ArtifactView>("Artifact_RetrieveByKeywordFreetext", searchStringParameter, projectArtifactListParameter, startRowParameter, numRowsParameter);
        }
        
        /// <summary>
        /// MergeOption variant of the free-text retrieval: the four parameters are built exactly as
        /// in the virtual overload, then the merge option is applied to the returned ArtifactView
        /// rows.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.ArtifactView> Artifact_RetrieveByKeywordFreetext(string searchString, string projectArtifactList, Nullable<int> startRow, Nullable<int> numRows, MergeOption mergeOption) {
            ObjectParameter searchStringParameter;
            if ((searchString != null)) {
                searchStringParameter = new ObjectParameter("SearchString", searchString);
            }
            else {
                searchStringParameter = new ObjectParameter("SearchString", typeof(string));
            }
            ObjectParameter projectArtifactListParameter;
            if ((projectArtifactList != null)) {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", projectArtifactList);
            }
            else {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", typeof(string));
            }
            ObjectParameter startRowParameter;
            if ((startRow.HasValue == true)) {
                startRowParameter = new ObjectParameter("StartRow", startRow);
            }
            else {
                startRowParameter = new ObjectParameter("StartRow", typeof(int));
            }
            ObjectParameter numRowsParameter;
            if ((numRows.HasValue == true)) {
                numRowsParameter = new ObjectParameter("NumRows", numRows);
            }
            else {
                numRowsParameter = new ObjectParameter("NumRows", typeof(int));
            }
            // The merge option precedes the four parameters, matching the ExecuteFunction
            // signature.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ArtifactView>("Artifact_RetrieveByKeywordFreetext", mergeOption, searchStringParameter, projectArtifactListParameter, startRowParameter, numRowsParameter);
        }
        
        /// <summary>
        /// Takes the same search string and list as the retrieval above, without paging, and
        /// returns a sequence of nullable ints, so a caller wanting one number reads the first
        /// element and must handle null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Artifact_CountByKeywordFreetext(string searchString, string projectArtifactList) {
            ObjectParameter searchStringParameter;
            if ((searchString != null)) {
                searchStringParameter = new ObjectParameter("SearchString", searchString);
            }
            else {
                searchStringParameter = new ObjectParameter("SearchString", typeof(string));
            }
            ObjectParameter projectArtifactListParameter;
            if ((projectArtifactList != null)) {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", projectArtifactList);
            }
            else {
                projectArtifactListParameter = new ObjectParameter("ProjectArtifactList", typeof(string));
            }
            // Scalar results are not entities, so no change tracking applies to them.
            return base.ExecuteFunction<Nullable<int>>("Artifact_CountByKeywordFreetext", searchStringParameter, projectArtifactListParameter);
        }
        
        /// <summary>
        /// No parameters are built: the import is called by name alone and yields a sequence of
        /// nullable bools that the caller must read, including a possible null.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> System_CheckFullTextIndexing() {
            return base.ExecuteFunction<Nullable<bool>>("System_CheckFullTextIndexing");
        }
        
        /// <summary>
        /// Returns a sequence of nullable ints rather than entities; includeMajorBranches follows
        /// the same null-to-typed-null rule as the other flags.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Release_GetSelfAndChildren(Nullable<int> projectId, Nullable<int> releaseId, Nullable<bool> includeMajorBranches) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter releaseIdParameter;
            if ((releaseId.HasValue == true)) {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
            ObjectParameter includeMajorBranchesParameter;
            if ((includeMajorBranches.HasValue == true)) {
                includeMajorBranchesParameter = new ObjectParameter("IncludeMajorBranches", includeMajorBranches);
            }
            else {
                // A null flag is sent as a null bool, leaving its meaning to the database
                // function.
                includeMajorBranchesParameter = new ObjectParameter("IncludeMajorBranches", typeof(bool));
            }
            // Because the element type is a scalar, the merge option has nothing to track here.
            return base.ExecuteFunction<Nullable<int>>("Release_GetSelfAndChildren", projectIdParameter, releaseIdParameter, includeMajorBranchesParameter);
        }
        
        /// <summary>
        /// Reads IncidentOpenClosedCount rows for a project and release; useResolvedRelease is
        /// passed through as given, including null.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.IncidentOpenClosedCount> Incident_RetrieveOpenClosedCount(Nullable<int> projectId, Nullable<int> releaseId, Nullable<bool> useResolvedRelease) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter releaseIdParameter;
            if ((releaseId.HasValue == true)) {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
            ObjectParameter useResolvedReleaseParameter;
            if ((useResolvedRelease.HasValue == true)) {
                useResolvedReleaseParameter = new ObjectParameter("UseResolvedRelease", useResolvedRelease);
            }
            else {
                useResolvedReleaseParameter = new ObjectParameter("UseResolvedRelease", typeof(bool));
            }
            // Returns a one-pass ObjectResult under the default merge option.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.IncidentOpenClosedCount>("Incident_RetrieveOpenClosedCount", projectIdParameter, releaseIdParameter, useResolvedReleaseParameter);
        }

        /// <summary>
        /// Single-parameter retrieval of TestConfigurationEntry rows for one configuration set id;
        /// null is sent as a null int.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.TestConfigurationEntry> TestConfiguration_RetrieveConfigValues(Nullable<int> testConfigurationSetId)
        {
            ObjectParameter testConfigurationSetIdParameter;
            if ((testConfigurationSetId.HasValue == true))
            {
                testConfigurationSetIdParameter = new ObjectParameter("TestConfigurationSetId", testConfigurationSetId);
            }
            else
            {
                testConfigurationSetIdParameter = new ObjectParameter("TestConfigurationSetId", typeof(int));
            }

            // The result must be enumerated before it is disposed, and only once.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TestConfigurationEntry>("TestConfiguration_RetrieveConfigValues", testConfigurationSetIdParameter);
        }

        /// <summary>
        /// Runs TestConfiguration_DeleteConfigValues with the same configuration set id parameter
        /// as the retrieval above, and returns the int from the non-generic ExecuteFunction.
        /// </summary>
        public virtual int TestConfiguration_DeleteConfigValues(Nullable<int> testConfigurationSetId)
        {
            ObjectParameter testConfigurationSetIdParameter;
            if ((testConfigurationSetId.HasValue == true))
            {
                testConfigurationSetIdParameter = new ObjectParameter("TestConfigurationSetId", testConfigurationSetId);
            }
            else
            {
                testConfigurationSetIdParameter = new ObjectParameter("TestConfigurationSetId", typeof(int));
            }
            // No rows are read back; the return value is only the command's int result.
            return base.ExecuteFunction("TestConfiguration_DeleteConfigValues", testConfigurationSetIdParameter);
        }
        
        /// <summary>
        /// Unlike the child-folder retrievals, this import walks to parent folders, but it takes
        /// the same ProjectId, FolderId and IsIncludeSelf parameters and returns
        /// ProjectAttachmentFolderHierarchyView rows.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.ProjectAttachmentFolderHierarchyView> Attachment_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // Uses the default merge option; the overload below lets the caller choose another.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectAttachmentFolderHierarchyView>("Attachment_RetrieveParentFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// MergeOption variant with parameters built identically; not virtual.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.ProjectAttachmentFolderHierarchyView> Attachment_RetrieveParentFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The merge option is passed before the parameters and governs how returned rows meet
            // instances already tracked.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectAttachmentFolderHierarchyView>("Attachment_RetrieveParentFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Two-key refresh keyed by project and release; returns the int from the non-generic
        /// ExecuteFunction, with nulls sent as typed nulls.
        /// </summary>
        public virtual int Release_RefreshTestCaseCounts(Nullable<int> projectId, Nullable<int> releaseId) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter releaseIdParameter;
            if ((releaseId.HasValue == true)) {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
            // Nothing is materialized; only the command's int result is returned.
            return base.ExecuteFunction("Release_RefreshTestCaseCounts", projectIdParameter, releaseIdParameter);
        }
        
        /// <summary>
        /// Single-parameter refresh for one project; a null projectId still runs the import, with
        /// ProjectId sent as null.
        /// </summary>
        public virtual int Project_RefreshTestCache(Nullable<int> projectId) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            // Returns the int from the non-generic ExecuteFunction.
            return base.ExecuteFunction("Project_RefreshTestCache", projectIdParameter);
        }
        
        /// <summary>
        /// Task counterpart of the test case and test set child-folder calls, returning
        /// TaskFolderHierarchyView rows under the default merge option.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.TaskFolderHierarchyView> Task_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // One-pass result; copy it if it must be read more than once.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TaskFolderHierarchyView>("Task_RetrieveChildFolders", projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// MergeOption variant of the task child-folder call; parameters match the virtual
        /// overload.
        /// </summary>
        public ObjectResult<Branonor.ElsaLix.DataModel.TaskFolderHierarchyView> Task_RetrieveChildFolders(Nullable<int> projectId, Nullable<int> folderId, Nullable<bool> isIncludeSelf, MergeOption mergeOption) {
            ObjectParameter projectIdParameter;
            if ((projectId.HasValue == true)) {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
            ObjectParameter folderIdParameter;
            if ((folderId.HasValue == true)) {
                folderIdParameter = new ObjectParameter("FolderId", folderId);
            }
            else {
                folderIdParameter = new ObjectParameter("FolderId", typeof(int));
            }
            ObjectParameter isIncludeSelfParameter;
            if ((isIncludeSelf.HasValue == true)) {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", isIncludeSelf);
            }
            else {
                isIncludeSelfParameter = new ObjectParameter("IsIncludeSelf", typeof(bool));
            }
            // The merge option precedes the parameters, as ExecuteFunction requires.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.TaskFolderHierarchyView>("Task_RetrieveChildFolders", mergeOption, projectIdParameter, folderIdParameter, isIncludeSelfParameter);
        }
        
        /// <summary>
        /// Runs Template_DeleteCustomProperties for one project template id and returns the
        /// command's int result; a null id is still sent, as a null int.
        /// </summary>
        public virtual int Template_DeleteCustomProperties(Nullable<int> projectTemplateId) {
            ObjectParameter projectTemplateIdParameter;
            if ((projectTemplateId.HasValue == true)) {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", projectTemplateId);
            }
            else {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", typeof(int));
            }
            // Only the int result is returned; nothing is materialized.
            return base.ExecuteFunction("Template_DeleteCustomProperties", projectTemplateIdParameter);
        }
        
        /// <summary>
        /// Retrieves configuration information for the base system manager
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.SysInfoResult> ManagerBase_SysInfo() {
            // Called by name alone with no parameters; rows come back as SysInfoResult under the
            // default merge option.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.SysInfoResult>("ManagerBase_SysInfo");
        }
        
        /// <summary>
        /// Returns a sequence of nullable bools, so a caller must handle an empty sequence, a null
        /// element, and more than one row before treating the answer as a yes or no.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> Template_IsAuthorizedToEdit(Nullable<int> userId, Nullable<int> projectTemplateId) {
            ObjectParameter userIdParameter;
            if ((userId.HasValue == true)) {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
            ObjectParameter projectTemplateIdParameter;
            if ((projectTemplateId.HasValue == true)) {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", projectTemplateId);
            }
            else {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", typeof(int));
            }
            // Both parameters are always sent, null or not, so the import always receives UserId
            // and ProjectTemplateId.
            return base.ExecuteFunction<Nullable<bool>>("Template_IsAuthorizedToEdit", userIdParameter, projectTemplateIdParameter);
        }
        
        /// <summary>
        /// Same parameters and result shape as the edit check above, but runs the
        /// Template_IsAuthorizedToView import.
        /// </summary>
        public virtual ObjectResult<Nullable<bool>> Template_IsAuthorizedToView(Nullable<int> userId, Nullable<int> projectTemplateId) {
            ObjectParameter userIdParameter;
            if ((userId.HasValue == true)) {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
            ObjectParameter projectTemplateIdParameter;
            if ((projectTemplateId.HasValue == true)) {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", projectTemplateId);
            }
            else {
                projectTemplateIdParameter = new ObjectParameter("ProjectTemplateId", typeof(int));
            }
            // The caller interprets the returned nullable bools; nothing here reduces them to a
            // single answer.
            return base.ExecuteFunction<Nullable<bool>>("Template_IsAuthorizedToView", userIdParameter, projectTemplateIdParameter);
        }
        
        /// <summary>
        /// Retrieves ProjectTemplate rows for one user id under the default merge option; there is
        /// no MergeOption overload, so returned rows always go through the context's default
        /// append-only tracking.
        /// </summary>
        public virtual ObjectResult<Branonor.ElsaLix.DataModel.ProjectTemplate> Template_RetrieveByOwner(Nullable<int> userId) {
            ObjectParameter userIdParameter;
            if ((userId.HasValue == true)) {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
            // Rows whose keys are already tracked come back as the existing instances, without
            // database values overwriting them, under the default merge option.
            return base.ExecuteFunction<Branonor.ElsaLix.DataModel.ProjectTemplate>("Template_RetrieveByOwner", userIdParameter);
        }
    }
}
