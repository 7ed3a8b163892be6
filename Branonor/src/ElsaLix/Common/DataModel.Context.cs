/*
 * Exposes database functions imported into an Entity Framework model as typed C# methods on an
 * ObjectContext. Each method turns its arguments into ObjectParameter objects named after the
 * function's parameters. A null argument becomes a typed parameter with no value. The set is then
 * passed to ExecuteFunction under the method's own name. Methods returning ObjectResult<T> yield
 * rows or scalars produced by the function, and methods returning int give the count that the
 * non-generic ExecuteFunction reports. The class keeps no state of its own between calls; each
 * call runs independently through the context's connection.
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
        /// Passes thirty-one values to the Requirement_Insert function import and returns its
        /// output as a sequence of nullable ints. The ObjectResult can be enumerated only once, so
        /// a caller that needs the value more than once should copy it first, for example with
        /// FirstOrDefault or ToList. Every argument is nullable, so nothing here checks that any
        /// field is supplied. Required-field rules are left to the database function. Being
        /// virtual, the method can be overridden, for instance by a test double that never reaches
        /// the database.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Requirement_Insert(Nullable<int> projectId, Nullable<int> releaseId, Nullable<int> statusId, Nullable<int> typeId, Nullable<int> authorId, Nullable<int> ownerId, Nullable<int> importanceId, Nullable<int> componentId, string name, string description, Nullable<System.DateTime> creationDate, Nullable<System.DateTime> lastUpdateDate, Nullable<System.DateTime> concurrencyDate, string indentLevel, Nullable<bool> isSummary, Nullable<int> coverageCountTotal, Nullable<int> coverageCountPassed, Nullable<int> coverageCountFailed, Nullable<int> coverageCountCaution, Nullable<int> coverageCountBlocked, Nullable<bool> isAttachments, Nullable<int> taskCount, Nullable<int> taskPercentOnTime, Nullable<int> taskPercentLateFinish, Nullable<int> taskPercentNotStart, Nullable<int> taskPercentLateStart, Nullable<decimal> estimatePoints, Nullable<int> estimatedEffort, Nullable<bool> isExpanded, Nullable<bool> isVisible, Nullable<int> userId)
        {
            // Declared without a value and assigned on both branches, so definite assignment
            // guarantees a parameter exists for the final call whichever branch runs.
            ObjectParameter projectIdParameter;
            // HasValue picks the branch. For example, projectId = 7 gives a ProjectId parameter
            // holding 7, while projectId = null takes the else branch.
            if (projectId.HasValue)
            {
                // Passing the Nullable<int> boxes it to a plain int, so the parameter's type is
                // inferred as int from the value.
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                // The value-taking constructor cannot infer a type from null, so the type-only
                // constructor is used. The parameter's Value stays null and the function receives
                // NULL typed as int. Every other nullable argument in this file is handled the
                // same way with its own type.
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            // Each block uses the same two-branch pattern. The quoted name, not the C# variable
            // name, is what must match the function import's parameter.
            ObjectParameter releaseIdParameter;
            if (releaseId.HasValue)
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", releaseId);
            }
            else
            {
                releaseIdParameter = new ObjectParameter("ReleaseId", typeof(int));
            }
    
            ObjectParameter statusIdParameter;
            if (statusId.HasValue)
            {
                statusIdParameter = new ObjectParameter("StatusId", statusId);
            }
            else
            {
                statusIdParameter = new ObjectParameter("StatusId", typeof(int));
            }
    
            ObjectParameter typeIdParameter;
            if (typeId.HasValue)
            {
                typeIdParameter = new ObjectParameter("TypeId", typeId);
            }
            else
            {
                typeIdParameter = new ObjectParameter("TypeId", typeof(int));
            }
    
            ObjectParameter authorIdParameter;
            if (authorId.HasValue)
            {
                authorIdParameter = new ObjectParameter("AuthorId", authorId);
            }
            else
            {
                authorIdParameter = new ObjectParameter("AuthorId", typeof(int));
            }
    
            ObjectParameter ownerIdParameter;
            if (ownerId.HasValue)
            {
                ownerIdParameter = new ObjectParameter("OwnerId", ownerId);
            }
            else
            {
                ownerIdParameter = new ObjectParameter("OwnerId", typeof(int));
            }
    
            ObjectParameter importanceIdParameter;
            if (importanceId.HasValue)
            {
                importanceIdParameter = new ObjectParameter("ImportanceId", importanceId);
            }
            else
            {
                importanceIdParameter = new ObjectParameter("ImportanceId", typeof(int));
            }
    
            ObjectParameter componentIdParameter;
            if (componentId.HasValue)
            {
                componentIdParameter = new ObjectParameter("ComponentId", componentId);
            }
            else
            {
                componentIdParameter = new ObjectParameter("ComponentId", typeof(int));
            }
    
            // Strings are tested with != null, not for emptiness. An empty string ("") is
            // therefore sent as an empty value, and only a null reference becomes NULL.
            ObjectParameter nameParameter;
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                // Uses typeof(string) so that a missing name still reaches the function as a
                // string-typed NULL.
                nameParameter = new ObjectParameter("Name", typeof(string));
            }
    
            ObjectParameter descriptionParameter;
            if (description != null)
            {
                descriptionParameter = new ObjectParameter("Description", description);
            }
            else
            {
                descriptionParameter = new ObjectParameter("Description", typeof(string));
            }
    
            // Dates are sent as System.DateTime. A missing date becomes a DateTime-typed parameter
            // with no value, so the function sees NULL rather than DateTime.MinValue.
            ObjectParameter creationDateParameter;
            if (creationDate.HasValue)
            {
                creationDateParameter = new ObjectParameter("CreationDate", creationDate);
            }
            else
            {
                creationDateParameter = new ObjectParameter("CreationDate", typeof(System.DateTime));
            }
    
            ObjectParameter lastUpdateDateParameter;
            if (lastUpdateDate.HasValue)
            {
                lastUpdateDateParameter = new ObjectParameter("LastUpdateDate", lastUpdateDate);
            }
            else
            {
                lastUpdateDateParameter = new ObjectParameter("LastUpdateDate", typeof(System.DateTime));
            }
    
            // Treated exactly like the other two dates. Nothing here fills in a value such as the
            // current time, so the caller must supply it if the function relies on it.
            ObjectParameter concurrencyDateParameter;
            if (concurrencyDate.HasValue)
            {
                concurrencyDateParameter = new ObjectParameter("ConcurrencyDate", concurrencyDate);
            }
            else
            {
                concurrencyDateParameter = new ObjectParameter("ConcurrencyDate", typeof(System.DateTime));
            }
    
            // The indent level is passed as an opaque string. Its format is not checked or built
            // here, and an empty string is sent as-is.
            ObjectParameter indentLevelParameter;
            if (indentLevel != null)
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            }
            else
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
            }
    
            // Booleans follow the same pattern. A null isSummary is sent as a bool-typed NULL, not
            // as false.
            ObjectParameter isSummaryParameter;
            if (isSummary.HasValue)
            {
                isSummaryParameter = new ObjectParameter("IsSummary", isSummary);
            }
            else
            {
                isSummaryParameter = new ObjectParameter("IsSummary", typeof(bool));
            }
    
            // The five coverage counts are passed as given. Nothing here checks that passed,
            // failed, caution and blocked add up to the total, or that any of them is
            // non-negative.
            ObjectParameter coverageCountTotalParameter;
            if (coverageCountTotal.HasValue)
            {
                coverageCountTotalParameter = new ObjectParameter("CoverageCountTotal", coverageCountTotal);
            }
            else
            {
                coverageCountTotalParameter = new ObjectParameter("CoverageCountTotal", typeof(int));
            }
    
            ObjectParameter coverageCountPassedParameter;
            if (coverageCountPassed.HasValue)
            {
                coverageCountPassedParameter = new ObjectParameter("CoverageCountPassed", coverageCountPassed);
            }
            else
            {
                coverageCountPassedParameter = new ObjectParameter("CoverageCountPassed", typeof(int));
            }
    
            ObjectParameter coverageCountFailedParameter;
            if (coverageCountFailed.HasValue)
            {
                coverageCountFailedParameter = new ObjectParameter("CoverageCountFailed", coverageCountFailed);
            }
            else
            {
                coverageCountFailedParameter = new ObjectParameter("CoverageCountFailed", typeof(int));
            }
    
            ObjectParameter coverageCountCautionParameter;
            if (coverageCountCaution.HasValue)
            {
                coverageCountCautionParameter = new ObjectParameter("CoverageCountCaution", coverageCountCaution);
            }
            else
            {
                coverageCountCautionParameter = new ObjectParameter("CoverageCountCaution", typeof(int));
            }
    
            ObjectParameter coverageCountBlockedParameter;
            if (coverageCountBlocked.HasValue)
            {
                coverageCountBlockedParameter = new ObjectParameter("CoverageCountBlocked", coverageCountBlocked);
            }
            else
            {
                coverageCountBlockedParameter = new ObjectParameter("CoverageCountBlocked", typeof(int));
            }
    
            ObjectParameter isAttachmentsParameter;
            if (isAttachments.HasValue)
            {
                isAttachmentsParameter = new ObjectParameter("IsAttachments", isAttachments);
            }
            else
            {
                isAttachmentsParameter = new ObjectParameter("IsAttachments", typeof(bool));
            }
    
            // The task count and the four task percentages are sent without range checks. A value
            // outside 0 to 100 reaches the function unchanged.
            ObjectParameter taskCountParameter;
            if (taskCount.HasValue)
            {
                taskCountParameter = new ObjectParameter("TaskCount", taskCount);
            }
            else
            {
                taskCountParameter = new ObjectParameter("TaskCount", typeof(int));
            }
    
            ObjectParameter taskPercentOnTimeParameter;
            if (taskPercentOnTime.HasValue)
            {
                taskPercentOnTimeParameter = new ObjectParameter("TaskPercentOnTime", taskPercentOnTime);
            }
            else
            {
                taskPercentOnTimeParameter = new ObjectParameter("TaskPercentOnTime", typeof(int));
            }
    
            ObjectParameter taskPercentLateFinishParameter;
            if (taskPercentLateFinish.HasValue)
            {
                taskPercentLateFinishParameter = new ObjectParameter("TaskPercentLateFinish", taskPercentLateFinish);
            }
            else
            {
                taskPercentLateFinishParameter = new ObjectParameter("TaskPercentLateFinish", typeof(int));
            }
    
            ObjectParameter taskPercentNotStartParameter;
            if (taskPercentNotStart.HasValue)
            {
                taskPercentNotStartParameter = new ObjectParameter("TaskPercentNotStart", taskPercentNotStart);
            }
            else
            {
                taskPercentNotStartParameter = new ObjectParameter("TaskPercentNotStart", typeof(int));
            }
    
            ObjectParameter taskPercentLateStartParameter;
            if (taskPercentLateStart.HasValue)
            {
                taskPercentLateStartParameter = new ObjectParameter("TaskPercentLateStart", taskPercentLateStart);
            }
            else
            {
                taskPercentLateStartParameter = new ObjectParameter("TaskPercentLateStart", typeof(int));
            }
    
            // estimatePoints is the only decimal argument. Its empty case uses typeof(decimal), so
            // a missing estimate carries the same type as a supplied one.
            ObjectParameter estimatePointsParameter;
            if (estimatePoints.HasValue)
            {
                estimatePointsParameter = new ObjectParameter("EstimatePoints", estimatePoints);
            }
            else
            {
                estimatePointsParameter = new ObjectParameter("EstimatePoints", typeof(decimal));
            }
    
            // estimatedEffort is an int, unlike estimatePoints, so its empty case uses
            // typeof(int).
            ObjectParameter estimatedEffortParameter;
            if (estimatedEffort.HasValue)
            {
                estimatedEffortParameter = new ObjectParameter("EstimatedEffort", estimatedEffort);
            }
            else
            {
                estimatedEffortParameter = new ObjectParameter("EstimatedEffort", typeof(int));
            }
    
            // Both display flags are passed per call. A null for either reaches the function as
            // NULL rather than a default.
            ObjectParameter isExpandedParameter;
            if (isExpanded.HasValue)
            {
                isExpandedParameter = new ObjectParameter("IsExpanded", isExpanded);
            }
            else
            {
                isExpandedParameter = new ObjectParameter("IsExpanded", typeof(bool));
            }
    
            ObjectParameter isVisibleParameter;
            if (isVisible.HasValue)
            {
                isVisibleParameter = new ObjectParameter("IsVisible", isVisible);
            }
            else
            {
                isVisibleParameter = new ObjectParameter("IsVisible", typeof(bool));
            }
    
            // UserId comes last here, after the requirement's own fields, matching its place in
            // the parameter list.
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            // Each ObjectParameter name must match a parameter of the Requirement_Insert function
            // import in the model. A misspelled name, or a parameter renamed in the model, fails
            // only at run time. The returned sequence is produced lazily by the database function.
            return this.ExecuteFunction<Nullable<int>>("Requirement_Insert", projectIdParameter, releaseIdParameter, statusIdParameter, typeIdParameter, authorIdParameter, ownerIdParameter, importanceIdParameter, componentIdParameter, nameParameter, descriptionParameter, creationDateParameter, lastUpdateDateParameter, concurrencyDateParameter, indentLevelParameter, isSummaryParameter, coverageCountTotalParameter, coverageCountPassedParameter, coverageCountFailedParameter, coverageCountCautionParameter, coverageCountBlockedParameter, isAttachmentsParameter, taskCountParameter, taskPercentOnTimeParameter, taskPercentLateFinishParameter, taskPercentNotStartParameter, taskPercentLateStartParameter, estimatePointsParameter, estimatedEffortParameter, isExpandedParameter, isVisibleParameter, userIdParameter);
        }
    
        /// <summary>
        /// Asks the Requirement_Count function for a single scalar, returned as a one-element
        /// sequence of nullable ints. The filters string is passed through whole, with no parsing
        /// or validation in this method.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Requirement_Count(Nullable<int> userId, Nullable<int> projectId, string filters, Nullable<bool> includeDeleted)
        {
            // UserId comes first in this method, unlike in Requirement_Insert, where it is last.
            // Callers must pass arguments in this method's own order.
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            // A null filters argument becomes a string-typed NULL, which is distinct from an empty
            // filter string.
            ObjectParameter filtersParameter;
            if (filters != null)
            {
                filtersParameter = new ObjectParameter("Filters", filters);
            }
            else
            {
                filtersParameter = new ObjectParameter("Filters", typeof(string));
            }
    
            // A null includeDeleted is sent as NULL, not as false. How NULL is treated is decided
            // by the database function.
            ObjectParameter includeDeletedParameter;
            if (includeDeleted.HasValue)
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", includeDeleted);
            }
            else
            {
                includeDeletedParameter = new ObjectParameter("IncludeDeleted", typeof(bool));
            }
    
            // The result may hold a null element if the function returns NULL. Callers reading it
            // with .Value should check HasValue first.
            return this.ExecuteFunction<Nullable<int>>("Requirement_Count", userIdParameter, projectIdParameter, filtersParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Runs the group-level coverage function and materializes each returned row into a
        /// RequirementCoverageSummary. The same result type is used by
        /// Requirement_RetrieveCoverageSummary below. Unlike most methods here, this one is keyed
        /// by a project group id rather than a project id.
        /// </summary>
        public virtual ObjectResult<RequirementCoverageSummary> Requirement_RetrieveGroupCoverage(Nullable<int> projectGroupId, string requirementStatusesToIgnore, Nullable<bool> activeReleasesOnly, Nullable<bool> includeDeleted)
        {
            ObjectParameter projectGroupIdParameter;
            if (projectGroupId.HasValue)
            {
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            }
            else
            {
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
            }
    
            // The statuses to ignore travel as one string, handed through untouched. Any list
            // format inside it is defined by the database function.
            ObjectParameter requirementStatusesToIgnoreParameter;
            if (requirementStatusesToIgnore != null)
            {
                requirementStatusesToIgnoreParameter = new ObjectParameter("RequirementStatusesToIgnore", requirementStatusesToIgnore);
            }
            else
            {
                requirementStatusesToIgnoreParameter = new ObjectParameter("RequirementStatusesToIgnore", typeof(string));
            }
    
            // A null activeReleasesOnly is sent as a bool-typed NULL rather than being defaulted
            // here.
            ObjectParameter activeReleasesOnlyParameter;
            if (activeReleasesOnly.HasValue)
            {
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", activeReleasesOnly);
            }
            else
            {
                activeReleasesOnlyParameter = new ObjectParameter("ActiveReleasesOnly", typeof(bool));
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
    
            // Each result row is mapped onto RequirementCoverageSummary by the model's
            // function-import mapping. The rows come back in whatever order the function returns
            // them.
            return this.ExecuteFunction<RequirementCoverageSummary>("Requirement_RetrieveGroupCoverage", projectGroupIdParameter, requirementStatusesToIgnoreParameter, activeReleasesOnlyParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Runs Requirement_RetrieveNotCoveredCount and returns a sequence of nullable doubles.
        /// Although the name says count, the function import declares a double result, so callers
        /// receive a floating-point value. releaseId may be null, in which case it is sent as an
        /// int-typed NULL.
        /// </summary>
        public virtual ObjectResult<Nullable<double>> Requirement_RetrieveNotCoveredCount(Nullable<int> projectId, Nullable<int> releaseId, string requirementStatusesToIgnore)
        {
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
    
            // Same single-string pattern as in Requirement_RetrieveGroupCoverage. An empty string
            // is sent as-is, and only null becomes NULL.
            ObjectParameter requirementStatusesToIgnoreParameter;
            if (requirementStatusesToIgnore != null)
            {
                requirementStatusesToIgnoreParameter = new ObjectParameter("RequirementStatusesToIgnore", requirementStatusesToIgnore);
            }
            else
            {
                requirementStatusesToIgnoreParameter = new ObjectParameter("RequirementStatusesToIgnore", typeof(string));
            }
    
            // The scalar is wrapped in a sequence. Callers usually take the first element and must
            // handle it being null.
            return this.ExecuteFunction<Nullable<double>>("Requirement_RetrieveNotCoveredCount", projectIdParameter, releaseIdParameter, requirementStatusesToIgnoreParameter);
        }
    
        /// <summary>
        /// Returns coverage summary rows for one project and an optional release, using the same
        /// RequirementCoverageSummary shape as the group query. A null releaseId is passed as NULL,
        /// not dropped.
        /// </summary>
        public virtual ObjectResult<RequirementCoverageSummary> Requirement_RetrieveCoverageSummary(Nullable<int> projectId, Nullable<int> releaseId)
        {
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
    
            // There are only two parameters. Both must keep these exact names to bind to the
            // function import.
            return this.ExecuteFunction<RequirementCoverageSummary>("Requirement_RetrieveCoverageSummary", projectIdParameter, releaseIdParameter);
        }
    
        /// <summary>
        /// Returns RequirementIncidentCount rows for a project and release. numberOfRows and
        /// onlyIncludeWithOpenIncidents are passed straight through. Any row limit or filtering is
        /// applied by the database function, not here.
        /// </summary>
        public virtual ObjectResult<RequirementIncidentCount> Requirement_RetrieveIncidentCount(Nullable<int> projectId, Nullable<int> releaseId, Nullable<int> numberOfRows, Nullable<bool> onlyIncludeWithOpenIncidents)
        {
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
    
            // A null numberOfRows is sent as an int-typed NULL. Zero or a negative number is
            // passed unchanged.
            ObjectParameter numberOfRowsParameter;
            if (numberOfRows.HasValue)
            {
                numberOfRowsParameter = new ObjectParameter("NumberOfRows", numberOfRows);
            }
            else
            {
                numberOfRowsParameter = new ObjectParameter("NumberOfRows", typeof(int));
            }
    
            ObjectParameter onlyIncludeWithOpenIncidentsParameter;
            if (onlyIncludeWithOpenIncidents.HasValue)
            {
                onlyIncludeWithOpenIncidentsParameter = new ObjectParameter("OnlyIncludeWithOpenIncidents", onlyIncludeWithOpenIncidents);
            }
            else
            {
                onlyIncludeWithOpenIncidentsParameter = new ObjectParameter("OnlyIncludeWithOpenIncidents", typeof(bool));
            }
    
            // The rows are materialized lazily as RequirementIncidentCount objects when the result
            // is enumerated, and the result can be enumerated only once.
            return this.ExecuteFunction<RequirementIncidentCount>("Requirement_RetrieveIncidentCount", projectIdParameter, releaseIdParameter, numberOfRowsParameter, onlyIncludeWithOpenIncidentsParameter);
        }
    
        /// <summary>
        /// Like Requirement_Count but without a userId. It calls the separate
        /// Requirement_CountNonSummary function and returns its scalar as a one-element
        /// nullable-int sequence.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Requirement_CountNonSummary(Nullable<int> projectId, string filters, Nullable<bool> includeDeleted)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter filtersParameter;
            if (filters != null)
            {
                filtersParameter = new ObjectParameter("Filters", filters);
            }
            else
            {
                filtersParameter = new ObjectParameter("Filters", typeof(string));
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
    
            // The three parameters must keep these names to bind to the
            // Requirement_CountNonSummary import.
            return this.ExecuteFunction<Nullable<int>>("Requirement_CountNonSummary", projectIdParameter, filtersParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Returns the string result of Requirement_GetPreviousPeer for the given indent level. An
        /// empty sequence or a null element is possible, depending on what the function returns.
        /// </summary>
        public virtual ObjectResult<string> Requirement_GetPreviousPeer(Nullable<int> projectId, string indentLevel, Nullable<bool> includeDeleted)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            // The same indent-level string form used by the insert call is expected here. Nothing
            // in this method converts or checks it.
            ObjectParameter indentLevelParameter;
            if (indentLevel != null)
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", indentLevel);
            }
            else
            {
                indentLevelParameter = new ObjectParameter("IndentLevel", typeof(string));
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
    
            // The generic argument is string, so each returned value is materialized as a string,
            // possibly null.
            return this.ExecuteFunction<string>("Requirement_GetPreviousPeer", projectIdParameter, indentLevelParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Returns a sequence of nullable ints from Requirement_GetSelfAndChildren, which may hold
        /// many elements. Callers should enumerate it once, or copy it to a list, before running
        /// another command on this context.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Requirement_GetSelfAndChildren(Nullable<int> projectId, Nullable<int> requirementId, Nullable<bool> includeDeleted)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter requirementIdParameter;
            if (requirementId.HasValue)
            {
                requirementIdParameter = new ObjectParameter("RequirementId", requirementId);
            }
            else
            {
                requirementIdParameter = new ObjectParameter("RequirementId", typeof(int));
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
    
            // The result is lazy, so the database function runs when the sequence is enumerated,
            // not when this method returns.
            return this.ExecuteFunction<Nullable<int>>("Requirement_GetSelfAndChildren", projectIdParameter, requirementIdParameter, includeDeletedParameter);
        }
    
        /// <summary>
        /// Calls Requirement_Collapse without reading a result set. The int returned is what the
        /// non-generic ExecuteFunction reports as rows affected. If the database function
        /// suppresses row counts, that value can be -1 instead of a real count.
        /// </summary>
        public virtual int Requirement_Collapse(Nullable<int> userId, Nullable<int> projectId, Nullable<int> summaryRequirementId)
        {
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter summaryRequirementIdParameter;
            if (summaryRequirementId.HasValue)
            {
                summaryRequirementIdParameter = new ObjectParameter("SummaryRequirementId", summaryRequirementId);
            }
            else
            {
                summaryRequirementIdParameter = new ObjectParameter("SummaryRequirementId", typeof(int));
            }
    
            // No ObjectResult is produced here, so there is nothing to enumerate or dispose. Any
            // effect happens in the database before this returns.
            return this.ExecuteFunction("Requirement_Collapse", userIdParameter, projectIdParameter, summaryRequirementIdParameter);
        }
    
        /// <summary>
        /// Like Requirement_Collapse, but it identifies the target by an indent-level string rather
        /// than a requirement id. It returns the reported affected-row count.
        /// </summary>
        public virtual int Requirement_Expand(Nullable<int> userId, Nullable<int> projectId, string indentLevel)
        {
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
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
    
            // Parameter order follows this method's signature: user, project, then indent level.
            return this.ExecuteFunction("Requirement_Expand", userIdParameter, projectIdParameter, indentLevelParameter);
        }
    
        /// <summary>
        /// Calls Requirement_ExpandToLevel with an integer level and returns the reported
        /// affected-row count. Level is sent without a range check, so zero or a negative value
        /// reaches the function unchanged.
        /// </summary>
        public virtual int Requirement_ExpandToLevel(Nullable<int> userId, Nullable<int> projectId, Nullable<int> level)
        {
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter levelParameter;
            if (level.HasValue)
            {
                levelParameter = new ObjectParameter("Level", level);
            }
            else
            {
                levelParameter = new ObjectParameter("Level", typeof(int));
            }
    
            // Returns the count from the non-generic ExecuteFunction, as the other non-query calls
            // in this file do.
            return this.ExecuteFunction("Requirement_ExpandToLevel", userIdParameter, projectIdParameter, levelParameter);
        }
    
        /// <summary>
        /// Runs Requirement_Delete for a single id and returns the reported affected-row count. A
        /// null id is still sent, as an int-typed NULL. The result of that is left to the database
        /// function.
        /// </summary>
        public virtual int Requirement_Delete(Nullable<int> requirementId)
        {
            ObjectParameter requirementIdParameter;
            if (requirementId.HasValue)
            {
                requirementIdParameter = new ObjectParameter("RequirementId", requirementId);
            }
            else
            {
                requirementIdParameter = new ObjectParameter("RequirementId", typeof(int));
            }
    
            return this.ExecuteFunction("Requirement_Delete", requirementIdParameter);
        }
    
        /// <summary>
        /// Runs Requirement_DeleteNavigationData for one user and returns the reported affected-row
        /// count. A null userId is sent as NULL rather than being rejected here.
        /// </summary>
        public virtual int Requirement_DeleteNavigationData(Nullable<int> userId)
        {
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            return this.ExecuteFunction("Requirement_DeleteNavigationData", userIdParameter);
        }
    
        /// <summary>
        /// Calls Requirement_InsertFiller with a project, a name and an indent level, and returns
        /// the reported affected-row count. Unlike Requirement_Insert, it returns no sequence.
        /// </summary>
        public virtual int Requirement_InsertFiller(Nullable<int> projectId, string name, string indentLevel)
        {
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
    
            // All three values are passed in one call. An empty name or indent level is sent as an
            // empty string, and only null becomes NULL.
            return this.ExecuteFunction("Requirement_InsertFiller", projectIdParameter, nameParameter, indentLevelParameter);
        }
    
        /// <summary>
        /// Sends one requirement's positional and display values to Requirement_UpdatePositional
        /// and returns the reported affected-row count. Each null flag is sent as NULL, not false,
        /// so the caller decides whether null means unchanged or cleared according to the
        /// function's handling.
        /// </summary>
        public virtual int Requirement_UpdatePositional(Nullable<int> requirementId, Nullable<int> userId, Nullable<bool> isExpanded, Nullable<bool> isVisible, Nullable<bool> isSummary, string indentLevel)
        {
            ObjectParameter requirementIdParameter;
            if (requirementId.HasValue)
            {
                requirementIdParameter = new ObjectParameter("RequirementId", requirementId);
            }
            else
            {
                requirementIdParameter = new ObjectParameter("RequirementId", typeof(int));
            }
    
            ObjectParameter userIdParameter;
            if (userId.HasValue)
            {
                userIdParameter = new ObjectParameter("UserId", userId);
            }
            else
            {
                userIdParameter = new ObjectParameter("UserId", typeof(int));
            }
    
            ObjectParameter isExpandedParameter;
            if (isExpanded.HasValue)
            {
                isExpandedParameter = new ObjectParameter("IsExpanded", isExpanded);
            }
            else
            {
                isExpandedParameter = new ObjectParameter("IsExpanded", typeof(bool));
            }
    
            ObjectParameter isVisibleParameter;
            if (isVisible.HasValue)
            {
                isVisibleParameter = new ObjectParameter("IsVisible", isVisible);
            }
            else
            {
                isVisibleParameter = new ObjectParameter("IsVisible", typeof(bool));
            }
    
            ObjectParameter isSummaryParameter;
            if (isSummary.HasValue)
            {
                isSummaryParameter = new ObjectParameter("IsSummary", isSummary);
            }
            else
            {
                isSummaryParameter = new ObjectParameter("IsSummary", typeof(bool));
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
    
            // Six parameters are passed. Their names must match the import exactly, as in the
            // other calls.
            return this.ExecuteFunction("Requirement_UpdatePositional", requirementIdParameter, userIdParameter, isExpandedParameter, isVisibleParameter, isSummaryParameter, indentLevelParameter);
        }
    
        /// <summary>
        /// Calls Requirement_RefreshTaskTestInfo with a project, a requirement id, an indent level
        /// and two bool switches, and returns the reported affected-row count. Both switches are
        /// forwarded as given, so any status change depends on the database function reading them.
        /// </summary>
        public virtual int Requirement_RefreshTaskTestInfo(Nullable<int> projectId, Nullable<int> requirementId, string indentLevel, Nullable<bool> changeStatusFromTasks, Nullable<bool> changeStatusFromTestCases)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter requirementIdParameter;
            if (requirementId.HasValue)
            {
                requirementIdParameter = new ObjectParameter("RequirementId", requirementId);
            }
            else
            {
                requirementIdParameter = new ObjectParameter("RequirementId", typeof(int));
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
    
            // A null changeStatusFromTasks is sent as a bool-typed NULL, the same as the test-case
            // switch below.
            ObjectParameter changeStatusFromTasksParameter;
            if (changeStatusFromTasks.HasValue)
            {
                changeStatusFromTasksParameter = new ObjectParameter("ChangeStatusFromTasks", changeStatusFromTasks);
            }
            else
            {
                changeStatusFromTasksParameter = new ObjectParameter("ChangeStatusFromTasks", typeof(bool));
            }
    
            ObjectParameter changeStatusFromTestCasesParameter;
            if (changeStatusFromTestCases.HasValue)
            {
                changeStatusFromTestCasesParameter = new ObjectParameter("ChangeStatusFromTestCases", changeStatusFromTestCases);
            }
            else
            {
                changeStatusFromTestCasesParameter = new ObjectParameter("ChangeStatusFromTestCases", typeof(bool));
            }
    
            // The five parameters follow this method's signature order. Binding to the import is
            // by the quoted names.
            return this.ExecuteFunction("Requirement_RefreshTaskTestInfo", projectIdParameter, requirementIdParameter, indentLevelParameter, changeStatusFromTasksParameter, changeStatusFromTestCasesParameter);
        }
    
        /// <summary>
        /// Returns RequirementStatusCountInfo rows for a project, an importance id and a release.
        /// Any of the three can be null and is then sent as an int-typed NULL. The parameter order
        /// here puts importance before release, which differs from the other methods.
        /// </summary>
        public virtual ObjectResult<RequirementStatusCountInfo> Requirement_RetrieveCountByImportance(Nullable<int> projectId, Nullable<int> importanceId, Nullable<int> releaseId)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
            {
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            }
            else
            {
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
            }
    
            ObjectParameter importanceIdParameter;
            if (importanceId.HasValue)
            {
                importanceIdParameter = new ObjectParameter("ImportanceId", importanceId);
            }
            else
            {
                importanceIdParameter = new ObjectParameter("ImportanceId", typeof(int));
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
    
            // The rows are materialized lazily into RequirementStatusCountInfo, and the result can
            // be enumerated only once, like every ObjectResult returned by this class.
            return this.ExecuteFunction<RequirementStatusCountInfo>("Requirement_RetrieveCountByImportance", projectIdParameter, importanceIdParameter, releaseIdParameter);
        }
    }
}
