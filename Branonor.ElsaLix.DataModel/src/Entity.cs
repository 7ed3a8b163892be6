using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Base of the entity classes: reads and writes a property by its name
    /// </summary>
    [DataContract(IsReference = true)]
    public class Entity
    {
        /// <summary>
        /// The value of the named public property of this entity
        /// </summary>
        public object this[string propertyName]
        {
            get { return GetType().GetProperty(propertyName).GetValue(this, null); }
            set { GetType().GetProperty(propertyName).SetValue(this, value, null); }
        }
    }

    /// <summary>
    /// Base of the project artifacts; each artifact class gives its own type, prefix and id
    /// </summary>
    [DataContract(IsReference = true)]
    public class Artifact : Entity
    {
        /// <summary>
        /// The types of artifact. Cast from stored ArtifactTypeId values.
        /// </summary>
        public enum ArtifactTypeEnum
        {
            Requirement = 1,
            TestCase = 2,
            Incident = 3,
            Release = 4,
            TestRun = 5,
            Task = 6,
            TestStep = 7,
            TestSet = 8,
            AutomationHost = 9,
            Document = 11,
            RequirementStep = 12,
            Risk = 13,
            RiskMitigation = 14,
            ProgramMilestone = 15,
            Capability = 16
        }

        /// <summary>
        /// The kinds of workspace an entity belongs to
        /// </summary>
        public enum WorkspaceTypeEnum
        {
            None = 0,
            Product = 1,
            System = 2,
            Program = 3
        }

        /// <summary>
        /// The types of artifact field
        /// </summary>
        public enum ArtifactFieldTypeEnum
        {
            Html = 1,
            Text = 2,
            Integer = 3,
            Decimal = 4,
            Flag = 5,
            CustomPropertyDate = 6,
            DateTime = 7,
            Lookup = 8,
            CustomPropertyMultiList = 9
        }

        /// <summary>
        /// The two-letter prefix of the artifact's token
        /// </summary>
        public virtual string ArtifactPrefix { get { return null; } }

        /// <summary>
        /// The type of the artifact
        /// </summary>
        public virtual ArtifactTypeEnum ArtifactType { get { return 0; } }

        /// <summary>
        /// The artifact token, prefix and id, e.g. "TC:42"
        /// </summary>
        public virtual string ArtifactToken { get { return ArtifactPrefix + ":" + ArtifactId; } }

        /// <summary>
        /// The id of the artifact
        /// </summary>
        public virtual int ArtifactId { get { return 0; } }
    }

    /// <summary>
    /// Base of the system-wide (non-product) artifacts, with the same members as Artifact
    /// </summary>
    [DataContract(IsReference = true)]
    public class SystemArtifact : Entity
    {
        /// <summary>
        /// The two-letter prefix of the artifact's token
        /// </summary>
        public virtual string ArtifactPrefix { get { return null; } }

        /// <summary>
        /// The type of the artifact
        /// </summary>
        public virtual Artifact.ArtifactTypeEnum ArtifactType { get { return 0; } }

        /// <summary>
        /// The artifact token, prefix and id, e.g. "GM:42"
        /// </summary>
        public virtual string ArtifactToken { get { return ArtifactPrefix + ":" + ArtifactId; } }

        /// <summary>
        /// The id of the artifact
        /// </summary>
        public virtual int ArtifactId { get { return 0; } }
    }
}
