using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Extension methods for custom artifact property value objects
    /// </summary>
    public static class CustomPropertyHelper
    {
        /// <summary>
        /// Clone the dictionary of custom property values from the specified custom properties object
        /// </summary>
        /// <returns>The cloned custom property object</returns>
        public static ArtifactCustomProperty Clone(this ArtifactCustomProperty custProps)
        {
            ArtifactCustomProperty clonedCustProps = new ArtifactCustomProperty();
            foreach (KeyValuePair<String, PropertyInfo> entry in custProps.Properties)
            {
                PropertyInfo prop = entry.Value;
                if (prop.CanRead && prop.CanWrite)
                {
                    if (Type.GetTypeCode(prop.PropertyType) != TypeCode.Object || prop.PropertyType.IsValueType)
                    {
                        clonedCustProps[entry.Key] = custProps[entry.Key];
                    }
                    else
                    {
                        //Must be a navigation property
                        continue;
                    }
                }
            }
            return clonedCustProps;
        }
    }
}
