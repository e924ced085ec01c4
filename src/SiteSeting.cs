/*
 * Reads the shop site values from appSettings when the class is first used. The fields stay
 * writable, and tests overwrite them to point at an offline folder or a local server.
 */
using System.Configuration;
using System.Windows.Forms;

namespace BrariTia
{
	/// <summary>
	/// Shop site settings from the program's config file (appSettings).
	/// </summary>
	public static class SiteSeting
	{
		public static string	SITE_DOMAIN		= ConfigurationManager.AppSettings["SITE_DOMAIN"];
		public static string	SITE_URL		= ConfigurationManager.AppSettings["SITE_URL"];
		public static string	AFFILIATE_ID	= ConfigurationManager.AppSettings["AFFILIATE_ID"];
		public static string	SITE_USER		= ConfigurationManager.AppSettings["SITE_USER"];
		public static string	SITE_PASSWD		= ConfigurationManager.AppSettings["SITE_PASSWD"];
		public static string	UserInfoFolder	= Application.UserAppDataPath;
	}
}
