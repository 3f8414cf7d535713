/*
 * Describes the device and the app to the rest of the plugin: enums for orientation, form factor
 * and OS, the IDeviceInfo and IAppSettings contracts, and DefaultDeviceInfo, which holds the
 * values passed in at construction. The tablet flag, type, OS and id are fixed once the object is
 * built. Name, model, size, OS version, ad id, tracking flag and language can still be changed by
 * callers.
 */
namespace Evtevel.Plugin.Device
{
	public enum DeviceOrientation
	{
		Portrait,
		Landscape
	}

	/// <summary>
	/// Values run from 0 to 3 in declaration order, so Tablet is 1, Unknown is 2 and Desktop is 3.
	/// </summary>
	public enum DeviceType : int
	{
		Phone = 0,
		Tablet,
		Unknown,
		Desktop
	}

	/// <summary>
	/// Web takes 3 implicitly, so the explicit Mac = 4 and None_or_OS_X_ = 5 keep the values
	/// contiguous from 0 to 5.
	/// </summary>
	public enum DeviceOS : int
	{
		iOS = 0, 
		Android, 
		Windows8,
		Web,
		Mac = 4,
		None_or_OS_X_ = 5
	}

	public interface IDeviceInfo
	{
		bool IsPortrait { get; set;}
		bool IsTablet { get; }
		DeviceType DeviceType {get; }
		DeviceOS DeviceOs { get; }
		string DeviceId { get; }

		//set@prop dilinden manuel olarak girilen bilgiler
		string DeviceToken { get; set; }
		string DeviceName { get; set; }
		string DeviceModel { get; set; }
		int DeviceWidth { get; set; }
		int DeviceHeight { get; set; }

		/// <summary>
		/// The number of content slots the device reports to the identification service; 0 when
		/// the device does not tell.
		/// </summary>
		int DeviceSlots { get { return 0; } }
		string DeviceOsVer { get; set; }
		string ADID { get; set; }
		bool IsLimitAdTrackingEnabled { get; set; }
		string Language { get; set; }
	}

	public interface IAppSettings
	{
		string AppId { get; }
		string AppVersion { get; }
		string MarketingVersion { get; }
		string TitleName { get; }
		string ShareScheme { get; }
		bool IsProduction { get; }
		bool IsTORVEDOR { get; }
		bool IsAP { get; }
		bool UseDevServer { get; }
	}

	/// <summary>
	/// Declares no DeviceSlots, so the interface's own body answers for it. The constructor does
	/// not set IsPortrait or DeviceToken, so they stay false and null until assigned.
	/// </summary>
	public class DefaultDeviceInfo : IDeviceInfo
	{
		public DefaultDeviceInfo (
			bool isTablet, 
			DeviceType deviceType, 
			DeviceOS deviceOs, 
			string deviceName, 
			string deviceModel, 
			string deviceId,
			int deviceWidth,
			int deviceHeight,
			string deviceOsVer,
			string adid, 
			bool isLimitAdTrackingEnabled,
			string language)
		{
			IsTablet = isTablet;
			DeviceType=deviceType;
			DeviceOs = deviceOs;
			DeviceName = deviceName;
			DeviceModel = deviceModel;
			DeviceId = deviceId;
			DeviceWidth = deviceWidth;
			DeviceHeight = deviceHeight;
			DeviceOsVer = deviceOsVer;
			ADID = adid;
			IsLimitAdTrackingEnabled = isLimitAdTrackingEnabled;
			Language = language;
		}

		#region IDevice implementation

		public bool IsTablet {
			get;
			private set;
		}

		public DeviceType DeviceType {
			get;
			private set;
		}

		public DeviceOS DeviceOs {
			get;
			private set;
		}

		public string DeviceId {
			get;
			private set;
		}

		public string DeviceToken { 
			get;
			set;
		}

		public string DeviceName {
			get;
			set;
		}

		public string DeviceModel {
			get;
			set;
		}

		public int DeviceWidth {
			get;
			set;
		}

		public int DeviceHeight {
			get;
			set;
		}

		/// <summary>
		/// Virtual, so a subclass may override how orientation is read or stored.
		/// </summary>
		public virtual bool IsPortrait {
			get;
			set;
		}

		public string DeviceOsVer {
			get;
			set;
		}

		public string ADID {
			get;
			set;
		}

		public bool IsLimitAdTrackingEnabled {
			get;
			set;
		}

		public string Language {
			get;
			set;
		}
		#endregion
	}

}
