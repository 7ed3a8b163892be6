using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using Branonor.ElsaLix.DataModel;

namespace Branonor.ElsaLix.Common
{
    #region Contexts
    
    public partial class ElsaLixEntities : global::System.Data.Entity.Core.Objects.ObjectContext
    {
    	
        /// <summary>
        /// Updates the FocusOn Date of the specified Requirement
        /// </summary>
        public virtual global::System.Int32 Requirement_FocusOn(Nullable<int> userId, Nullable<int> requirementId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var requirementIdParameter = requirementId.HasValue ?
                new ObjectParameter("RequirementId", requirementId) :
                new ObjectParameter("RequirementId", typeof(int));
            return ExecuteFunction("Requirement_FocusOn"
            , userIdParameter
            , requirementIdParameter);
        }

        /// <summary>
        /// Deletes a task from the system
        /// </summary>
        /// <param name="taskId">the task&apos;s id to delete</param>
        public virtual global::System.Int32 Task_Delete(Nullable<int> taskId)
        {
            var taskIdParameter = taskId.HasValue ?
                new ObjectParameter("TaskId", taskId) :
                new ObjectParameter("TaskId", typeof(int));
            return ExecuteFunction("Task_Delete"
            , taskIdParameter);
        }

        /// <summary>
        /// Retrieves a summary of tasks for a product group&apos;s releases
        /// </summary>
        /// <param name="projectGroupId">The ID of the product group (or -1 to be skipped)</param>
        /// <param name="activeReleasesOnly">Should we limit to active releases only?</param>
        public virtual ObjectResult<Task_GroupSummary> Task_RetrieveGroupSummary(Nullable<int> projectGroupId, Nullable<bool> activeReleasesOnly)
        {
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new ObjectParameter("ProjectGroupId", projectGroupId) :
                new ObjectParameter("ProjectGroupId", typeof(int));
    
            var activeReleasesOnlyParameter = activeReleasesOnly.HasValue ?
                new ObjectParameter("ActiveReleasesOnly", activeReleasesOnly) :
                new ObjectParameter("ActiveReleasesOnly", typeof(bool));
            return base.ExecuteFunction<Task_GroupSummary>("Task_RetrieveGroupSummary",
                projectGroupIdParameter,
                activeReleasesOnlyParameter);
        }

        public virtual global::System.Int32 Message_PurgeOld(Nullable<global::System.DateTime> purgeDateTime, Nullable<bool> includeUnread)
        {
            var purgeDateTimeParameter = purgeDateTime.HasValue ?
                new ObjectParameter("PurgeDateTime", purgeDateTime) :
                new ObjectParameter("PurgeDateTime", typeof(global::System.DateTime));
    
            var includeUnreadParameter = includeUnread.HasValue ?
                new ObjectParameter("IncludeUnread", includeUnread) :
                new ObjectParameter("IncludeUnread", typeof(bool));
            return ExecuteFunction("Message_PurgeOld"
            , purgeDateTimeParameter
            , includeUnreadParameter);
        }
    
        /// <summary>
        /// Gets the duration estimate for the test cases in a release
        /// </summary>
        public virtual ObjectResult<Nullable<global::System.Int32>> TestCase_GetTotalReleaseDuration(Nullable<int> projectId, Nullable<int> releaseId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<global::System.Nullable<global::System.Int32>>("TestCase_GetTotalReleaseDuration",
                projectIdParameter,
                releaseIdParameter);
        }
    
        /// <summary>
        /// Gets the total estimate for a release
        /// </summary>
        public virtual ObjectResult<Nullable<global::System.Int32>> Requirement_GetReleaseEstimate(Nullable<int> projectId, Nullable<int> releaseId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<global::System.Nullable<global::System.Int32>>("Requirement_GetReleaseEstimate",
                projectIdParameter,
                releaseIdParameter);
        }

        /// <summary>
        /// Deletes an incident from the system
        /// </summary>
        /// <param name="incidentId">The ID of the incident to delete</param>
        public virtual global::System.Int32 Incident_Delete(Nullable<int> incidentId)
        {
            var incidentIdParameter = incidentId.HasValue ?
                new ObjectParameter("IncidentId", incidentId) :
                new ObjectParameter("IncidentId", typeof(int));
            return ExecuteFunction("Incident_Delete"
            , incidentIdParameter);
        }
    
        /// <summary>
        /// Retrieves information about the number of incidents by release/build linked to a test case
        /// </summary>
        /// <param name="projectId">The project ID to use</param>
        /// <param name="releaseId">The release ID to use</param>
        public virtual ObjectResult<IncidentTestCoverage> Incident_RetrieveTestCoverage(Nullable<int> projectId, Nullable<int> releaseId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<IncidentTestCoverage>("Incident_RetrieveTestCoverage",
                projectIdParameter,
                releaseIdParameter);
        }

        /// <summary>
        /// Retrieves the count of open incidents in each priority or severity levels for the selected project/release recursively
        /// </summary>
        /// <param name="projectId">The project ID</param>
        /// <param name="releaseId">The release ID</param>
        /// <param name="useSeverity">Cross-tab on severity (true) or priority (false)</param>
        /// <param name="useResolvedRelease">Should we use the specified release or the resolved release?</param>
        public virtual ObjectResult<IncidentOpenCountByPrioritySeverity> Incident_RetrieveOpenCountByPrioritySeverity(Nullable<int> projectId, Nullable<int> releaseId, Nullable<bool> useSeverity, Nullable<bool> useResolvedRelease)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
    
            var useSeverityParameter = useSeverity.HasValue ?
                new ObjectParameter("UseSeverity", useSeverity) :
                new ObjectParameter("UseSeverity", typeof(bool));
    
            var useResolvedReleaseParameter = useResolvedRelease.HasValue ?
                new ObjectParameter("UseResolvedRelease", useResolvedRelease) :
                new ObjectParameter("UseResolvedRelease", typeof(bool));
            return base.ExecuteFunction<IncidentOpenCountByPrioritySeverity>("Incident_RetrieveOpenCountByPrioritySeverity",
                projectIdParameter,
                releaseIdParameter,
                useSeverityParameter,
                useResolvedReleaseParameter);
        }

        /// <summary>
        /// Retrieves the count of open incidents in responsivness ranges for the requested product group
        /// </summary>
        /// <param name="projectGroupId">The product group ID (or -1 to ignore)</param>
        public virtual ObjectResult<IncidentAgeCount> Incident_RetrieveGroupAgingCount(Nullable<int> projectGroupId)
        {
            var projectGroupIdParameter = projectGroupId.HasValue ?
                new ObjectParameter("ProjectGroupId", projectGroupId) :
                new ObjectParameter("ProjectGroupId", typeof(int));
            return base.ExecuteFunction<IncidentAgeCount>("Incident_RetrieveGroupAgingCount",
                projectGroupIdParameter);
        }
    
        /// <summary>
        /// Retrieves the count of open incidents by their open/closed/blocked status for each priority level
        /// </summary>
        /// <param name="projectId">The project ID (or -1 to skip)</param>
        /// <param name="releaseId">The release ID (or -1 to skip)</param>
        /// <param name="priorityId">The priority ID (or -1 to skip)</param>
        /// <param name="incidentTypeId">The type ID (or -1 to skip)</param>
        /// <param name="useResolvedRelease">Use the resolved release or the target?</param>
        public virtual ObjectResult<IncidentStatusCount> Incident_RetrieveCountByPriority(Nullable<int> projectId, Nullable<int> releaseId, Nullable<int> priorityId, Nullable<int> incidentTypeId, Nullable<bool> useResolvedRelease, Nullable<bool> includeDeleted)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
    
            var priorityIdParameter = priorityId.HasValue ?
                new ObjectParameter("PriorityId", priorityId) :
                new ObjectParameter("PriorityId", typeof(int));
    
            var incidentTypeIdParameter = incidentTypeId.HasValue ?
                new ObjectParameter("IncidentTypeId", incidentTypeId) :
                new ObjectParameter("IncidentTypeId", typeof(int));
    
            var useResolvedReleaseParameter = useResolvedRelease.HasValue ?
                new ObjectParameter("UseResolvedRelease", useResolvedRelease) :
                new ObjectParameter("UseResolvedRelease", typeof(bool));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
            return base.ExecuteFunction<IncidentStatusCount>("Incident_RetrieveCountByPriority",
                projectIdParameter,
                releaseIdParameter,
                priorityIdParameter,
                incidentTypeIdParameter,
                useResolvedReleaseParameter,
                includeDeletedParameter);
        }
    
        /// <summary>
        /// Retrieves the count of open incidents by their open/closed/blocked status for each severity level
        /// </summary>
        /// <param name="projectId">The project ID (or -1 to skip)</param>
        /// <param name="releaseId">The release ID (or -1 to skip)</param>
        /// <param name="severityId">The severity ID (or -1 to skip)</param>
        /// <param name="incidentTypeId">The type ID (or -1 to skip)</param>
        /// <param name="useResolvedRelease">Use the resolved release or the target?</param>
        public virtual ObjectResult<IncidentStatusCount> Incident_RetrieveCountBySeverity(Nullable<int> projectId, Nullable<int> releaseId, Nullable<int> severityId, Nullable<int> incidentTypeId, Nullable<bool> useResolvedRelease, Nullable<bool> includeDeleted)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
    
            var severityIdParameter = severityId.HasValue ?
                new ObjectParameter("SeverityId", severityId) :
                new ObjectParameter("SeverityId", typeof(int));
    
            var incidentTypeIdParameter = incidentTypeId.HasValue ?
                new ObjectParameter("IncidentTypeId", incidentTypeId) :
                new ObjectParameter("IncidentTypeId", typeof(int));
    
            var useResolvedReleaseParameter = useResolvedRelease.HasValue ?
                new ObjectParameter("UseResolvedRelease", useResolvedRelease) :
                new ObjectParameter("UseResolvedRelease", typeof(bool));
    
            var includeDeletedParameter = includeDeleted.HasValue ?
                new ObjectParameter("IncludeDeleted", includeDeleted) :
                new ObjectParameter("IncludeDeleted", typeof(bool));
            return base.ExecuteFunction<IncidentStatusCount>("Incident_RetrieveCountBySeverity",
                projectIdParameter,
                releaseIdParameter,
                severityIdParameter,
                incidentTypeIdParameter,
                useResolvedReleaseParameter,
                includeDeletedParameter);
        }
    
        /// <summary>
        /// Retrieves the count of open incidents in responsivness ranges for the requested project
        /// </summary>
        /// <param name="projectId">The project ID</param>
        /// <param name="releaseId">The release ID (or -1 to ignore)</param>
        public virtual ObjectResult<IncidentAgeCount> Incident_RetrieveProjectAgingCount(Nullable<int> projectId, Nullable<int> releaseId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<IncidentAgeCount>("Incident_RetrieveProjectAgingCount",
                projectIdParameter,
                releaseIdParameter);
        }
    
        /// <summary>
        /// Returns all incidents linked to a test case, optionally only retrieving open incidents
        /// </summary>
        /// <param name="testCaseId">The test case id</param>
        /// <param name="isOpenOnly">Are only open incidents required?</param>
        public virtual ObjectResult<IncidentView> Incident_RetrieveByTestCase(Nullable<int> testCaseId, Nullable<bool> isOpenOnly)
        {
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            var isOpenOnlyParameter = isOpenOnly.HasValue ?
                new ObjectParameter("IsOpenOnly", isOpenOnly) :
                new ObjectParameter("IsOpenOnly", typeof(bool));
            return base.ExecuteFunction<IncidentView>("Incident_RetrieveByTestCase",
                testCaseIdParameter,
                isOpenOnlyParameter);
        }

        public ObjectResult<IncidentView> Incident_RetrieveByTestCase(Nullable<int> testCaseId, Nullable<bool> isOpenOnly, MergeOption mergeOption)
        {
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            var isOpenOnlyParameter = isOpenOnly.HasValue ?
                new ObjectParameter("IsOpenOnly", isOpenOnly) :
                new ObjectParameter("IsOpenOnly", typeof(bool));
            return base.ExecuteFunction<IncidentView>("Incident_RetrieveByTestCase", mergeOption,
                testCaseIdParameter,
                isOpenOnlyParameter);
        }
        /// <summary>
        /// DeleteByArtifact
        /// </summary>
        /// <param name="artifactTypeId">ArtifactTypeId</param>
        /// <param name="artifactId">ArtifactId</param>
        public virtual global::System.Int32 ArtifactLink_DeleteByArtifact(Nullable<int> artifactTypeId, Nullable<int> artifactId)
        {
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new ObjectParameter("ArtifactTypeId", typeof(int));
    
            var artifactIdParameter = artifactId.HasValue ?
                new ObjectParameter("ArtifactId", artifactId) :
                new ObjectParameter("ArtifactId", typeof(int));
            return ExecuteFunction("ArtifactLink_DeleteByArtifact"
            , artifactTypeIdParameter
            , artifactIdParameter);
        }
    
        /// <summary>
        /// RetrieveByArtifact
        /// </summary>
        /// <param name="artifactTypeId">ArtifactTypeId</param>
        /// <param name="artifactId">ArtifactId</param>
        public virtual ObjectResult<ArtifactLinkView> ArtifactLink_RetrieveByArtifact(Nullable<int> artifactTypeId, Nullable<int> artifactId)
        {
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new ObjectParameter("ArtifactTypeId", typeof(int));
    
            var artifactIdParameter = artifactId.HasValue ?
                new ObjectParameter("ArtifactId", artifactId) :
                new ObjectParameter("ArtifactId", typeof(int));
            return base.ExecuteFunction<ArtifactLinkView>("ArtifactLink_RetrieveByArtifact",
                artifactTypeIdParameter,
                artifactIdParameter);
        }

        public ObjectResult<ArtifactLinkView> ArtifactLink_RetrieveByArtifact(Nullable<int> artifactTypeId, Nullable<int> artifactId, MergeOption mergeOption)
        {
            var artifactTypeIdParameter = artifactTypeId.HasValue ?
                new ObjectParameter("ArtifactTypeId", artifactTypeId) :
                new ObjectParameter("ArtifactTypeId", typeof(int));
    
            var artifactIdParameter = artifactId.HasValue ?
                new ObjectParameter("ArtifactId", artifactId) :
                new ObjectParameter("ArtifactId", typeof(int));
            return base.ExecuteFunction<ArtifactLinkView>("ArtifactLink_RetrieveByArtifact", mergeOption,
                artifactTypeIdParameter,
                artifactIdParameter);
        }
    
        /// <summary>
        /// ArtifactLink_RetrieveByArtifactWithDestType
        /// </summary>
        /// <param name="sourceArtifactTypeId">SourceArtifactTypeId</param>
        /// <param name="sourceArtifactId">SourceArtifactId</param>
        /// <param name="destArtifactTypeId">DestArtifactTypeId</param>
        public virtual ObjectResult<ArtifactLinkView> ArtifactLink_RetrieveByArtifactWithDestType(Nullable<int> sourceArtifactTypeId, Nullable<int> sourceArtifactId, Nullable<int> destArtifactTypeId)
        {
            var sourceArtifactTypeIdParameter = sourceArtifactTypeId.HasValue ?
                new ObjectParameter("SourceArtifactTypeId", sourceArtifactTypeId) :
                new ObjectParameter("SourceArtifactTypeId", typeof(int));
    
            var sourceArtifactIdParameter = sourceArtifactId.HasValue ?
                new ObjectParameter("SourceArtifactId", sourceArtifactId) :
                new ObjectParameter("SourceArtifactId", typeof(int));
    
            var destArtifactTypeIdParameter = destArtifactTypeId.HasValue ?
                new ObjectParameter("DestArtifactTypeId", destArtifactTypeId) :
                new ObjectParameter("DestArtifactTypeId", typeof(int));
            return base.ExecuteFunction<ArtifactLinkView>("ArtifactLink_RetrieveByArtifactWithDestType",
                sourceArtifactTypeIdParameter,
                sourceArtifactIdParameter,
                destArtifactTypeIdParameter);
        }

        public ObjectResult<ArtifactLinkView> ArtifactLink_RetrieveByArtifactWithDestType(Nullable<int> sourceArtifactTypeId, Nullable<int> sourceArtifactId, Nullable<int> destArtifactTypeId, MergeOption mergeOption)
        {
            var sourceArtifactTypeIdParameter = sourceArtifactTypeId.HasValue ?
                new ObjectParameter("SourceArtifactTypeId", sourceArtifactTypeId) :
                new ObjectParameter("SourceArtifactTypeId", typeof(int));
    
            var sourceArtifactIdParameter = sourceArtifactId.HasValue ?
                new ObjectParameter("SourceArtifactId", sourceArtifactId) :
                new ObjectParameter("SourceArtifactId", typeof(int));
    
            var destArtifactTypeIdParameter = destArtifactTypeId.HasValue ?
                new ObjectParameter("DestArtifactTypeId", destArtifactTypeId) :
                new ObjectParameter("DestArtifactTypeId", typeof(int));
            return base.ExecuteFunction<ArtifactLinkView>("ArtifactLink_RetrieveByArtifactWithDestType", mergeOption,
                sourceArtifactTypeIdParameter,
                sourceArtifactIdParameter,
                destArtifactTypeIdParameter);
        }

        /// <summary>
        /// Reorders the specified requirements on a project-level
        /// </summary>
        /// <param name="projectId">The ID of the project to reorder</param>
        /// <param name="requirementIds">The list of requirement IDs in rank order</param>
        /// <param name="existingRank">The existing rank position of the first requirement to be moved</param>
        public virtual global::System.Int32 Requirement_UpdateRanks(Nullable<int> projectId, global::System.String requirementIds, Nullable<int> existingRank)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var requirementIdsParameter = requirementIds != null ?
                new ObjectParameter("RequirementIds", requirementIds) :
                new ObjectParameter("RequirementIds", typeof(global::System.String));
    
            var existingRankParameter = existingRank.HasValue ?
                new ObjectParameter("ExistingRank", existingRank) :
                new ObjectParameter("ExistingRank", typeof(int));
            return ExecuteFunction("Requirement_UpdateRanks"
            , projectIdParameter
            , requirementIdsParameter
            , existingRankParameter);
        }
    
        /// <summary>
        /// Reorders the specified incidents on a project-level
        /// </summary>
        /// <param name="projectId">The ID of the project to reorder</param>
        /// <param name="incidentIds">The list of incident IDs in rank order</param>
        /// <param name="existingRank">The existing rank position of the first incident to be moved</param>
        public virtual global::System.Int32 Incident_UpdateRanks(Nullable<int> projectId, global::System.String incidentIds, Nullable<int> existingRank)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var incidentIdsParameter = incidentIds != null ?
                new ObjectParameter("IncidentIds", incidentIds) :
                new ObjectParameter("IncidentIds", typeof(global::System.String));
    
            var existingRankParameter = existingRank.HasValue ?
                new ObjectParameter("ExistingRank", existingRank) :
                new ObjectParameter("ExistingRank", typeof(int));
            return ExecuteFunction("Incident_UpdateRanks"
            , projectIdParameter
            , incidentIdsParameter
            , existingRankParameter);
        }

        /// <summary>
        /// Retrieves the set of parameters from within a test case and performs substitution, also retrieves inherited ones
        /// </summary>
        /// <param name="testCaseId">The test case to retrieve from</param>
        /// <param name="includeInherited">Include inherited Parameters?</param>
        /// <param name="includeAlreadySet">Include parameters who we already have set?</param>
        public virtual ObjectResult<TestCaseParameter> TestCase_RetrieveParameters(Nullable<int> testCaseId, Nullable<bool> includeInherited, Nullable<bool> includeAlreadySet)
        {
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            var includeInheritedParameter = includeInherited.HasValue ?
                new ObjectParameter("IncludeInherited", includeInherited) :
                new ObjectParameter("IncludeInherited", typeof(bool));
    
            var includeAlreadySetParameter = includeAlreadySet.HasValue ?
                new ObjectParameter("IncludeAlreadySet", includeAlreadySet) :
                new ObjectParameter("IncludeAlreadySet", typeof(bool));
            return base.ExecuteFunction<TestCaseParameter>("TestCase_RetrieveParameters",
                testCaseIdParameter,
                includeInheritedParameter,
                includeAlreadySetParameter);
        }

        public ObjectResult<TestCaseParameter> TestCase_RetrieveParameters(Nullable<int> testCaseId, Nullable<bool> includeInherited, Nullable<bool> includeAlreadySet, MergeOption mergeOption)
        {
            var testCaseIdParameter = testCaseId.HasValue ?
                new ObjectParameter("TestCaseId", testCaseId) :
                new ObjectParameter("TestCaseId", typeof(int));
    
            var includeInheritedParameter = includeInherited.HasValue ?
                new ObjectParameter("IncludeInherited", includeInherited) :
                new ObjectParameter("IncludeInherited", typeof(bool));
    
            var includeAlreadySetParameter = includeAlreadySet.HasValue ?
                new ObjectParameter("IncludeAlreadySet", includeAlreadySet) :
                new ObjectParameter("IncludeAlreadySet", typeof(bool));
            return base.ExecuteFunction<TestCaseParameter>("TestCase_RetrieveParameters", mergeOption,
                testCaseIdParameter,
                includeInheritedParameter,
                includeAlreadySetParameter);
        }
    
        /// <summary>
        /// Add a test case to a requirement in a specific release making a copy record
        /// </summary>
        /// <param name="projectId">The ID of the project</param>
        /// <param name="requirementId">The ID of the requirement</param>
        /// <param name="releaseId">The ID of the release</param>
        /// <param name="recordHistory">Should we create a history record?</param>
        /// <param name="userId">The ID of the user</param>
        public virtual global::System.Int32 TestCase_AddToRequirementRelease(Nullable<int> projectId, Nullable<int> requirementId, Nullable<int> releaseId, Nullable<bool> recordHistory, Nullable<int> userId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var requirementIdParameter = requirementId.HasValue ?
                new ObjectParameter("RequirementId", requirementId) :
                new ObjectParameter("RequirementId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
    
            var recordHistoryParameter = recordHistory.HasValue ?
                new ObjectParameter("RecordHistory", recordHistory) :
                new ObjectParameter("RecordHistory", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
            return ExecuteFunction("TestCase_AddToRequirementRelease"
            , projectIdParameter
            , requirementIdParameter
            , releaseIdParameter
            , recordHistoryParameter
            , userIdParameter);
        }

        /// <summary>
        /// Retrieves the project resources for a release
        /// </summary>
        /// <param name="projectId">The ID of the project</param>
        /// <param name="releaseId">The ID of the release</param>
        public virtual ObjectResult<ProjectResourceView> Project_RetrieveResourcesByRelease(Nullable<int> projectId, Nullable<int> releaseId)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<ProjectResourceView>("Project_RetrieveResourcesByRelease",
                projectIdParameter,
                releaseIdParameter);
        }

        public ObjectResult<ProjectResourceView> Project_RetrieveResourcesByRelease(Nullable<int> projectId, Nullable<int> releaseId, MergeOption mergeOption)
        {
            var projectIdParameter = projectId.HasValue ?
                new ObjectParameter("ProjectId", projectId) :
                new ObjectParameter("ProjectId", typeof(int));
    
            var releaseIdParameter = releaseId.HasValue ?
                new ObjectParameter("ReleaseId", releaseId) :
                new ObjectParameter("ReleaseId", typeof(int));
            return base.ExecuteFunction<ProjectResourceView>("Project_RetrieveResourcesByRelease", mergeOption,
                projectIdParameter,
                releaseIdParameter);
        }
    }

    #endregion
}
