namespace Branonor.KronoDesk.Service.Common.APIClasses
{
	/// <summary>
	/// Used as a Data Transfer Object (DTO) class between the plugin and the API
	/// Represents a Spira Project
	/// </summary>
	public class Spira_RemoteProject
	{
		/// <summary>
		/// The ID of the project
		/// </summary>
		public int ProjectId;
	}
}
