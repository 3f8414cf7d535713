/*
 * Shapes the ads-management response: a numeric unique id and a list of data blocks, each listing
 * networks, banner groups, banners and device platforms. Network carries per-platform strings for
 * phone and tablet under snake_case JSON keys. Banner links to its group through GroupID and keeps
 * its network entries untyped.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Core.Dtos
{
	[DataContract]
	public class GetAdsManagementResponseDto
	{
	    [DataMember]
		public long UniqueId { get; set; }

		[DataMember]
		public List<AdsManagementResponseData> Data { get; set; }
	}

	[DataContract]
	public class AdsManagementResponseData
	{
        [DataMember]
        public List<Network> Networks { get; set; }

        [DataMember]
        public List<BannerGroup> BannerGroups { get; set; }

        [DataMember]
        public List<Banner> Banners { get; set; }

        [DataMember]
        public List<DevicePlatform> DevicePlatform { get; set; }
    }

	[DataContract]
	public class Network
    {
        [DataMember]
		public int ID { get; set; }

        [DataMember]
		public int Enable { get; set; }

        [DataMember]
		public string Name { get; set; }

        [DataMember]
		public string Icon { get; set; }

        [DataMember]
		public string Link { get; set; }

        /// <summary>
        /// Json.NET reads and writes the snake_case key given here, while a DataContractSerializer
        /// keeps the property name, since DataMember sets no name; the seven properties below
        /// follow the same split.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "ios_ph")]
		public string IosPh { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "android_ph")]
        public string AndroidPh { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "windows_ph")]
        public string WindowsPh { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "amazon_ph")]
        public string AmazonPh { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "ios_tab")]
		public string IosTab { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "android_tab")]
        public string AndroidTab { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "windows_tab")]
        public string WindowsTab { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "amazon_tab")]
        public string AmazonTab { get; set; }
    }

    [DataContract]
	public class Banner
	{
        [DataMember]
		public int ID { get; set; }

        [DataMember]
		public int GroupID { get; set; }

        [DataMember]
		public string Name { get; set; }

        [DataMember]
		public string Icon { get; set; }

        [DataMember]
		public int Enable { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET fills each element with whatever the payload holds: a
        /// JObject or JArray for structured entries, a primitive for plain values.
        /// </summary>
        [DataMember]
        public List<object> Networks { get; set; }
	}
}
