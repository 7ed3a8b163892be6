/*
 * Holds the custom property values of an artifact as fixed, numbered string slots for data
 * contract serialization: 99 slots for product artifacts and 30 for system-wide ones. Each class
 * exposes Properties, a map from name to PropertyInfo built by reflection, so a caller holding a
 * slot name such as "Custom_07" can get or set its value without a switch over the numbered
 * properties. The slots are independent nullable strings, and nothing here parses or checks them.
 * Both classes derive from Entity and use IsReference = true, so an instance shared within one
 * serialized graph is written once and referred to afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// The custom property values of a product artifact, one string a position (Custom_01 to
    /// Custom_99, as in the artifact views). Values are read and written by name through the
    /// Entity indexer.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ArtifactCustomProperty : Entity
    {
        /// <summary>
        /// Properties also contains this key and the Properties member itself, plus any public
        /// properties inherited from Entity, so code that iterates it to reach only the custom
        /// slots has to skip those names.
        /// </summary>
        [DataMember] public int ArtifactCustomPropertyId { get; set; }
        /// <summary>
        /// The value properties of this object, by name
        /// </summary>
        public Dictionary<string, PropertyInfo> Properties
        {
            // Builds a new dictionary by reflection on every read, so a caller working through
            // many slots should keep one result instead of reading Properties again each time.
            // GetType() reflects the runtime type, so public properties added by a subclass appear
            // too. The GetIndexParameters check drops any indexer, which would otherwise appear
            // under its reflected name. ToDictionary throws ArgumentException on a repeated name,
            // which a subclass hiding one of these properties with new would produce.
            get { return GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToDictionary(p => p.Name); }
        }

        /// <summary>
        /// Slot names are zero-padded to two digits, so slot 7 is looked up as "Custom_07";
        /// "Custom_7" is not a key, and Properties["Custom_7"] throws KeyNotFoundException. Each
        /// slot is null until set, and DataMember's default of emitting default values means null
        /// slots are still written during serialization.
        /// </summary>
        [DataMember] public string Custom_01 { get; set; }
        [DataMember] public string Custom_02 { get; set; }
        [DataMember] public string Custom_03 { get; set; }
        [DataMember] public string Custom_04 { get; set; }
        [DataMember] public string Custom_05 { get; set; }
        [DataMember] public string Custom_06 { get; set; }
        [DataMember] public string Custom_07 { get; set; }
        [DataMember] public string Custom_08 { get; set; }
        [DataMember] public string Custom_09 { get; set; }
        [DataMember] public string Custom_10 { get; set; }
        [DataMember] public string Custom_11 { get; set; }
        [DataMember] public string Custom_12 { get; set; }
        [DataMember] public string Custom_13 { get; set; }
        [DataMember] public string Custom_14 { get; set; }
        [DataMember] public string Custom_15 { get; set; }
        [DataMember] public string Custom_16 { get; set; }
        [DataMember] public string Custom_17 { get; set; }
        [DataMember] public string Custom_18 { get; set; }
        [DataMember] public string Custom_19 { get; set; }
        [DataMember] public string Custom_20 { get; set; }
        [DataMember] public string Custom_21 { get; set; }
        [DataMember] public string Custom_22 { get; set; }
        [DataMember] public string Custom_23 { get; set; }
        [DataMember] public string Custom_24 { get; set; }
        [DataMember] public string Custom_25 { get; set; }
        [DataMember] public string Custom_26 { get; set; }
        [DataMember] public string Custom_27 { get; set; }
        [DataMember] public string Custom_28 { get; set; }
        [DataMember] public string Custom_29 { get; set; }
        [DataMember] public string Custom_30 { get; set; }
        [DataMember] public string Custom_31 { get; set; }
        [DataMember] public string Custom_32 { get; set; }
        [DataMember] public string Custom_33 { get; set; }
        [DataMember] public string Custom_34 { get; set; }
        [DataMember] public string Custom_35 { get; set; }
        [DataMember] public string Custom_36 { get; set; }
        [DataMember] public string Custom_37 { get; set; }
        [DataMember] public string Custom_38 { get; set; }
        [DataMember] public string Custom_39 { get; set; }
        [DataMember] public string Custom_40 { get; set; }
        [DataMember] public string Custom_41 { get; set; }
        [DataMember] public string Custom_42 { get; set; }
        [DataMember] public string Custom_43 { get; set; }
        [DataMember] public string Custom_44 { get; set; }
        [DataMember] public string Custom_45 { get; set; }
        [DataMember] public string Custom_46 { get; set; }
        [DataMember] public string Custom_47 { get; set; }
        [DataMember] public string Custom_48 { get; set; }
        [DataMember] public string Custom_49 { get; set; }
        [DataMember] public string Custom_50 { get; set; }
        [DataMember] public string Custom_51 { get; set; }
        [DataMember] public string Custom_52 { get; set; }
        [DataMember] public string Custom_53 { get; set; }
        [DataMember] public string Custom_54 { get; set; }
        [DataMember] public string Custom_55 { get; set; }
        [DataMember] public string Custom_56 { get; set; }
        [DataMember] public string Custom_57 { get; set; }
        [DataMember] public string Custom_58 { get; set; }
        [DataMember] public string Custom_59 { get; set; }
        [DataMember] public string Custom_60 { get; set; }
        [DataMember] public string Custom_61 { get; set; }
        [DataMember] public string Custom_62 { get; set; }
        [DataMember] public string Custom_63 { get; set; }
        [DataMember] public string Custom_64 { get; set; }
        [DataMember] public string Custom_65 { get; set; }
        [DataMember] public string Custom_66 { get; set; }
        [DataMember] public string Custom_67 { get; set; }
        [DataMember] public string Custom_68 { get; set; }
        [DataMember] public string Custom_69 { get; set; }
        [DataMember] public string Custom_70 { get; set; }
        [DataMember] public string Custom_71 { get; set; }
        [DataMember] public string Custom_72 { get; set; }
        [DataMember] public string Custom_73 { get; set; }
        [DataMember] public string Custom_74 { get; set; }
        [DataMember] public string Custom_75 { get; set; }
        [DataMember] public string Custom_76 { get; set; }
        [DataMember] public string Custom_77 { get; set; }
        [DataMember] public string Custom_78 { get; set; }
        [DataMember] public string Custom_79 { get; set; }
        [DataMember] public string Custom_80 { get; set; }
        [DataMember] public string Custom_81 { get; set; }
        [DataMember] public string Custom_82 { get; set; }
        [DataMember] public string Custom_83 { get; set; }
        [DataMember] public string Custom_84 { get; set; }
        [DataMember] public string Custom_85 { get; set; }
        [DataMember] public string Custom_86 { get; set; }
        [DataMember] public string Custom_87 { get; set; }
        [DataMember] public string Custom_88 { get; set; }
        [DataMember] public string Custom_89 { get; set; }
        [DataMember] public string Custom_90 { get; set; }
        [DataMember] public string Custom_91 { get; set; }
        [DataMember] public string Custom_92 { get; set; }
        [DataMember] public string Custom_93 { get; set; }
        [DataMember] public string Custom_94 { get; set; }
        [DataMember] public string Custom_95 { get; set; }
        [DataMember] public string Custom_96 { get; set; }
        [DataMember] public string Custom_97 { get; set; }
        [DataMember] public string Custom_98 { get; set; }
        /// <summary>
        /// Custom_99 is the last slot; with two-digit names there is no "Custom_100" key.
        /// </summary>
        [DataMember] public string Custom_99 { get; set; }
    }

    /// <summary>
    /// The custom property values of a system-wide artifact, Custom_01 to Custom_30 as in the
    /// program-level views
    /// </summary>
    [DataContract(IsReference = true)]
    public class SystemArtifactCustomProperty : Entity
    {
        /// <summary>
        /// Key of the system-wide row; like the product class's key, it also appears in Properties
        /// beside the slots.
        /// </summary>
        [DataMember] public int SystemArtifactCustomPropertyId { get; set; }
        /// <summary>
        /// The value properties of this object, by name
        /// </summary>
        public Dictionary<string, PropertyInfo> Properties
        {
            // Same reflection as the product class: a new dictionary on each read, indexers
            // excluded, keyed by the runtime type's public property names. Slot names must stay
            // inside this class's range, so a name that is valid for ArtifactCustomProperty, such
            // as "Custom_45", is not a key here.
            get { return GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToDictionary(p => p.Name); }
        }

        /// <summary>
        /// Only 30 slots exist here, so code that carries a product slot number over to a system
        /// row has to check that it is at most 30; for 31 the Properties lookup throws
        /// KeyNotFoundException.
        /// </summary>
        [DataMember] public string Custom_01 { get; set; }
        [DataMember] public string Custom_02 { get; set; }
        [DataMember] public string Custom_03 { get; set; }
        [DataMember] public string Custom_04 { get; set; }
        [DataMember] public string Custom_05 { get; set; }
        [DataMember] public string Custom_06 { get; set; }
        [DataMember] public string Custom_07 { get; set; }
        [DataMember] public string Custom_08 { get; set; }
        [DataMember] public string Custom_09 { get; set; }
        [DataMember] public string Custom_10 { get; set; }
        [DataMember] public string Custom_11 { get; set; }
        [DataMember] public string Custom_12 { get; set; }
        [DataMember] public string Custom_13 { get; set; }
        [DataMember] public string Custom_14 { get; set; }
        [DataMember] public string Custom_15 { get; set; }
        [DataMember] public string Custom_16 { get; set; }
        [DataMember] public string Custom_17 { get; set; }
        [DataMember] public string Custom_18 { get; set; }
        [DataMember] public string Custom_19 { get; set; }
        [DataMember] public string Custom_20 { get; set; }
        [DataMember] public string Custom_21 { get; set; }
        [DataMember] public string Custom_22 { get; set; }
        [DataMember] public string Custom_23 { get; set; }
        [DataMember] public string Custom_24 { get; set; }
        [DataMember] public string Custom_25 { get; set; }
        [DataMember] public string Custom_26 { get; set; }
        [DataMember] public string Custom_27 { get; set; }
        [DataMember] public string Custom_28 { get; set; }
        [DataMember] public string Custom_29 { get; set; }
        /// <summary>
        /// Custom_30 ends the range; like the others it is a nullable string with no format
        /// enforced by this class.
        /// </summary>
        [DataMember] public string Custom_30 { get; set; }
    }
}
