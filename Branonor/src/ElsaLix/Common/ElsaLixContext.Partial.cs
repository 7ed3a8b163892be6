/*
 * Calls database functions declared in the entity model from a partial ObjectContext, with one
 * wrapper method per function import. Each wrapper turns its arguments into named ObjectParameter
 * objects and passes them to ObjectContext.ExecuteFunction under the import's name. Commands
 * return the affected-row count as an int. Queries return an ObjectResult of nullable ints or of a
 * result type. Two queries also have overloads that take a MergeOption. The methods share no state
 * beyond the context and its connection, and nothing in this code enforces any order between
 * calls, such as reordering before or after an insert or delete.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Objects;
using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// Class defining the main database context 
    /// </summary>
    public partial class ElsaLixEntities : ObjectContext
    {
        #region Enterprise Edition Functions

        /// <summary>
		/// Sets default ranks (and seqeuence numbers) for Incidents in a given project
		/// </summary>
		/// <param name="projectId">The id of the project</param>
        /// <param name="priorityId">The id of the Priority</param>
		/// <returns>Number of rows updated</returns>
        public virtual int Incident_SetDefaultRanks(Nullable<int> projectId, Nullable<int> priorityId)
        {
            // When projectId is null, the ObjectParameter is built from a name and a CLR type
            // only, so a typed null int is sent for ProjectId. A value's type cannot be inferred
            // from a null. For example, projectId = 7 sends 7 and projectId = null sends a null
            // int.
            var projectIdParameter = projectId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int));

            // Both parameters are always created, so the function import always receives exactly
            // ProjectId and PriorityId, whichever arguments are null. A null priorityId is not
            // left out; it arrives as a typed null.
            var priorityIdParameter = priorityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", priorityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", typeof(int));

            // The non-generic ExecuteFunction runs the import named "Incident_SetDefaultRanks" and
            // returns the affected-row count reported by the store command. The name is only
            // checked at runtime, so a mismatch with the model throws when the method is called
            // rather than at compile time.
            return ExecuteFunction("Incident_SetDefaultRanks", projectIdParameter, priorityIdParameter);
        }

        /// <summary>
        /// Sets default ranks (and seqeuence numbers) for requirements in a given project
        /// </summary>
        /// <param name="projectId">The id of the project</param>
        /// <param name="importanceId">The id of the Importance</param>
        /// <returns>Number of rows updated</returns>
        public virtual int Requirement_SetDefaultRanks(Nullable<int> projectId, Nullable<int> importanceId)
        {
            // Builds ProjectId the same way as the incident and task wrappers, so a null project
            // id reaches the store as a typed null int rather than being dropped.
            var projectIdParameter = projectId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int));

            // ImportanceId takes the place of PriorityId for requirements. The ObjectParameter
            // name, not its position in this method, is what must match the parameter declared on
            // the function import.
            var importanceIdParameter = importanceId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ImportanceId", importanceId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ImportanceId", typeof(int));

            // Returns the row count from the store. Nothing here checks that the project or
            // importance exists; any handling of an unknown id is up to the store function.
            return ExecuteFunction("Requirement_SetDefaultRanks", projectIdParameter, importanceIdParameter);
        }

        /// <summary>
        /// Sets default ranks (and seqeuence numbers) for Tasks in a given project
        /// </summary>
        /// <param name="projectId">The id of the project</param>
        /// <param name="priorityId">The id of the Priority</param>
        /// <returns>Number of rows updated</returns>
        public virtual int Task_SetDefaultRanks(Nullable<int> projectId, Nullable<int> priorityId)
        {
            // Same null-to-typed-null mapping as the incident and requirement wrappers. A change
            // to how ProjectId is passed should be made in all three to keep them consistent.
            var projectIdParameter = projectId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int));

            // PriorityId is always supplied, with a typed null int when priorityId has no value.
            var priorityIdParameter = priorityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", priorityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", typeof(int));

            // Calls "Task_SetDefaultRanks" and returns its affected-row count unchanged.
            return ExecuteFunction("Task_SetDefaultRanks", projectIdParameter, priorityIdParameter);
        }

        /// <summary>
        /// Updates the ranking (and sequence number) of tasks
        /// </summary>
        /// <param name="projectId">The id of the project</param>
        /// <param name="taskIds">The list of task IDs</param>
        /// <param name="existingRank">The existing rank</param>
        /// <returns>Number of rows updated</returns>
        public virtual int Task_UpdateRanks(Nullable<int> projectId, string taskIds, Nullable<int> existingRank)
        {
            // Task_UpdateRanks takes one project id, one string of task ids and one rank. The only
            // conversion here is null to typed null; no value is checked or changed.
            var projectIdParameter = projectId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int));

            // taskIds is a single string, so several ids must already be joined into it before
            // this call. Only null takes the typed-null string branch; an empty string is passed
            // through as a value.
            var taskIdsParameter = taskIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TaskIds", taskIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TaskIds", typeof(string));

            // ExistingRank follows the same rule: a value is passed as given, and null becomes a
            // typed null int.
            var existingRankParameter = existingRank.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ExistingRank", existingRank) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ExistingRank", typeof(int));

            // Three parameters go to "Task_UpdateRanks", and the int returned is the affected-row
            // count reported for that command.
            return ExecuteFunction("Task_UpdateRanks", projectIdParameter, taskIdsParameter, existingRankParameter);
        }

        /// <summary>
        /// Deletes the SystemChangeSet entries associated with the artifact
        /// </summary>
        /// <param name="artifactTypeId">The type of artifact (null if none)</param>
        /// <param name="artifactId">The id of the artifact (null if none)</param>
        /// <returns>Number of rows affected</returns>
        public virtual int SystemHistory_DeleteChangeSets(Nullable<int> artifactTypeId, Nullable<int> artifactId)
        {
            // Both arguments may be null, and each null reaches the function as a typed null int.
            // How a missing type or id narrows what is deleted is decided by the store function,
            // not by this method.
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int));

            // ArtifactId is built independently of ArtifactTypeId, so any of the four null/value
            // combinations can be sent.
            var artifactIdParameter = artifactId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", artifactId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", typeof(int));

            // Returns the affected-row count. The method does not refuse a call where both
            // arguments are null.
            return ExecuteFunction("SystemHistory_DeleteChangeSets", artifactTypeIdParameter, artifactIdParameter);
        }

        /// <summary>
        /// Retrieves the list of searchable/filterable fields for an artifact type
        /// </summary>
        /// <param name="workspaceTypeId">The id of the workspace (project or product) [Optional]</param>
        /// <param name="workspaceId">The id of the workspace (project, project group or product null for all) [Optional]</param>
        /// <param name="userId">The id of the user</param>
        /// <param name="artifactTypeId">The id of the artifact type</param>
        /// <param name="custumPropPrefix">The name of the custom property prefix for the artifact</param>
        /// <returns>List of fields</returns>
        public virtual ObjectResult<SystemArtifactRetrieveListFields_Result> SystemArtifactRetrieveListFields(Nullable<int> workspaceTypeId, Nullable<int> workspaceId, Nullable<int> userId, Nullable<int> artifactTypeId, string custumPropPrefix)
        {
            // Five parameters are built, in the same order as the method's arguments.
            // WorkspaceTypeId and WorkspaceId may each be null, and a null becomes a typed null
            // int.
            var workspaceTypeIdParameter = workspaceTypeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WorkspaceTypeId", workspaceTypeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WorkspaceTypeId", typeof(int));

            // WorkspaceId null is sent as a typed null. The parameter documentation links null to
            // all workspaces, but any filtering happens in the store function.
            var workspaceIdParameter = workspaceId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("WorkspaceId", workspaceId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("WorkspaceId", typeof(int));

            // UserId uses the same nullable pattern even though the documentation gives it no
            // optional marker, so a null user id is not rejected here.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // ArtifactTypeId is passed under the same parameter name as in
            // SystemArtifactRetrieveAllFields below.
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int));

            // The prefix string is passed under the name CustumPropPrefix. Null becomes a typed
            // null string; any non-null string, including an empty one, is sent as is.
            var custumPropPrefixParameter = custumPropPrefix != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustumPropPrefix", custumPropPrefix) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustumPropPrefix", typeof(string));

            // The generic ExecuteFunction returns an ObjectResult whose rows are read as it is
            // enumerated. An ObjectResult can be enumerated only once, so a caller that needs the
            // fields more than once should copy them to a list first. No MergeOption is given, so
            // EF's default of AppendOnly applies.
            return this.ExecuteFunction<SystemArtifactRetrieveListFields_Result>("SystemArtifactRetrieveListFields", workspaceTypeIdParameter, workspaceIdParameter, userIdParameter, artifactTypeIdParameter, custumPropPrefixParameter);
        }

        /// <summary>
        /// Retrieves the list of sortable fields for an artifact type (no workspace or user filtering)
        /// </summary>
        /// <param name="artifactTypeId">The id of the artifact type</param>
        /// <param name="custumPropPrefix">The name of the custom property prefix for the artifact</param>
        /// <returns>List of fields</returns>
        public virtual ObjectResult<SystemArtifactRetrieveAllFields_Result> SystemArtifactRetrieveAllFields(Nullable<int> artifactTypeId, string custumPropPrefix)
        {
            // SystemArtifactRetrieveAllFields sends only an artifact type and a prefix, with no
            // workspace or user parameters.
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int));

            // Same CustumPropPrefix mapping as in SystemArtifactRetrieveListFields, with null sent
            // as a typed null string.
            var custumPropPrefixParameter = custumPropPrefix != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustumPropPrefix", custumPropPrefix) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustumPropPrefix", typeof(string));

            // Returns a single-use ObjectResult of SystemArtifactRetrieveAllFields_Result;
            // enumerate it once and buffer it if it must be reused.
            return this.ExecuteFunction<SystemArtifactRetrieveAllFields_Result>("SystemArtifactRetrieveAllFields", artifactTypeIdParameter, custumPropPrefixParameter);
        }

        /// <summary>
        /// Re-numbers the positions after a delete
        /// </summary>
        /// <param name="userId">The user deleting</param>
        /// <param name="projectGroupId">The parent project group</param>
        /// <param name="indentLevel">The position of the item being deleted</param>
        /// <returns>Rows affected</returns>
        public virtual int ProjectGroupRequirement_Reorder_After_Delete(Nullable<int> userId, Nullable<int> projectGroupId, string indentLevel)
        {
            // ProjectGroupRequirement_Reorder_After_Delete sends UserId, ProjectGroupId and
            // IndentLevel, converting each null to a typed null.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // ProjectGroupId is always present in the parameter list, as a value or as a typed
            // null int.
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // IndentLevel is a string, not a number, and is passed without parsing or validation.
            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // Returns the affected-row count. This method does not delete anything itself, and
            // nothing here ties it to a particular delete call.
            return ExecuteFunction("ProjectGroupRequirement_Reorder_After_Delete", userIdParameter, projectGroupIdParameter, indentLevelParameter);
        }

        /// <summary>
        /// Re-numbers the positions before an insert
        /// </summary>
        /// <param name="userId">The user inserting</param>
        /// <param name="projectGroupId">The parent project group</param>
        /// <param name="indentLevel">The position of the item being inserted</param>
        /// <returns>Rows affected</returns>
        public virtual int ProjectGroupRequirement_Reorder_Before_Insert(Nullable<int> userId, Nullable<int> projectGroupId, string indentLevel)
        {
            // Reorder_Before_Insert takes the same three arguments, with the same parameter names,
            // as Reorder_After_Delete.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // Null projectGroupId is sent as a typed null int, matching the other
            // ProjectGroupRequirement wrappers.
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // The indent level string is forwarded unchanged; null becomes a typed null string.
            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // Returns the affected-row count. The insert itself is a separate call,
            // ProjectGroupRequirement_Insert; this code does not run the two together.
            return ExecuteFunction("ProjectGroupRequirement_Reorder_Before_Insert", userIdParameter, projectGroupIdParameter, indentLevelParameter);
        }

        /// <summary>
        /// Maps seventeen arguments one-to-one onto named parameters of the
        /// "ProjectGroupRequirement_Insert" import. It returns an ObjectResult of nullable ints
        /// holding whatever the store function selects.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> ProjectGroupRequirement_Insert(Nullable<int> projectGroupId, Nullable<int> milestoneId, Nullable<int> statusId, Nullable<int> typeId, Nullable<int> priorityId, Nullable<int> authorId, Nullable<int> ownerId, string name, string description, Nullable<System.DateTime> creationDate, Nullable<System.DateTime> lastUpdateDate, string indentLevel, Nullable<System.Guid> concurrencyGuid, Nullable<bool> isSummary, Nullable<bool> isCollapsed, Nullable<bool> isHidden, Nullable<int> userId)
        {
            // ProjectGroupId is built the same way as in every other ProjectGroupRequirement
            // wrapper, with null sent as a typed null int.
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // MilestoneId, StatusId, TypeId, PriorityId, AuthorId and OwnerId all use the same
            // pattern. Any of them may be null and is then sent as a typed null int.
            var milestoneIdParameter = milestoneId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MilestoneId", milestoneId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MilestoneId", typeof(int));

            var statusIdParameter = statusId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StatusId", statusId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StatusId", typeof(int));

            var typeIdParameter = typeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TypeId", typeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TypeId", typeof(int));

            var priorityIdParameter = priorityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", priorityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PriorityId", typeof(int));

            var authorIdParameter = authorId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AuthorId", authorId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AuthorId", typeof(int));

            var ownerIdParameter = ownerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OwnerId", ownerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OwnerId", typeof(int));

            // Name is sent as given. Only null becomes a typed null string; no length or content
            // check is made here.
            var nameParameter = name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", typeof(string));

            // Description follows the same rule, passed through or replaced by a typed null
            // string.
            var descriptionParameter = description != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Description", description) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Description", typeof(string));

            // A null creationDate is declared with typeof(System.DateTime), so the store receives
            // a null of date type rather than an untyped null.
            var creationDateParameter = creationDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CreationDate", creationDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CreationDate", typeof(System.DateTime));

            // LastUpdateDate is handled like CreationDate. The two dates are passed independently,
            // and this method does not compare them.
            var lastUpdateDateParameter = lastUpdateDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LastUpdateDate", lastUpdateDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LastUpdateDate", typeof(System.DateTime));

            // IndentLevel for the new row is passed as given, with no check for clashes with
            // existing rows.
            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // ConcurrencyGuid is sent as a typed null Guid when absent. This method does not
            // generate a Guid.
            var concurrencyGuidParameter = concurrencyGuid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ConcurrencyGuid", concurrencyGuid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ConcurrencyGuid", typeof(System.Guid));

            // A null isSummary is sent as a typed null bool, not as false. The same holds for
            // IsCollapsed and IsHidden below, so null and false can reach the store as different
            // values.
            var isSummaryParameter = isSummary.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", isSummary) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", typeof(bool));

            // IsCollapsed is built the same way, with a typed null bool when no value is given.
            var isCollapsedParameter = isCollapsed.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsCollapsed", isCollapsed) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsCollapsed", typeof(bool));

            // IsHidden is built the same way, with a typed null bool when no value is given.
            var isHiddenParameter = isHidden.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsHidden", isHidden) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsHidden", typeof(bool));

            // UserId is the last parameter created here and the last one passed to
            // ExecuteFunction.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // The results are read as the returned ObjectResult is enumerated, once only. To get a
            // single value, a caller might use FirstOrDefault, which yields null when the function
            // returns no rows.
            return this.ExecuteFunction<Nullable<int>>("ProjectGroupRequirement_Insert", projectGroupIdParameter, milestoneIdParameter, statusIdParameter, typeIdParameter, priorityIdParameter, authorIdParameter, ownerIdParameter, nameParameter, descriptionParameter, creationDateParameter, lastUpdateDateParameter, indentLevelParameter, concurrencyGuidParameter, isSummaryParameter, isCollapsedParameter, isHiddenParameter, userIdParameter);
        }

        /// <summary>
        /// ProjectGroupRequirement_Retrieve takes a filter string, a StartRow/NumRows paging pair
        /// and two flags, and returns rows as ProjectGroupRequirementView objects.
        /// </summary>
        public virtual ObjectResult<ProjectGroupRequirementView> ProjectGroupRequirement_Retrieve(Nullable<int> userId, Nullable<int> projectGroupId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> onlyExpanded, Nullable<bool> includeDeleted)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // The filter string is forwarded unparsed. A null filter is sent as a typed null
            // string, so the store function decides what no filter means.
            var filtersParameter = filters != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", filters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", typeof(string));

            // StartRow and NumRows are passed unchanged. For example, startRow = 1 and numRows =
            // 15 send 1 and 15, while numRows = null sends a typed null int. No range check is
            // made here.
            var startRowParameter = startRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", startRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", typeof(int));

            var numRowsParameter = numRows.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("NumRows", numRows) :
                new System.Data.Entity.Core.Objects.ObjectParameter("NumRows", typeof(int));

            // OnlyExpanded and IncludeDeleted each reach the store as true, false or a typed null
            // bool.
            var onlyExpandedParameter = onlyExpanded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", onlyExpanded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", typeof(bool));

            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // This overload passes no MergeOption, so EF's default of AppendOnly applies. The
            // overload below lets the caller choose, for example NoTracking, to read rows without
            // attaching them to this context.
            return this.ExecuteFunction<ProjectGroupRequirementView>("ProjectGroupRequirement_Retrieve", userIdParameter, projectGroupIdParameter, filtersParameter, startRowParameter, numRowsParameter, onlyExpandedParameter, includeDeletedParameter);
        }

        /// <summary>
        /// This MergeOption overload is not virtual, so a subclass that overrides the virtual
        /// overload above does not change what this one does.
        /// </summary>
        public ObjectResult<ProjectGroupRequirementView> ProjectGroupRequirement_Retrieve(Nullable<int> userId, Nullable<int> projectGroupId, string filters, Nullable<int> startRow, Nullable<int> numRows, Nullable<bool> onlyExpanded, Nullable<bool> includeDeleted, System.Data.Entity.Core.Objects.MergeOption mergeOption)
        {
            // Parameters are built exactly as in the overload above. A change to any parameter's
            // name or type must be made in both, or the two overloads will call the import
            // differently.
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            var filtersParameter = filters != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", filters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", typeof(string));

            var startRowParameter = startRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", startRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", typeof(int));

            var numRowsParameter = numRows.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("NumRows", numRows) :
                new System.Data.Entity.Core.Objects.ObjectParameter("NumRows", typeof(int));

            var onlyExpandedParameter = onlyExpanded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", onlyExpanded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", typeof(bool));

            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // mergeOption goes to ExecuteFunction ahead of the ObjectParameter list, and the
            // parameter names and order match the overload without it.
            return this.ExecuteFunction<ProjectGroupRequirementView>("ProjectGroupRequirement_Retrieve", mergeOption, userIdParameter, projectGroupIdParameter, filtersParameter, startRowParameter, numRowsParameter, onlyExpandedParameter, includeDeletedParameter);
        }

        /// <summary>
        /// Sends a group id, a requirement id and the IncludeDeleted flag, and returns an
        /// ObjectResult of nullable ints.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> ProjectGroupRequirement_GetSelfAndChildrenIds(Nullable<int> projectGroupId, Nullable<int> requirementId, Nullable<bool> includeDeleted)
        {
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            var requirementIdParameter = requirementId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RequirementId", requirementId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RequirementId", typeof(int));

            // A null includeDeleted is sent as a typed null bool rather than false, as in the
            // other wrappers.
            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // The ids are returned as a single-use ObjectResult. Callers that test membership
            // repeatedly should copy it into a list or set first.
            return this.ExecuteFunction<Nullable<int>>("ProjectGroupRequirement_GetSelfAndChildrenIds", projectGroupIdParameter, requirementIdParameter, includeDeletedParameter);
        }

        /// <summary>
        /// Takes the same filters, onlyExpanded and includeDeleted arguments as
        /// ProjectGroupRequirement_Retrieve, but not the StartRow/NumRows pair. A caller can pass
        /// identical filter arguments to both methods.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> ProjectGroupRequirement_Count(Nullable<int> userId, Nullable<int> projectGroupId, string filters, Nullable<bool> onlyExpanded, Nullable<bool> includeDeleted)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // Filters is passed under the same parameter name as in Retrieve, with null sent as a
            // typed null string.
            var filtersParameter = filters != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", filters) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Filters", typeof(string));

            var onlyExpandedParameter = onlyExpanded.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", onlyExpanded) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OnlyExpanded", typeof(bool));

            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // The result is an ObjectResult of nullable ints, not a plain int, so the caller must
            // enumerate it, for example with FirstOrDefault, to read a value. FirstOrDefault gives
            // null if no row comes back.
            return this.ExecuteFunction<Nullable<int>>("ProjectGroupRequirement_Count", userIdParameter, projectGroupIdParameter, filtersParameter, onlyExpandedParameter, includeDeletedParameter);
        }

        /// <summary>
        /// ProjectGroupRequirement_UpdatePosition identifies the row by capabilityId rather than by
        /// group id. It sends the three flags and the indent level together in one call.
        /// </summary>
        public virtual int ProjectGroupRequirement_UpdatePosition(Nullable<int> capabilityId, Nullable<int> userId, Nullable<bool> isCollapsed, Nullable<bool> isHidden, Nullable<bool> isSummary, string indentLevel)
        {
            // CapabilityId is sent as a typed null int when absent; this method does not reject
            // that case.
            var capabilityIdParameter = capabilityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", capabilityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", typeof(int));

            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // Each of IsCollapsed, IsHidden and IsSummary becomes a typed null bool when null, so
            // leaving a flag null is not the same as passing false.
            var isCollapsedParameter = isCollapsed.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsCollapsed", isCollapsed) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsCollapsed", typeof(bool));

            var isHiddenParameter = isHidden.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsHidden", isHidden) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsHidden", typeof(bool));

            var isSummaryParameter = isSummary.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", isSummary) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", typeof(bool));

            // IndentLevel is forwarded unchanged, with null sent as a typed null string.
            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // Six parameters go to "ProjectGroupRequirement_UpdatePosition", and the affected-row
            // count is returned.
            return ExecuteFunction("ProjectGroupRequirement_UpdatePosition", capabilityIdParameter, userIdParameter, isCollapsedParameter, isHiddenParameter, isSummaryParameter, indentLevelParameter);
        }

        /// <summary>
        /// ProjectGroupRequirement_Collapse takes projectId, and its value is sent under the
        /// parameter name ProjectId, not ProjectGroupId.
        /// </summary>
        public virtual int ProjectGroupRequirement_Collapse(Nullable<int> userId, Nullable<int> projectId, Nullable<int> capabilityId)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            // The parameter name must match the function import, so renaming this method argument
            // is harmless but renaming the "ProjectId" string is not.
            var projectIdParameter = projectId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int));

            // CapabilityId selects the row to collapse; null is sent as a typed null int.
            var capabilityIdParameter = capabilityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", capabilityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", typeof(int));

            // Returns the affected-row count reported by the store.
            return ExecuteFunction("ProjectGroupRequirement_Collapse", userIdParameter, projectIdParameter, capabilityIdParameter);
        }

        /// <summary>
        /// ProjectGroupRequirement_Expand identifies the row by group id and indent level rather
        /// than by a capability id as Collapse does.
        /// </summary>
        public virtual int ProjectGroupRequirement_Expand(Nullable<int> userId, Nullable<int> projectGroupId, string indentLevel)
        {
            var userIdParameter = userId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int));

            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            // The indent level string is passed as given, with null sent as a typed null string.
            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // Returns the affected-row count reported by the store.
            return ExecuteFunction("ProjectGroupRequirement_Expand", userIdParameter, projectGroupIdParameter, indentLevelParameter);
        }

        /// <summary>
        /// Takes one argument and sends it as CapabilityId. A null capabilityId still produces a
        /// call with a typed null int.
        /// </summary>
        public virtual int ProjectGroupRequirement_Delete(Nullable<int> capabilityId)
        {
            var capabilityIdParameter = capabilityId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", capabilityId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CapabilityId", typeof(int));

            // Returns the affected-row count. This method does not call either reorder wrapper;
            // any renumbering is a separate call.
            return ExecuteFunction("ProjectGroupRequirement_Delete", capabilityIdParameter);
        }

        /// <summary>
        /// Looks up a row by group id and indent level and returns matching
        /// ProjectGroupRequirementView objects with EF's default AppendOnly merge option.
        /// </summary>
        public virtual ObjectResult<ProjectGroupRequirementView> ProjectGroupRequirement_GetPreviousSibling(Nullable<int> projectGroupId, string indentLevel, Nullable<bool> includeDeleted)
        {
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            // IncludeDeleted is passed as true, false or a typed null bool, as in Retrieve and
            // GetSelfAndChildrenIds.
            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // The result may hold zero or more rows, read once as it is enumerated. A caller
            // expecting one sibling might use FirstOrDefault and handle null.
            return this.ExecuteFunction<ProjectGroupRequirementView>("ProjectGroupRequirement_GetPreviousSibling", projectGroupIdParameter, indentLevelParameter, includeDeletedParameter);
        }

        /// <summary>
        /// This overload is the same as the one above except that the caller supplies the
        /// MergeOption, and it is not virtual.
        /// </summary>
        public ObjectResult<ProjectGroupRequirementView> ProjectGroupRequirement_GetPreviousSibling(Nullable<int> projectGroupId, string indentLevel, Nullable<bool> includeDeleted, System.Data.Entity.Core.Objects.MergeOption mergeOption)
        {
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", projectGroupId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProjectGroupId", typeof(int));

            var indentLevelParameter = indentLevel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string));

            var includeDeletedParameter = includeDeleted.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", includeDeleted) :
                new System.Data.Entity.Core.Objects.ObjectParameter("IncludeDeleted", typeof(bool));

            // mergeOption is passed ahead of the parameters. Keep these parameter names identical
            // to the overload above so both calls reach the import the same way.
            return this.ExecuteFunction<ProjectGroupRequirementView>("ProjectGroupRequirement_GetPreviousSibling", mergeOption, projectGroupIdParameter, indentLevelParameter, includeDeletedParameter);
        }
        #endregion
    }
}
