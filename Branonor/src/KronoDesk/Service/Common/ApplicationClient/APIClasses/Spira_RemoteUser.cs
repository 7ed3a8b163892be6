namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
	/// <summary>
	/// A user of the test management service.
	/// </summary>
	public class Spira_RemoteUser
	{
		/// <summary>
		/// The ID of the user
		/// </summary>
		public int UserId;
	}
}
