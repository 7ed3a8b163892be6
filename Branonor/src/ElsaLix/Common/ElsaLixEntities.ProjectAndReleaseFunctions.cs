using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.SqlTypes;
using Branonor.ElsaLix.DataModel;
using Branonor.ElsaLix.DataModel.Custom;

namespace Branonor.ElsaLix.Common
{
    public partial class ElsaLixEntities
    {
        /// <summary>
        /// Updates the attachments flag
        /// </summary>
        /// <param name="artifactTypeId">The type of the artifact</param>
        /// <param name="artifactId">The id of the artifact</param>
        /// <param name="hasAttachments">Does artifact have attachments?</param>
        public virtual int Attachment_UpdateArtifactFlag(Nullable<int> artifactTypeId, Nullable<int> artifactId, Nullable<bool> hasAttachments)
        {
            // Every wrapper here passes a missing argument as an ObjectParameter built from a type
            // rather than a value. That gives a null with a known type, so the store function
            // receives a typed null for that argument. The call binds to
            // ObjectContext's own non-generic ExecuteFunction, which returns the number of rows
            // affected as reported by the store. It does not return any value that the procedure
            // itself produces.
            return this.ExecuteFunction("Attachment_UpdateArtifactFlag",
                artifactTypeId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int)),
                artifactId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", artifactId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", typeof(int)),
                hasAttachments.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("HasAttachments", hasAttachments.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("HasAttachments", typeof(bool)));
        }
        /// <summary>
        /// Removes the specified attachment association from an artifact.
        /// </summary>
        /// <param name="artifactTypeId">The artifact type</param>
        /// <param name="artifactId">The id of the artifact</param>
        /// <param name="attachmentId">The id of the attachment</param>
        /// <param name="projectId">The id of the project</param>
        /// <returns>Procedure return value</returns>
        public virtual int Attachment_RemoveFromArtifact(Nullable<int> artifactTypeId, Nullable<int> artifactId, Nullable<int> attachmentId, Nullable<int> projectId)
        {
            // The function name and each parameter name are plain strings. They must match the
            // function import in the model exactly, because a mismatch only shows up when the call
            // runs. This call sends four typed arguments. Any of them may be null, and the
            // procedure decides what a null means.
            return this.ExecuteFunction("Attachment_RemoveFromArtifact",
                artifactTypeId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int)),
                artifactId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", artifactId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", typeof(int)),
                attachmentId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("AttachmentId", attachmentId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("AttachmentId", typeof(int)),
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }
        /// <summary>
        /// Deletes an attachment
        /// </summary>
        /// <param name="attachmentId">The id of the attachment to delete</param>
        /// <param name="projectId">The id of the project</param>
        public virtual int Attachment_Delete(Nullable<int> attachmentId, Nullable<int> projectId)
        {
            // This deletes by attachment id with the project id alongside it. Both arguments go
            // through as typed nulls when absent, and the return value is the store's affected-row
            // count.
            return this.ExecuteFunction("Attachment_Delete",
                attachmentId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("AttachmentId", attachmentId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("AttachmentId", typeof(int)),
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }
        /// <summary>
        /// Deletes the default attachment types and folders for a specific project - usually used before a project is deleted
        /// </summary>
        /// <param name="projectId">The id of the Project to clear</param>
        public virtual int Attachment_DeleteTypesFoldersForProject(Nullable<int> projectId)
        {
            // According to the summary above, this is meant to run before a project is deleted. It
            // takes only the project id.
            return this.ExecuteFunction("Attachment_DeleteTypesFoldersForProject",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes an existing project role
        /// </summary>
        /// <param name="projectRoleId">The project role ID</param>
        public virtual int Project_DeleteProjectRole(Nullable<int> projectRoleId)
        {
            // This takes only the role id. The return value is the store's affected-row count.
            return this.ExecuteFunction("Project_DeleteProjectRole",
                projectRoleId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectRoleId", projectRoleId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectRoleId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's associations
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteAssociations(Nullable<int> projectId)
        {
            // This is one of the per-project delete wrappers. Each takes just the project id and
            // sends a typed null int when it is absent.
            return this.ExecuteFunction("Project_DeleteAssociations",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's data mappings
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteDataMappings(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteDataMappings",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's incidents
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteIncidents(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteIncidents",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's test runs
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteTestRuns(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteTestRuns",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's test sets
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteTestSets(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteTestSets",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's test cases and tasks
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteTestCasesTasks(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteTestCasesTasks",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's requirements
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteRequirements(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteRequirements",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of the custom properties for a Project
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteCustomProperties(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteCustomProperties",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes a Project
        /// </summary>
        /// <param name="projectId">The id of the project to delete</param>
        public virtual int Project_Delete(Nullable<int> projectId)
        {
            // This removes the project row itself. The separate Project_Delete* wrappers each take
            // the same project id, and in what order callers run them is up to the calling code.
            return this.ExecuteFunction("Project_Delete",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's reports
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteReports(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteReports",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Deletes all of a Project's releases automation hosts
        /// </summary>
        /// <param name="projectId">The id of the Project</param>
        public virtual int Project_DeleteReleasesAutomation(Nullable<int> projectId)
        {
            // This has the same single project id argument and the same typed-null handling as the
            // other per-project deletes.
            return this.ExecuteFunction("Project_DeleteReleasesAutomation",
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        /// <summary>
        /// Retrieves the list of project-view permission links configured for the project
        /// </summary>
        /// <param name="userId">The user to filter the permissions on</param>
        public virtual ObjectResult<ProjectViewPermission> Project_RetrieveViewPermissions(Nullable<int> userId)
        {
            // Unlike the delete wrappers, this uses the generic ExecuteFunction and returns the
            // rows as ProjectViewPermission objects. The result can be enumerated only once. A
            // null userId is sent as a typed null int.
            return base.ExecuteFunction<ProjectViewPermission>("Project_RetrieveViewPermissions",
                userId.HasValue?
                    new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value) :
                    new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)));
        }

        /// <summary>
        /// Deletes the list of change sets for a given artifact
        /// </summary>
        /// <param name="artifactTypeId">The artifact type</param>
        /// <param name="artifactId">The artifact being deleted</param>
        /// <param name="projectId">The containing project</param>
        public virtual int History_DeleteChangeSets(Nullable<int> artifactTypeId, Nullable<int> artifactId, Nullable<int> projectId)
        {
            // This passes artifact type, artifact id and project as typed ints, each a typed null
            // when absent. The int returned is the affected-row count reported by the store, not a
            // number of change sets.
            return this.ExecuteFunction("History_DeleteChangeSets",
                artifactTypeId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", artifactTypeId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactTypeId", typeof(int)),
                artifactId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", artifactId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ArtifactId", typeof(int)),
                projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)));
        }

        #region Additional Release Procedures

        /// <summary>
        /// Retrieves the list of releases in a project, including
        /// the project this is associated with to support custom properties.
        /// </summary>
        /// <param name="userId">The user to display the navigation for</param>
        /// <param name="projectId">The id of the project to retrieve the tree for</param>
        /// <param name="filters">The XML list of filters</param>
        /// <param name="startRow">The first row to display</param>
        /// <param name="numRows">The number of rows to return</param>
        /// <param name="incDeleted">Do we show deleted releases</param>
        /// <returns>List of releases</returns>
        public virtual ObjectResult<ReleaseView> Release_Retrieve(
            Nullable<int> userId,
            Nullable<int> projectId,
            System.String filters,
            Nullable<int> startRow,
            Nullable<int> numRows,
            Nullable<bool> incDeleted)
        {
            // The generic ExecuteFunction runs the procedure as soon as it is called. It returns
            // an ObjectResult that can be enumerated only once, so callers that need the rows
            // twice must copy them into a list first. A null filters string is sent as a typed
            // null string, not as an empty string.
            return base.ExecuteFunction<ReleaseView>("Release_Retrieve",
                userId.HasValue?
                    new ObjectParameter("UserId", userId.Value):
                    new ObjectParameter("UserId", typeof(int)),
                projectId.HasValue?
                    new ObjectParameter("ProjectId", projectId.Value):
                    new ObjectParameter("ProjectId", typeof(int)),
                filters != null?
                    new ObjectParameter("Filters", filters):
                    new ObjectParameter("Filters", typeof(string)),
                startRow.HasValue?
                    new ObjectParameter("StartRow", startRow.Value):
                    new ObjectParameter("StartRow", typeof(int)),
                numRows.HasValue?
                    new ObjectParameter("NumRows", numRows.Value):
                    new ObjectParameter("NumRows", typeof(int)),
                incDeleted.HasValue?
                    new ObjectParameter("IncDeleted", incDeleted.Value):
                    new ObjectParameter("IncDeleted", typeof(bool)));
        }

        /// <summary>
        /// Retrieves the list of releases in a project, including
        /// the project this is associated with to support custom properties.
        /// </summary>
        /// <param name="userId">The user to display the navigation for</param>
        /// <param name="projectId">The id of the project to retrieve the tree for</param>
        /// <param name="filters">The filter string</param>
        /// <param name="startRow">The first row to display</param>
        /// <param name="numRows">The number of rows to return</param>
        /// <param name="incDeleted">Do we show deleted releases</param>
        /// <param name="mergeOption">Object merge options</param>
        /// <returns>List of releases</returns>
        public ObjectResult<ReleaseView> Release_Retrieve(
            Nullable<int> userId,
            Nullable<int> projectId,
            System.String filters,
            Nullable<int> startRow,
            Nullable<int> numRows,
            Nullable<bool> incDeleted,
            MergeOption mergeOption)
        {
            // This overload is not virtual, unlike the six-argument one above. A subclass or test
            // double that overrides the virtual version will not intercept calls that pass a
            // MergeOption. The merge option controls how the returned rows are merged with objects
            // the context is already tracking.
            return base.ExecuteFunction<ReleaseView>("Release_Retrieve", mergeOption,
                userId.HasValue?
                    new ObjectParameter("UserId", userId.Value):
                    new ObjectParameter("UserId", typeof(int)),
                projectId.HasValue?
                    new ObjectParameter("ProjectId", projectId.Value):
                    new ObjectParameter("ProjectId", typeof(int)),
                filters != null?
                    new ObjectParameter("Filters", filters):
                    new ObjectParameter("Filters", typeof(string)),
                startRow.HasValue?
                    new ObjectParameter("StartRow", startRow.Value):
                    new ObjectParameter("StartRow", typeof(int)),
                numRows.HasValue?
                    new ObjectParameter("NumRows", numRows.Value):
                    new ObjectParameter("NumRows", typeof(int)),
                incDeleted.HasValue?
                    new ObjectParameter("IncDeleted", incDeleted.Value):
                    new ObjectParameter("IncDeleted", typeof(bool)));
        }


        /// <summary>
        /// Retrieves a list of releases based on a number of filter conditions
        /// </summary>
        /// <param name="userId">The user Id of the current user</param>
        /// <param name="projectId">The project to filter the releases on</param>
        /// <param name="filterSort">Parameters to filter the dataset</param>
        /// <param name="numRows">The max number of rows that need to be returned</param>
        /// <param name="includeDeleted">Should we include deleted artifacts?</param>
        /// <param name="onlyShowVisible">Should we only show visible artifacts?</param>
        /// <returns>List of releases</returns>
        public virtual ObjectResult<ReleaseView> Release_RetrieveCustom(
            Nullable<int> userId,
            Nullable<int> projectId,
            System.String filterSort,
            Nullable<int> numRows,
            Nullable<bool> includeDeleted,
            Nullable<bool> onlyShowVisible)
        {
            // filterSort goes through as a single string, and a null here becomes a typed null
            // string. numRows caps how many rows come back, while includeDeleted and
            // onlyShowVisible are passed through unchanged when given and as typed nulls when
            // absent.
            return base.ExecuteFunction<ReleaseView>("Release_RetrieveCustom",
                   userId.HasValue ? new ObjectParameter("UserId", userId.Value) : new ObjectParameter("UserId", typeof(int)),
                   projectId.HasValue ? new ObjectParameter("ProjectId", projectId.Value) : new ObjectParameter("ProjectId", typeof(int)),
                   filterSort != null ? new ObjectParameter("FilterSort", filterSort) : new ObjectParameter("FilterSort", typeof(string)),
                   numRows.HasValue ? new ObjectParameter("NumRows", numRows.Value) : new ObjectParameter("NumRows", typeof(int)),
                   includeDeleted.HasValue ? new ObjectParameter("IncludeDeleted", includeDeleted.Value) : new ObjectParameter("IncludeDeleted", typeof(bool)),
                   onlyShowVisible.HasValue ? new ObjectParameter("OnlyShowVisible", onlyShowVisible.Value) : new ObjectParameter("OnlyShowVisible", typeof(bool)));
        }

        /// <summary>
        /// Retrieves a list of releases based on a number of filter conditions
        /// </summary>
        /// <param name="userId">The user Id of the current user</param>
        /// <param name="projectId">The project to filter the releases on</param>
        /// <param name="filterSort">Parameters to filter the dataset</param>
        /// <param name="numRows">The max number of rows that need to be returned</param>
        /// <param name="includeDeleted">Should we include deleted artifacts?</param>
        /// <param name="onlyShowVisible">Should we only show visible artifacts?</param>
        /// <param name="mergeOption">Object merge options</param>
        /// <returns>List of releases</returns>
        public ObjectResult<ReleaseView> Release_RetrieveCustom(
            Nullable<int> userId,
            Nullable<int> projectId,
            System.String filterSort,
            Nullable<int> numRows,
            Nullable<bool> includeDeleted,
            Nullable<bool> onlyShowVisible,
            MergeOption mergeOption)
        {
            // This overload is also non-virtual, so overriding the virtual Release_RetrieveCustom
            // leaves calls that pass a MergeOption untouched. Apart from the merge option, the
            // parameters and their null handling match the version above, so any change to one
            // should be made to both.
            return base.ExecuteFunction<ReleaseView>("Release_RetrieveCustom", mergeOption,
                   userId.HasValue ? new ObjectParameter("UserId", userId.Value) : new ObjectParameter("UserId", typeof(int)),
                   projectId.HasValue ? new ObjectParameter("ProjectId", projectId.Value) : new ObjectParameter("ProjectId", typeof(int)),
                   filterSort != null ? new ObjectParameter("FilterSort", filterSort) : new ObjectParameter("FilterSort", typeof(string)),
                   numRows.HasValue ? new ObjectParameter("NumRows", numRows.Value) : new ObjectParameter("NumRows", typeof(int)),
                   includeDeleted.HasValue ? new ObjectParameter("IncludeDeleted", includeDeleted.Value) : new ObjectParameter("IncludeDeleted", typeof(bool)),
                   onlyShowVisible.HasValue ? new ObjectParameter("OnlyShowVisible", onlyShowVisible.Value) : new ObjectParameter("OnlyShowVisible", typeof(bool)));
        }

        /// <summary>
        /// Determines the number of releases that exist within a given project based on the current filters
        /// </summary>
        /// <param name="userId">The user Id of the current user</param>
        /// <param name="projectId">The project to filter the releases on</param>
        /// <param name="filters">Parameters to filter the dataset</param>
        /// <param name="includeDeleted">Should we include deleted artifacts?</param>
        /// <returns>Count of releases</returns>
        public virtual ObjectResult<System.Nullable<int>> Release_Count(
            Nullable<int> userId,
            Nullable<int> projectId,
            System.String filters,
            Nullable<bool> includeDeleted)
        {
            // The count comes back as a one-shot result set of nullable ints, not as a plain int.
            // Callers have to enumerate it, take the first element and allow for that element
            // being null. The filters string should match the one given to Release_Retrieve, or
            // the count and the page will disagree.
            return this.ExecuteFunction<System.Nullable<int>>("Release_Count",
                 userId.HasValue ? new ObjectParameter("UserId", userId.Value) : new ObjectParameter("UserId", typeof(int)),
                 projectId.HasValue ? new ObjectParameter("ProjectId", projectId.Value) : new ObjectParameter("ProjectId", typeof(int)),
                 filters != null ? new ObjectParameter("Filters", filters) : new ObjectParameter("Filters", typeof(string)),
                 includeDeleted.HasValue ? new ObjectParameter("IncludeDeleted", includeDeleted.Value) : new ObjectParameter("IncludeDeleted", typeof(bool)));
        }

        /// <summary>
        /// Returns the release id itself and any iterations under the release. Used when checking that we can delet
        /// a particular release
        /// </summary>
        /// <param name="projectId">The project to filter the releases on</param>
        /// <param name="releaseId">Parameters to filter the returned data on</param>
        /// <param name="includeDeleted">Should we include deleted artifacts?</param>
        /// <returns>List of release ids</returns>
        public virtual ObjectResult<System.Nullable<int>> Release_GetSelfAndIterations(
            Nullable<int> projectId,
            Nullable<int> releaseId,
            Nullable<bool> includeDeleted)
        {
            // The result is a set of nullable release ids, enumerable only once. Per the summary
            // above, it holds the release itself and any iterations under it. Enumerate it before
            // starting another command on the same context.
            return this.ExecuteFunction<System.Nullable<int>>("Release_GetSelfAndIterations",
                 projectId.HasValue ? new ObjectParameter("ProjectId", projectId.Value) : new ObjectParameter("ProjectId", typeof(int)),
                 releaseId.HasValue ? new ObjectParameter("ReleaseId", releaseId.Value) : new ObjectParameter("ReleaseId", typeof(int)),
                 includeDeleted.HasValue ? new ObjectParameter("IncludeDeleted", includeDeleted.Value) : new ObjectParameter("IncludeDeleted", typeof(bool)));
        }

        /// <summary>
        /// Returns the Struct ID for the empty space just before the specified release.
        /// </summary>
        /// <param name="projectId">The project to filter the releases on</param>
        /// <param name="indentLevel">The struct position of the current release</param>
        /// <param name="includeDeleted">Should we include deleted rows?</param>
        public virtual ObjectResult<string> Release_GetPreviousPeer(
            Nullable<int> projectId,
            System.String indentLevel,
            Nullable<bool> includeDeleted)
        {
            // indentLevel is sent as a string, not a number. The result is an ObjectResult of
            // strings, which callers enumerate once and which may be empty when the procedure
            // returns no row.
            return this.ExecuteFunction<string>("Release_GetPreviousPeer",
                projectId.HasValue ? new ObjectParameter("ProjectId", projectId.Value) : new ObjectParameter("ProjectId", typeof(int)),
                indentLevel != null ? new ObjectParameter("IndentLevel", indentLevel) : new ObjectParameter("IndentLevel", typeof(string)),
                includeDeleted.HasValue ? new ObjectParameter("IncludeDeleted", includeDeleted.Value) : new ObjectParameter("IncludeDeleted", typeof(bool)));
        }

        /// <summary>
        /// Collapses the specified release
        /// </summary>
        /// <param name="userId">The user collapsing the node</param>
        /// <param name="projectId">The project the release is in</param>
        /// <param name="summaryReleaseId">The id of the release to collapse</param>
        public virtual int Release_Collapse(Nullable<int> userId, Nullable<int> projectId, Nullable<int> summaryReleaseId)
        {
            // Only the summary release id is needed to collapse a node. userId is passed along
            // with the project, so the collapse is applied for that user and project as the
            // procedure defines.
            return this.ExecuteFunction("Release_Collapse",
                        userId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)),
                        projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)),
                        summaryReleaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("SummaryReleaseId", summaryReleaseId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("SummaryReleaseId", typeof(int)));
        }

        /// <summary>
        /// Expands the specified release and all sub-releases
        /// </summary>
        /// <param name="userId">The user expanding the node</param>
        /// <param name="projectId">The project the release is in</param>
        /// <param name="indentLevel">The indent level of the release to expand</param>
        public virtual int Release_Expand(Nullable<int> userId, Nullable<int> projectId, System.String indentLevel)
        {
            // Expand identifies the release by its indent level string rather than by its id,
            // unlike Release_Collapse, which takes a release id. A null indentLevel becomes a
            // typed null string.
            return this.ExecuteFunction("Release_Expand",
                        userId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)),
                        projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)),
                        indentLevel != null ? new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string)));
        }

        /// <summary>
        /// Expands a project to a specific indent level (-1 for all)
        /// </summary>
        /// <param name="userId">The user expanding the node</param>
        /// <param name="projectId">The id of the project to expand</param>
        /// <param name="level">The desired indent level to go to (1...N) or -1 for all levels</param>
        public virtual int Release_ExpandToLevel(Nullable<int> userId, Nullable<int> projectId, Nullable<int> level)
        {
            // According to the summary above, level runs from 1 to N, or is -1 for all levels. The
            // value is forwarded without any check here, so an out-of-range level reaches the
            // procedure as it is.
            return this.ExecuteFunction("Release_ExpandToLevel",
                        userId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)),
                        projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)),
                        level.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("Level", level.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("Level", typeof(int)));
        }

        /// <summary>
        /// Deletes all of the navigation positions for a user
        /// </summary>
        /// <param name="userId">The user ID</param>
        public virtual int Release_DeleteNavigationData(Nullable<int> userId)
        {
            // The only argument is the user id, and the delete applies to that user's navigation
            // data.
            return this.ExecuteFunction("Release_DeleteNavigationData",
                userId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)));
        }

        /// <summary>
        /// Deletes a release
        /// </summary>
        /// <param name="releaseId">The id of the release to be deleted</param>
        public virtual int Release_Delete(Nullable<int> releaseId)
        {
            // The release id is the only argument. A null release id is sent as a typed null int.
            return this.ExecuteFunction("Release_Delete",
                releaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", releaseId.Value) : new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", typeof(int)));
        }

        /// <summary>
        /// Refreshes the test status information for a release
        /// </summary>
        /// <param name="projectId">The current project</param>
        /// <param name="releaseId">The id of the release whose status needs to be recalculated</param>
        public virtual int Release_RefreshTestStatus(Nullable<int> projectId, Nullable<int> releaseId)
        {
            // The project and release ids are both forwarded. The return value is the store's
            // affected-row count, not a test status.
            return this.ExecuteFunction("Release_RefreshTestStatus",
                        projectId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", projectId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ProjectId", typeof(int)),
                        releaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", releaseId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", typeof(int)));
        }

        /// <summary>
        /// Updates the positional representation information for a release
        /// </summary>
        /// <param name="releaseId">The release id</param>
        /// <param name="userId">The user performing the update</param>
        /// <param name="isExpanded">Is it expanded?</param>
        /// <param name="isVisible">Is it visible?</param>
        /// <param name="isSummary">Is it a summary?</param>
        /// <param name="indentLevel">The new indent level</param>
        public virtual int Release_UpdatePositional(Nullable<int> releaseId, Nullable<int> userId, Nullable<bool> isExpanded, Nullable<bool> isVisible, Nullable<bool> isSummary, System.String indentLevel)
        {
            // There are six arguments, each passed as its own typed null when absent. The three
            // flags are separate nullable bools, so passing null for one is different from passing
            // false for it.
            return this.ExecuteFunction("Release_UpdatePositional",
                        releaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", releaseId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", typeof(int)),
                        userId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(int)),
                        isExpanded.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("IsExpanded", isExpanded.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("IsExpanded", typeof(bool)),
                        isVisible.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("IsVisible", isVisible.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("IsVisible", typeof(bool)),
                        isSummary.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", isSummary.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("IsSummary", typeof(bool)),
                        indentLevel != null ? new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", indentLevel)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("IndentLevel", typeof(string)));
        }

        /// <summary>
        /// Deletes a artifact-release coverage item
        /// </summary>
        /// <param name="releaseId">The id of the release</param>
        /// <param name="testCaseId">The id of the test case</param>
        public virtual int Release_SaveTestCoverageDelete(Nullable<int> releaseId, Nullable<int> testCaseId)
        {
            // The coverage row is identified by the release id together with the test case id.
            return this.ExecuteFunction("Release_SaveTestCoverageDelete",
                        releaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", releaseId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("ReleaseId", typeof(int)),
                        testCaseId.HasValue ? new System.Data.Entity.Core.Objects.ObjectParameter("TestCaseId", testCaseId.Value)
                            : new System.Data.Entity.Core.Objects.ObjectParameter("TestCaseId", typeof(int)));
        }

        #endregion Additional Release Procedures
    }
}
