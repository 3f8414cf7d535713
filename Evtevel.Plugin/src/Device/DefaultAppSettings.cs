using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Plugin.Device
{

	public class DefaultAppSettings : IAppSettings
	{
		/// <summary>
		/// AppId values that IsTORVEDOR reports as true. Matching is exact and case-sensitive.
		/// </summary>
		private readonly List<string> TorvedorList = new List<string>()
        { 
            "370",
            "374",
            "377",
            "379",
            "380",
            "381",
            "382",
            "383",
            "384",
            "385",
            "386",
            "387",
            "388",
            "400",
        };

		/// <summary>
		/// AppId values that IsAP reports as true. The two lists share no entry, so no shown AppId
		/// is both TORVEDOR and AP.
		/// </summary>
		private readonly List<string> APList = new List<string>()
        { 
            "389"
        };

		/// <summary>
		/// Every value is fixed once the constructor has run. None of the arguments is checked, so
		/// null is stored as given.
		/// </summary>
		public DefaultAppSettings(string appId, string appVersion, string marketingVersion, string titleName, string shareScheme, bool isProduction, bool useDevServer)
		{
			AppId = appId;
			AppVersion = appVersion;
			MarketingVersion = marketingVersion;
			TitleName = titleName;
			ShareScheme = shareScheme;
			IsProduction = isProduction;
			UseDevServer = useDevServer;
		}

		#region IAppSettings implementation

		public string AppId
		{
			get;
			private set;
		}

		public string AppVersion 
		{
			get;
			private set;
		}

		public string MarketingVersion 
		{
			get;
			private set;
		}

		public string TitleName
		{
			get;
			private set;
		}

		public string ShareScheme
		{
			get;
			private set;
		}

		public bool IsProduction
		{
			get;
			private set;
		}

		public bool DisqusArticleIdAsIdentifier
		{
			get;
			private set;
		}

		public bool UseDevServer
		{
			get;
			private set;
		}

		/// <summary>
		/// Computed on each read from AppId. A null or unlisted AppId gives false.
		/// </summary>
		public bool IsTORVEDOR {
			get {
				return TorvedorList.Contains (AppId);
			}
		}

		public bool IsAP {
			get {
				return APList.Contains (AppId);
			}
		}
		#endregion
	}
}
