namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
    /// <summary>
    /// Represents the different types of artifacts in the system
    /// </summary>
    public enum Krono_ArtifactTypeEnum
    {
        /// <summary>
        /// Used for holding attachment to products
        /// </summary>
        Product = -1,
        /// <summary>
        /// Used to represent an artifact type that has not been filled in
        /// </summary>
        None = 0,

        /// <summary>
        /// A help desk ticket
        /// </summary>
        Ticket = 6
    }
}
