using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Branonor.ElsaLix.DataModel.ReportableEntities
{
    /// <summary>
    /// Class that is used to access the reportable entities
    /// </summary>
    public static class ReportableEntitiesManager
    {
        /// <summary>
        /// Returns the .NET data type corresponding to the reportable entity name
        /// </summary>
        /// <param name="typeFullName">The full name of the .NET entity class</param>
        /// <returns>The type of the entity</returns>
        public static Type GetEntityType(string typeFullName)
        {
            // Type.GetType with a name that is not assembly-qualified looks only in the calling
            // assembly and mscorlib, and returns null when no type is found.
            return Type.GetType(typeFullName);
        }

        /// <summary>
        /// Returns the list of reportable entities defined in this assembly and their
        /// associated display names. The keys are the entity set names, the
        /// values are the associated display names
        /// </summary>
        /// <param name="getWorkspace">Should the workspace type be appended to each key</param>
        /// <returns>Dictionary mapping between entity set names and display names</returns>
        public static Dictionary<string, string> GetReportableEntities(bool getWorkspace)
        {
            Dictionary<string, string> dictReportableEntities = new Dictionary<string, string>();
            // Only concrete, unsealed classes declared directly in this namespace are scanned, so
            // the attribute class and the static manager are excluded; the ordering by class name
            // sets which entry wins when two classes share a key.
            var types = from t in Assembly.GetExecutingAssembly().GetTypes()
                        orderby t.Name
                        where t.IsClass && !t.IsAbstract && !t.IsSealed && t.Namespace == "Branonor.ElsaLix.DataModel.ReportableEntities"
                        select t;

            List<Type> reportableEntities = types.ToList();
            foreach (Type reportableEntity in reportableEntities)
            {
                //get the entity attribute which will give us the display name
                ReportableEntityAttribute attribute = (ReportableEntityAttribute)Attribute.GetCustomAttribute(reportableEntity, typeof(ReportableEntityAttribute));
                // Classes in this namespace without the attribute are left out of the result.
                if (attribute != null)
                {
                    string displayName = attribute.DisplayName;
                    string entitySet = attribute.EntitySet;

                    if (getWorkspace)
                    {
                        Artifact.WorkspaceTypeEnum workspaceType = attribute.Workspace;
                        // A composite key is formed from the entity set and the workspace name,
                        // e.g. "ElsaLixEntities.R_Risks,Product"; callers must split on the
                        // comma to get both parts back.
                        string workspaceValue = entitySet + "," + workspaceType.ToString();

                        // When two classes share an entity set, the first one by class name keeps
                        // its display name and later ones are skipped instead of throwing on a
                        // duplicate key.
                        if (!dictReportableEntities.ContainsKey(workspaceValue))
                        {
                            dictReportableEntities.Add(workspaceValue, displayName);
                        }
                    }
                    else
                    {
                        if (!dictReportableEntities.ContainsKey(entitySet))
                        {
                            dictReportableEntities.Add(entitySet, displayName);
                        }
                    }
                }
            }

            return dictReportableEntities;
        }
    }

    /// <summary>
    /// Used to annotate the classes of reportable entities
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ReportableEntityAttribute : Attribute
    {
        /// <summary>
        /// The UI name of the entity
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// The name of the Data-Services/Reporting database entity
        /// </summary>
        public string EntitySet
        {
            get;
            set;
        }

        /// <summary>
        /// The workspace (if any) the entity belongs to
        /// </summary>
        public Artifact.WorkspaceTypeEnum Workspace { get; set; }

        /// <summary>
        /// Constructor for the attribute
        /// </summary>
        /// <param name="displayName">The UI name of the entity</param>
        /// <param name="entitySet">The schema name of the Data-Services entity</param>
        /// <param name="workspace">The workspace (if any) the entity belongs to</param>
        public ReportableEntityAttribute(string displayName, string entitySet, Artifact.WorkspaceTypeEnum workspace = Artifact.WorkspaceTypeEnum.None)
        {
            this.DisplayName = displayName;
            this.EntitySet = entitySet;
            this.Workspace = workspace;
        }
    }
}
