namespace Branonor.KronoDesk.Service.Common
{
    /// <summary>A mail account that is polled for new messages.</summary>
    public class EmailServerAccountDetails
    {
        /// <summary>The account's ID; its retrieved message IDs are kept under it (FileUtils).</summary>
        public int AccountId { get; set; }
    }
}
