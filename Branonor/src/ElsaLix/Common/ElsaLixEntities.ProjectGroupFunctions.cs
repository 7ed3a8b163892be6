/*
 * Exposes database functions as methods on the ElsaLix object context. Each method wraps its
 * arguments in Entity Framework ObjectParameter objects and calls ExecuteFunction with the
 * function's name. A nullable argument with no value becomes a typed parameter that holds no
 * value, so every call still supplies every named parameter. Methods returning int pass back the
 * affected-row count from ExecuteFunction, and the retrieve methods return an ObjectResult to
 * enumerate. The methods share no state beyond the context itself and need no particular call
 * order.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using Branonor.ElsaLix.DataModel;
 
namespace Branonor.ElsaLix.Common
{
    public partial class ElsaLixEntities : ObjectContext
    {
        /// <summary>
        /// Deletes all of the history records associated with a specifc artifact
        /// </summary>
        /// <returns>Returns the number of records updated</returns>
        /// <remarks>
        /// If you leave out the UserID, Workspace ID or Date Range fields they will be set to NULL
        /// </remarks>
        public virtual int SystemHistory_PurgeArtifact(Nullable<int> userId, Nullable<int> workspaceTypeId, Nullable<int> workspaceId, Nullable<int> artifactTypeId, Nullable<int> artifactId, string artifactName, Nullable<int> changeTypeId)
        {
            // Building a parameter from typeof(int) instead of a value leaves its Value null but
            // still declares its type, so the function receives a UserId of the right type when no
            // id is given.
            ObjectParameter userIdParameter;
            if (userId.HasValue)
                userIdParameter = new ObjectParameter("UserId", userId);
            else
                userIdParameter = new ObjectParameter("UserId", typeof(int));
    
            // Same value-or-typed-null pattern as UserId; each argument gets its own parameter
            // even when most are null.
            ObjectParameter workspaceTypeIdParameter;
            if (workspaceTypeId.HasValue)
                workspaceTypeIdParameter = new ObjectParameter("WorkspaceTypeId", workspaceTypeId);
            else
                workspaceTypeIdParameter = new ObjectParameter("WorkspaceTypeId", typeof(int));
    
            ObjectParameter workspaceIdParameter;
            if (workspaceId.HasValue)
                workspaceIdParameter = new ObjectParameter("WorkspaceId", workspaceId);
            else
                workspaceIdParameter = new ObjectParameter("WorkspaceId", typeof(int));
    
            ObjectParameter artifactTypeIdParameter;
            if (artifactTypeId.HasValue)
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", artifactTypeId);
            else
                artifactTypeIdParameter = new ObjectParameter("ArtifactTypeId", typeof(int));
    
            // A null ArtifactId is sent as null rather than skipped, so the function itself
            // decides how a missing id narrows or widens the purge.
            ObjectParameter artifactIdParameter;
            if (artifactId.HasValue)
                artifactIdParameter = new ObjectParameter("ArtifactId", artifactId);
            else
                artifactIdParameter = new ObjectParameter("ArtifactId", typeof(int));
    
            // Strings are tested against null only, so an empty string is passed as a real value,
            // not as null.
            ObjectParameter artifactNameParameter;
            if (artifactName != null)
                artifactNameParameter = new ObjectParameter("ArtifactName", artifactName);
            else
                artifactNameParameter = new ObjectParameter("ArtifactName", typeof(string));
    
            ObjectParameter changeTypeIdParameter;
            if (changeTypeId.HasValue)
                changeTypeIdParameter = new ObjectParameter("ChangeTypeId", changeTypeId);
            else
                changeTypeIdParameter = new ObjectParameter("ChangeTypeId", typeof(int));
    
            // The name must match a function import in the model, and each parameter name must
            // match one of its parameters, or the call fails at run time; the int returned is the
            // row count the database reports.
            return ExecuteFunction("SystemHistory_PurgeArtifact", userIdParameter, workspaceTypeIdParameter, workspaceIdParameter, artifactTypeIdParameter, artifactIdParameter, artifactNameParameter, changeTypeIdParameter);
        }
    
        public virtual int ProjectGroupMilestone_RefreshReleaseData(Nullable<int> projectGroupMilestoneId)
        {
            // A null milestone id reaches the function as a typed null; nothing here rejects it.
            ObjectParameter projectGroupMilestoneIdParameter;
            if (projectGroupMilestoneId.HasValue)
                projectGroupMilestoneIdParameter = new ObjectParameter("ProjectGroupMilestoneId", projectGroupMilestoneId);
            else
                projectGroupMilestoneIdParameter = new ObjectParameter("ProjectGroupMilestoneId", typeof(int));
    
            // Returns the affected-row count, which may be zero if nothing was refreshed.
            return ExecuteFunction("ProjectGroupMilestone_RefreshReleaseData", projectGroupMilestoneIdParameter);
        }
    
        public virtual int ProjectGroupMilestone_RefreshProjectGroupRequirementData(Nullable<int> projectGroupMilestoneId)
        {
            ObjectParameter projectGroupMilestoneIdParameter;
            if (projectGroupMilestoneId.HasValue)
                projectGroupMilestoneIdParameter = new ObjectParameter("ProjectGroupMilestoneId", projectGroupMilestoneId);
            else
                projectGroupMilestoneIdParameter = new ObjectParameter("ProjectGroupMilestoneId", typeof(int));
    
            // Same single-parameter shape as the release refresh above, but it calls a different
            // function.
            return ExecuteFunction("ProjectGroupMilestone_RefreshProjectGroupRequirementData", projectGroupMilestoneIdParameter);
        }
    
        public virtual int ProjectGroupRequirement_RefreshRequirementData(Nullable<int> projectGroupRequirementId)
        {
            // The requirement id is the only input; a missing value is forwarded as a typed null.
            ObjectParameter projectGroupRequirementIdParameter;
            if (projectGroupRequirementId.HasValue)
                projectGroupRequirementIdParameter = new ObjectParameter("ProjectGroupRequirementId", projectGroupRequirementId);
            else
                projectGroupRequirementIdParameter = new ObjectParameter("ProjectGroupRequirementId", typeof(int));
    
            return ExecuteFunction("ProjectGroupRequirement_RefreshRequirementData", projectGroupRequirementIdParameter);
        }
    
        /// <summary>
        /// The generic overload returns a sequence of nullable ints that can be enumerated only
        /// once, so callers should read it once or copy it.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> ProjectGroupRequirement_RetrieveMinRank(Nullable<int> projectGroupId)
        {
            ObjectParameter projectGroupIdParameter;
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            // An element may itself be null, so callers must handle a result with no value.
            return ExecuteFunction<Nullable<int>>("ProjectGroupRequirement_RetrieveMinRank", projectGroupIdParameter);
        }
    
        public virtual int ProjectGroupRequirement_SetDefaultRanks(Nullable<int> projectGroupId, Nullable<int> priorityId)
        {
            // Both ids use the same typed-null fallback, so either can be left out independently.
            ObjectParameter projectGroupIdParameter;
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            ObjectParameter priorityIdParameter;
            if (priorityId.HasValue)
                priorityIdParameter = new ObjectParameter("PriorityId", priorityId);
            else
                priorityIdParameter = new ObjectParameter("PriorityId", typeof(int));
    
            // Returns the count of rows the function changed.
            return ExecuteFunction("ProjectGroupRequirement_SetDefaultRanks", projectGroupIdParameter, priorityIdParameter);
        }
    
        public virtual int ProjectGroupRequirement_UpdateRanks(Nullable<int> projectGroupId, string capabilityIds, Nullable<int> existingRank)
        {
            ObjectParameter projectGroupIdParameter;
            if (projectGroupId.HasValue)
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", projectGroupId);
            else
                projectGroupIdParameter = new ObjectParameter("ProjectGroupId", typeof(int));
    
            // The ids are passed as one string, unchanged; any splitting or parsing of it happens
            // inside the database function.
            ObjectParameter capabilityIdsParameter;
            if (capabilityIds != null)
                capabilityIdsParameter = new ObjectParameter("CapabilityIds", capabilityIds);
            else
                capabilityIdsParameter = new ObjectParameter("CapabilityIds", typeof(string));
    
            // A null existing rank is still sent as an int-typed parameter, so the function can
            // tell it was not supplied.
            ObjectParameter existingRankParameter;
            if (existingRank.HasValue)
                existingRankParameter = new ObjectParameter("ExistingRank", existingRank);
            else
                existingRankParameter = new ObjectParameter("ExistingRank", typeof(int));
    
            // Parameter order here follows the method signature, but each one carries its own name
            // for the function.
            return ExecuteFunction("ProjectGroupRequirement_UpdateRanks", projectGroupIdParameter, capabilityIdsParameter, existingRankParameter);
        }
    
        /// <summary>
        /// Returns ProjectUserAdminView rows; this overload uses the context's default merge
        /// option, AppendOnly.
        /// </summary>
        public virtual ObjectResult<ProjectUserAdminView> Project_RetrieveNonMembers(Nullable<int> projectId)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            // The results are materialized as ProjectUserAdminView objects and tracked by this
            // context.
            return ExecuteFunction<ProjectUserAdminView>("Project_RetrieveNonMembers", projectIdParameter);
        }
    
        /// <summary>
        /// This overload is not virtual and lets the caller choose how returned rows merge with
        /// objects the context already tracks; for example, NoTracking returns detached objects.
        /// </summary>
        public ObjectResult<ProjectUserAdminView> Project_RetrieveNonMembers(Nullable<int> projectId, MergeOption mergeOption)
        {
            ObjectParameter projectIdParameter;
            if (projectId.HasValue)
                projectIdParameter = new ObjectParameter("ProjectId", projectId);
            else
                projectIdParameter = new ObjectParameter("ProjectId", typeof(int));
    
            // The merge option is passed before the parameters, as this ExecuteFunction overload
            // requires.
            return ExecuteFunction<ProjectUserAdminView>("Project_RetrieveNonMembers", mergeOption, projectIdParameter);
        }
    }
}
