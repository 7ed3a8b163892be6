/*
 * Gives this partial Entity Framework ObjectContext cached ObjectSet properties for a group of
 * entity and view types, and wraps named database functions as typed C# methods. Each set property
 * builds its ObjectSet on first read and keeps it in a backing field, so later reads on the same
 * context return that same instance. Each function wrapper turns its arguments into named
 * ObjectParameter objects and passes them to ExecuteFunction under the function's name. A missing
 * argument becomes a typed parameter with no value. Overloads that take a MergeOption pass it
 * through to ExecuteFunction; the others use ExecuteFunction's default merge behavior.
 */
namespace Branonor.ElsaLix.Common
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using Branonor.ElsaLix.DataModel;

    public partial class ElsaLixEntities : ObjectContext
    {
        /// <summary>
        /// The set is bound to this context instance. Queries over it, and objects added to it, go
        /// through this context's change tracking and its SaveChanges.
        /// </summary>
        public ObjectSet<Branonor.ElsaLix.DataModel.R_ArtifactTag> R_ArtifactTags
        {
            // The ?? reads the backing field and calls CreateObjectSet only when the field is
            // null, then stores the result. The assignment expression yields the new set, so the
            // first read returns it too. The string must name an entity set in the model's
            // container, or CreateObjectSet throws.
            get  { return _r_ArtifactTags  ?? (_r_ArtifactTags = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ArtifactTag>("R_ArtifactTags")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectTag> R_ProjectTags
        {
            // Same lazy pattern as R_ArtifactTags. The quoted string is what selects the entity
            // set, not the property name: renaming the property leaves the mapping alone, but
            // changing the string breaks it.
            get  { return _r_ProjectTags  ?? (_r_ProjectTags = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectTag>("R_ProjectTags")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.ProjectUserAdminView> ProjectUserAdminViews
        {
            // Although the type and set names end in View, it is read through the same cached
            // CreateObjectSet pattern as the table-named sets.
            get  { return _projectUserAdminViews  ?? (_projectUserAdminViews = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectUserAdminView>("ProjectUserAdminViews")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_BuildStatus> R_BuildStatuses
        {
            get  { return _r_BuildStatuses  ?? (_r_BuildStatuses = CreateObjectSet<Branonor.ElsaLix.DataModel.R_BuildStatus>("R_BuildStatuses")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_TestCasePriority> R_TestCasePriorities
        {
            get  { return _r_TestCasePriorities  ?? (_r_TestCasePriorities = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TestCasePriority>("R_TestCasePriorities")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_Requirement_Importance> R_Requirement_Importance
        {
            // Here the property name, the set name string and the entity type name are all
            // identical and singular, unlike the pluralized names of most other sets. Keep the
            // string exactly as written when editing.
            get  { return _r_Requirement_Importance  ?? (_r_Requirement_Importance = CreateObjectSet<Branonor.ElsaLix.DataModel.R_Requirement_Importance>("R_Requirement_Importance")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_MembershipUser> R_ProjectGroup_MembershipUsers
        {
            get  { return _r_ProjectGroup_MembershipUsers  ?? (_r_ProjectGroup_MembershipUsers = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_MembershipUser>("R_ProjectGroup_MembershipUsers")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_PendingTestRun> R_PendingTestRuns
        {
            get  { return _r_PendingTestRuns  ?? (_r_PendingTestRuns = CreateObjectSet<Branonor.ElsaLix.DataModel.R_PendingTestRun>("R_PendingTestRuns")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_ArtifactAssociationExtended> R_ArtifactAssociationExtended
        {
            // Like R_Requirement_Importance, the property and entity set name are not pluralized,
            // and the string must stay exactly as the model names the set.
            get  { return _r_ArtifactAssociationExtended  ?? (_r_ArtifactAssociationExtended = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ArtifactAssociationExtended>("R_ArtifactAssociationExtended")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_RequirementIncidentExtended> R_RequirementIncidentExtended
        {
            get  { return _r_RequirementIncidentExtended  ?? (_r_RequirementIncidentExtended = CreateObjectSet<Branonor.ElsaLix.DataModel.R_RequirementIncidentExtended>("R_RequirementIncidentExtended")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_TaskFolder> R_TaskFolders
        {
            get  { return _r_TaskFolders  ?? (_r_TaskFolders = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TaskFolder>("R_TaskFolders")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetEntry> R_TimesheetEntries
        {
            // One of four timesheet-related sets here. Each has its own backing field, so reading
            // one does not create the others.
            get  { return _r_TimesheetEntries  ?? (_r_TimesheetEntries = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetEntry>("R_TimesheetEntries")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetStatus> R_TimesheetStatuses
        {
            get  { return _r_TimesheetStatuses  ?? (_r_TimesheetStatuses = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetStatus>("R_TimesheetStatuses")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetWithEntry> R_TimesheetWithEntries
        {
            get  { return _r_TimesheetWithEntries  ?? (_r_TimesheetWithEntries = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TimesheetWithEntry>("R_TimesheetWithEntries")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.R_Timesheet> R_Timesheets
        {
            get  { return _r_Timesheets  ?? (_r_Timesheets = CreateObjectSet<Branonor.ElsaLix.DataModel.R_Timesheet>("R_Timesheets")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.PluginStorage> PluginStorages
        {
            // Created on demand like the others. Until this property is first read, the backing
            // field stays null.
            get  { return _pluginStorages  ?? (_pluginStorages = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginStorage>("PluginStorages")); }
        }

        public ObjectSet<Branonor.ElsaLix.DataModel.TimesheetSummaryView> TimesheetSummaryViews
        {
            get  { return _timesheetSummaryViews  ?? (_timesheetSummaryViews = CreateObjectSet<Branonor.ElsaLix.DataModel.TimesheetSummaryView>("TimesheetSummaryViews")); }
        }
    
        /// <summary>
        /// Runs the database function User_DeleteRelated with one integer parameter and returns the
        /// int that ExecuteFunction gives for a function with no mapped result type. Because the
        /// method is virtual, a subclass can override it.
        /// </summary>
        public virtual int User_DeleteRelated(Nullable<int> userId)
        {
            // With userId = 42 the parameter carries 42. With null it is built from typeof(int)
            // alone, so it has a type but no value, and the function receives a database null
            // rather than 0. The name UserId must match the function import's parameter name.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // The string picks the function import in the model's container. A misspelled name or
            // a parameter mismatch shows up as an exception at this call, not at compile time.
            return ExecuteFunction("User_DeleteRelated", userIdParameter);
        }
    
        /// <summary>
        /// Same shape as User_DeleteRelated, but with one DateTime parameter.
        /// </summary>
        public virtual int Logger_DeleteOld(Nullable<System.DateTime> lastDateToKeep)
        {
            // A null date becomes a typed DateTime parameter with no value, not DateTime.MinValue.
            // What the function does with that null is decided in the database.
            var lastDateToKeepParameter = lastDateToKeep.HasValue ?
                new ObjectParameter("LastDateToKeep", lastDateToKeep) :
                new ObjectParameter("LastDateToKeep", typeof(System.DateTime));
    
            return ExecuteFunction("Logger_DeleteOld", lastDateToKeepParameter);
        }
    
        /// <summary>
        /// Maps four arguments onto four named parameters and materializes the rows as
        /// ArtifactListFieldDisplay objects. An ObjectResult can be enumerated only once, so a
        /// caller that needs the rows twice should copy them first, for example with ToList().
        /// </summary>
        public virtual ObjectResult<ArtifactListFieldDisplay> Artifact_RetrieveListFields(Nullable<int> projectId, Nullable<int> userId, Nullable<int> artifactTypeId, string custumPropPrefix)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new ObjectParameter("ArtifactTypeId", typeof(int));
    
            // Strings are tested with != null instead of HasValue. An empty string is passed as is
            // and does not become a null parameter.
            var custumPropPrefixParameter = custumPropPrefix != null ?
                new ObjectParameter("CustumPropPrefix", custumPropPrefix) :
                new ObjectParameter("CustumPropPrefix", typeof(string));
    
            // This function has no MergeOption overload, so the returned objects always get
            // ExecuteFunction's default merge behavior.
            return ExecuteFunction<ArtifactListFieldDisplay>("Artifact_RetrieveListFields", projectIdParameter, userIdParameter, artifactTypeIdParameter, custumPropPrefixParameter);
        }
    
        /// <summary>
        /// Takes the same arguments as Artifact_RetrieveListFields minus the user id. Results come
        /// back as ArtifactFieldDisplay rather than ArtifactListFieldDisplay.
        /// </summary>
        public virtual ObjectResult<ArtifactFieldDisplay> Artifact_RetrieveAllFields(Nullable<int> projectId, Nullable<int> artifactTypeId, string custumPropPrefix)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new ObjectParameter("ArtifactTypeId", typeof(int));
    
            var custumPropPrefixParameter = custumPropPrefix != null ?
                new ObjectParameter("CustumPropPrefix", custumPropPrefix) :
                new ObjectParameter("CustumPropPrefix", typeof(string));
    
            return ExecuteFunction<ArtifactFieldDisplay>("Artifact_RetrieveAllFields", projectIdParameter, artifactTypeIdParameter, custumPropPrefixParameter);
        }
    
        /// <summary>
        /// startRow and numRows are passed straight through with no range check. A zero or negative
        /// value, or a null that becomes a typed int null, reaches the function unchanged.
        /// </summary>
        public virtual ObjectResult<ArtifactView> Artifact_RetrieveByKeyword(string keywords, string projectArtifactList, Nullable<int> startRow, Nullable<int> numRows)
        {
            var keywordsParameter = keywords != null ?
                new ObjectParameter("Keywords", keywords) :
                new ObjectParameter("Keywords", typeof(string));
    
            var projectArtifactListParameter = projectArtifactList != null ?
                new ObjectParameter("ProjectArtifactList", projectArtifactList) :
                new ObjectParameter("ProjectArtifactList", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            // This overload omits MergeOption, so ExecuteFunction applies its default merge
            // behavior to the returned ArtifactView objects.
            return ExecuteFunction<ArtifactView>("Artifact_RetrieveByKeyword", keywordsParameter, projectArtifactListParameter, startRowParameter, numRowsParameter);
        }
    
        /// <summary>
        /// Unlike the overload above, this one is not virtual, so a subclass can override only the
        /// four-argument version. mergeOption decides how returned ArtifactView objects combine
        /// with instances the context already tracks; for example, MergeOption.NoTracking returns
        /// them without attaching them to the context.
        /// </summary>
        public ObjectResult<ArtifactView> Artifact_RetrieveByKeyword(string keywords, string projectArtifactList, Nullable<int> startRow, Nullable<int> numRows, MergeOption mergeOption)
        {
            var keywordsParameter = keywords != null ?
                new ObjectParameter("Keywords", keywords) :
                new ObjectParameter("Keywords", typeof(string));
    
            var projectArtifactListParameter = projectArtifactList != null ?
                new ObjectParameter("ProjectArtifactList", projectArtifactList) :
                new ObjectParameter("ProjectArtifactList", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            // mergeOption sits between the function name and the parameters, which selects the
            // ExecuteFunction overload that accepts it. The parameter list is otherwise identical
            // to the four-argument version.
            return ExecuteFunction<ArtifactView>("Artifact_RetrieveByKeyword", mergeOption, keywordsParameter, projectArtifactListParameter, startRowParameter, numRowsParameter);
        }
    
        /// <summary>
        /// Uses the same Keywords and ProjectArtifactList parameter names as
        /// Artifact_RetrieveByKeyword but has no paging parameters. The result is a sequence of
        /// nullable ints, not a single number, so a caller reads its first element, which can
        /// itself be null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Artifact_CountByKeyword(string keywords, string projectArtifactList)
        {
            var keywordsParameter = keywords != null ?
                new ObjectParameter("Keywords", keywords) :
                new ObjectParameter("Keywords", typeof(string));
    
            var projectArtifactListParameter = projectArtifactList != null ?
                new ObjectParameter("ProjectArtifactList", projectArtifactList) :
                new ObjectParameter("ProjectArtifactList", typeof(string));
    
            return ExecuteFunction<Nullable<int>>("Artifact_CountByKeyword", keywordsParameter, projectArtifactListParameter);
        }
    
        /// <summary>
        /// Seven arguments become seven parameters. The two flags are Nullable&lt;bool&gt;, so a
        /// null flag reaches the function as a typed bool null, not as false.
        /// </summary>
        public virtual ObjectResult<RequirementView> Requirement_Retrieve(Nullable<int> userId, Nullable<int> projectId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> onlyExpanded, Nullable<bool> includeDeleted)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filtersParameter = filters != null ?
                new ObjectParameter("Filters", filters) :
                new ObjectParameter("Filters", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            // With onlyExpanded = true the parameter carries true. With onlyExpanded = null it is
            // created from typeof(bool) and carries no value.
            var onlyExpandedParameter = onlyExpanded.HasValue ?
                new ObjectParameter("OnlyExpanded", onlyExpanded) :
                new ObjectParameter("OnlyExpanded", typeof(bool));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            // The parameters go to ExecuteFunction in the same order as the method's arguments.
            // Adding an argument means adding its parameter here and in the MergeOption overload
            // below.
            return ExecuteFunction<RequirementView>("Requirement_Retrieve", userIdParameter, projectIdParameter, filtersParameter, startRowParameter, numRowsParameter, onlyExpandedParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Builds exactly the same seven parameters as the virtual overload above and adds
        /// mergeOption. Any change to one overload's parameters must be repeated in the other.
        /// </summary>
        public ObjectResult<RequirementView> Requirement_Retrieve(Nullable<int> userId, Nullable<int> projectId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> onlyExpanded, Nullable<bool> includeDeleted, MergeOption mergeOption)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filtersParameter = filters != null ?
                new ObjectParameter("Filters", filters) :
                new ObjectParameter("Filters", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            var onlyExpandedParameter = onlyExpanded.HasValue ?
                new ObjectParameter("OnlyExpanded", onlyExpanded) :
                new ObjectParameter("OnlyExpanded", typeof(bool));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            return ExecuteFunction<RequirementView>("Requirement_Retrieve", mergeOption, userIdParameter, projectIdParameter, filtersParameter, startRowParameter, numRowsParameter, onlyExpandedParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Shares its two parameter names with Requirement_SaveCoverageDelete; the two methods
        /// differ only in the function they call. Each returns the int from ExecuteFunction rather
        /// than any result rows.
        /// </summary>
        public virtual int Requirement_SaveCoverageInsert(Nullable<int> requirementId, Nullable<int> testCaseId)
        {
            var requirementIdParameter = requirementId.HasValue ?
                new ObjectParameter("RequirementId", requirementId) :
                new ObjectParameter("RequirementId", typeof(int));
    
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            // Nothing here checks whether the requirement and test case pair is already linked.
            // How a repeated insert is handled is up to the database function.
            return ExecuteFunction("Requirement_SaveCoverageInsert", requirementIdParameter, testCaseIdParameter);
        }
    
        public virtual int Requirement_SaveCoverageDelete(Nullable<int> requirementId, Nullable<int> testCaseId)
        {
            var requirementIdParameter = requirementId.HasValue ?
                new ObjectParameter("RequirementId", requirementId) :
                new ObjectParameter("RequirementId", typeof(int));
    
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            // The delete uses the same null mapping: a null id is sent as a typed int null, not as
            // 0.
            return ExecuteFunction("Requirement_SaveCoverageDelete", requirementIdParameter, testCaseIdParameter);
        }
    
        /// <summary>
        /// Compared with Requirement_Retrieve, this has one FilterSort string and no StartRow
        /// parameter. It also takes an OnlyShowVisible flag, and returns the same RequirementView
        /// rows.
        /// </summary>
        public virtual ObjectResult<RequirementView> Requirement_RetrieveCustom(Nullable<int> userId, Nullable<int> projectId, string filterSort, Nullable<int> numRows, Nullable<bool> includeDeleted, Nullable<bool> onlyShowVisible)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filterSortParameter = filterSort != null ?
                new ObjectParameter("FilterSort", filterSort) :
                new ObjectParameter("FilterSort", typeof(string));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            // A null onlyShowVisible becomes a typed bool parameter with no value. The function,
            // not this code, decides what that null means.
            var onlyShowVisibleParameter = onlyShowVisible.HasValue ?
                new ObjectParameter("OnlyShowVisible", onlyShowVisible) :
                new ObjectParameter("OnlyShowVisible", typeof(bool));
    
            return ExecuteFunction<RequirementView>("Requirement_RetrieveCustom", userIdParameter, projectIdParameter, filterSortParameter, numRowsParameter, includeDeletedParameter, onlyShowVisibleParameter);
        }
    
        /// <summary>
        /// Matches the six-argument overload parameter for parameter and adds mergeOption. It is
        /// not virtual, so overriding the six-argument version does not change this one.
        /// </summary>
        public ObjectResult<RequirementView> Requirement_RetrieveCustom(Nullable<int> userId, Nullable<int> projectId, string filterSort, Nullable<int> numRows, Nullable<bool> includeDeleted, Nullable<bool> onlyShowVisible, MergeOption mergeOption)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filterSortParameter = filterSort != null ?
                new ObjectParameter("FilterSort", filterSort) :
                new ObjectParameter("FilterSort", typeof(string));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            var onlyShowVisibleParameter = onlyShowVisible.HasValue ?
                new ObjectParameter("OnlyShowVisible", onlyShowVisible) :
                new ObjectParameter("OnlyShowVisible", typeof(bool));
    
            return ExecuteFunction<RequirementView>("Requirement_RetrieveCustom", mergeOption, userIdParameter, projectIdParameter, filterSortParameter, numRowsParameter, includeDeletedParameter, onlyShowVisibleParameter);
        }
    
        /// <summary>
        /// Same arguments as Requirement_Retrieve minus OnlyExpanded. It calls a different function
        /// name and returns the same RequirementView type.
        /// </summary>
        public virtual ObjectResult<RequirementView> Requirement_RetrieveNonSummary(Nullable<int> userId, Nullable<int> projectId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> includeDeleted)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filtersParameter = filters != null ?
                new ObjectParameter("Filters", filters) :
                new ObjectParameter("Filters", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            return ExecuteFunction<RequirementView>("Requirement_RetrieveNonSummary", userIdParameter, projectIdParameter, filtersParameter, startRowParameter, numRowsParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// MergeOption counterpart of the virtual Requirement_RetrieveNonSummary. Its six
        /// parameters must stay in step with that method.
        /// </summary>
        public ObjectResult<RequirementView> Requirement_RetrieveNonSummary(Nullable<int> userId, Nullable<int> projectId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> includeDeleted, MergeOption mergeOption)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var filtersParameter = filters != null ?
                new ObjectParameter("Filters", filters) :
                new ObjectParameter("Filters", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var numRowsParameter = numRows.HasValue ?
                new ObjectParameter("NumRows", numRows) :
                new ObjectParameter("NumRows", typeof(int));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
    
            // Like the other overloads that take a MergeOption, it places mergeOption right after
            // the function name. The returned ObjectResult can still be enumerated only once.
            return ExecuteFunction<RequirementView>("Requirement_RetrieveNonSummary", mergeOption, userIdParameter, projectIdParameter, filtersParameter, startRowParameter, numRowsParameter, includeDeletedParameter);
        }
    }
}
