namespace Branonor.ElsaLix.Common
{
    /// <summary>
    /// Extension method, so callers can write isActive.ToFlagValue() on any bool.
    /// </summary>
    public static class Booleans
    {
        /// <summary>
        /// Converts a boolean to flag value ('Y', 'N')
        /// </summary>
        /// <param name="flagValue">The boolean to convert</param>
        public static string ToFlagValue(this bool flagValue)
        {
            // Always one uppercase letter; callers comparing flags must match case.
            return flagValue ? "Y" : "N";
        }
    }
}
