namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// Enumeration that represents the document (attachment) types
	/// </summary>
    public enum Spira_DocumentTypeEnum
    {
		/// <summary>
		/// A normal file attachment
		/// </summary>
		File = 1
	}
}
