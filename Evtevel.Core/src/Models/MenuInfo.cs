/*
 * Supplies fixed link strings for the menu's About, Help, Privacy and EULA entries, plus a Google
 * Analytics label, all exposed through read-only getters.
 */
namespace Evtevel.Core.Models
{
	internal class MenuInfo
	{
		private string _about = "http://www.newsdesk.example/LandedPages/AboutUs.aspx";
		private string _help = "http://www.appmaker.example/dokuwiki";
		private string _privacy = "http://appmaker.example/privacy";

		/// <summary>
		/// The EULA link and the analytics label are static and shared by every instance, while the
		/// other three links are per-instance fields.
		/// </summary>
		private static string _eula = "http://www.appmaker.example/EULA/eulaand.php";
		private static string _googleAnalytics = "Google Analytics";

		public MenuInfo()
		{
		}

		public string About
		{
			get{ return _about; }
		}

		public string Help
		{
			get{ return _help; }
		}

		public string Privacy
		{
			get{ return _privacy; }
		}

		public string Eula
		{
			get{ return _eula; }
		}

		public string GoogleAnalytics
		{
			get { return _googleAnalytics; }
		}

	}
}
