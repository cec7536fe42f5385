/*
 * Holds the fixed text the launcher shows during update checks, server-compatibility checks,
 * downloads and login, plus key strings for app properties and service endpoints. Because every
 * member is a const, its value is copied at compile time into each assembly that reads it, so
 * changing a value means those callers must be rebuilt too.
 */
namespace Launcher
{
	/// <summary>
	/// Constants used in the Update....for display purposes.
	/// </summary>
	public static class Constants
	{
		#region New Constants

		//Constants for Update
		public const string UpdateChecking = "Checking for updates.";
		public const string NoUpdates = "There are no new updates at this time.";
		public const string Login = "You may enter your username and password to log in.";

		//Constants for pre-launch....informative version  basically...no technoise
		public const string ServerOutdatedUpdate = "IMS Server has a pending update scheduled for this evening. Once complete IMS will update when you next log in.";
		public const string ServerOutdatedLauncher = "I'm sorry, but the IMS server needs to be updated before you can log in to IMS.";
		public const string ContactSupport = "Please contact Telnenia support (555-010-0100) for further assistance.";
		public const string ServerVersionGoodUpdate = "This update version is compatible with the server.";
		public const string ServerVersionGoodLauncher = "This Launcher version is compatible with the server.";

		/*****************IMS Update Constants***********************/
		public const string Downloading = "Downloading update...";
		public const string DownloadComplete = "Download complete.";
		public const string BeginUpdate = "Beginning update....";
		public const string InvalidUpdate = "There was a problem with the update. It is not valid.";
		public const string ValidUpdate = "Validation complete.";

		/// <summary>
		/// These are key strings, not display text; renaming one breaks any lookup stored under the
		/// old value.
		/// </summary>
		public const string LastEntryPointLogin = "LastEPLogin";
		//App Properties...(not config)
		public const string UserCount = "UserCount";
		public const string TextLimit = "TextLimit";
		public const string OnSupport = "OnSupport";
		public const string BypassUpdate = "BypassUpdate";

		/// <summary>
		/// Each name joins a binding type and a service interface name with an underscore.
		/// </summary>
		public const string ThinServiceName = "NetTcpBinding_IThinDataService";
		public const string ThickServiceName = "NetTcpBinding_IThickDataService";
		public const string ReportingServiceName = "NetTcpBinding_IReportingService";
		public const string MessagingServiceName = "NetTcpBinding_IMessageService";

		/// <summary>
		/// Defaults are kept as strings, so readers must parse them, for example "50" to 50.
		/// </summary>
		public const string DefaultUserCount = "1";
		public const string DefaultTextLimit = "50";
		#endregion

		#region Forms and Error Messages

		/// <summary>
		/// Failure messages for the download, install and pre-launch update steps.
		/// </summary>
		public const string DownloadFailed = "Download Failed.";
		public const string InstallFailed = "Installation Failed.";
		public const string UpdateFailedNotice = "Update Failed Prior to Launch";

		/// <summary>
		/// Messages shown when login details are invalid or fail to verify.
		/// </summary>
		public const string EnterLogin = "Please enter a valid login.";
		public const string EnterPassword = "Please enter a valid password.";
		public const string FailedLoginVerification = "Your username and password did not verify. Please try again.";

		#endregion

	}
}
