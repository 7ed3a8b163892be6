namespace Branonor.ElsaLix.DataModel
{
    /// <summary>
    /// Reads values that the database stores as strings
    /// </summary>
    public static class DatabaseSerializationExtensions
    {
        /// <summary>
        /// Reads a stored boolean: a flag value ("Y"/"N") or "True"/"False"; null when empty or unreadable
        /// </summary>
        public static bool? FromDatabaseSerialization_Boolean(this string value)
        {
            bool result;
            if (bool.TryParse(value, out result))
            {
                return result;
            }
            if (value == "Y" || value == "N")
            {
                return value == "Y";
            }
            return null;
        }
    }
}
