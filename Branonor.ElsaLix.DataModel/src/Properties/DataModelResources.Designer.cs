namespace Branonor.ElsaLix.DataModel
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly-typed access to the strings of DataModelResources.resx
    /// </summary>
    internal class DataModelResources
    {
        private static ResourceManager resourceMan;

        internal DataModelResources()
        {
        }

        /// <summary>
        /// The cached ResourceManager of this class
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Branonor.ElsaLix.DataModel.src.Properties.DataModelResources", typeof(DataModelResources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture for lookups through this class
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string devMode_dataModel_aesKey
        {
            get { return ResourceManager.GetString("devMode_dataModel_aesKey", Culture); }
        }

        internal static string devMode_dataModel_aesVector
        {
            get { return ResourceManager.GetString("devMode_dataModel_aesVector", Culture); }
        }

        internal static string prodMode_dataModel_aesKey
        {
            get { return ResourceManager.GetString("prodMode_dataModel_aesKey", Culture); }
        }

        internal static string prodMode_dataModel_aesVector
        {
            get { return ResourceManager.GetString("prodMode_dataModel_aesVector", Culture); }
        }
    }
}
