/*
 * Holds the account settings payload as a plain property bag with no logic, which a serializer
 * fills from the server's JSON for callers to read. Most settings are a bool switch paired with
 * string keys, ids or URLs. Because the class carries [DataContract], Newtonsoft.Json handles only
 * the [DataMember] properties. A JsonProperty name overrides the property name for
 * Newtonsoft.Json, while DataContractSerializer ignores JsonProperty and uses the property name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// The account settings as the server sends them (getAccountInformation): social networks,
    /// analytics, paywall, crash reports, push, third-party SDKs and features. The server key of a
    /// property is its name, or the name given in JsonProperty.
    /// </summary>
    [DataContract]
    public class AccountInfoManagementData
    {
        /// <summary>
        /// The public parameterless constructor lets Newtonsoft.Json create the object before it
        /// sets properties. Keys absent from the payload leave strings null and flags false, so a
        /// missing switch reads as off.
        /// </summary>
        public AccountInfoManagementData()
        {
        }

        /// <summary>
        /// A property needs [DataMember] to be read or written at all. Under [DataContract], a
        /// setting added without the attribute is skipped by both serializers and stays at its
        /// default.
        /// </summary>
        [DataMember]
        public string ComscoreCustomerId { get; set; }

        [DataMember]
        public string ComscoreSecretKey { get; set; }

        [DataMember]
        public bool ComScoreON { get; set; }

        [DataMember]
        public bool ShouldAppBeOpenedOnFirstChannel { get; set; }

        /// <summary>
        /// Here the JSON name differs from the property name only in casing. On read,
        /// Newtonsoft.Json would match it anyway through its case-insensitive fallback, but the
        /// attribute keeps the written key in the server's casing.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "FacebookON")]
        public bool FacebookOn { get; set; }

        /// <summary>
        /// An underscored key cannot be matched to the property name, so removing this JsonProperty
        /// would leave the property null after Newtonsoft.Json deserialization.
        /// DataContractSerializer still looks only for the bare property name.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "Facebook_Key")]
        public string FacebookKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Facebook_SecretKey")]
        public string FacebookSecretKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Facebook_DisplayName")]
        public string FacebookDisplayName { get; set; }

        [DataMember]
        public bool GooglePlusOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "TwitterON")]
        public bool TwitterOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Twitter_Key")]
        public string TwitterKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Twitter_SecretKey")]
        public string TwitterSecretKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Twitter_CallbackUrl")]
        public string TwitterCallbackUrl { get; set; }

        /// <summary>
        /// The JSON key starts with a lowercase letter and keeps the server's spelling. The C# name
        /// only changes the first letter's case, so the mapping depends on this attribute when
        /// writing.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "gAnaliticsON")]
        public bool GAnaliticsOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "GoogleAnalytics_Key")]
        public string GoogleAnalyticsKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "disqusON")]
        public bool DisqusOn { get; set; }

        [DataMember]
        public string DisqusForumName { get; set; }

        [DataMember]
        public string DisqusPublicKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "livefyreON")]
        public bool LivefyreOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Livefyre_Domain")]
        public string LivefyreDomain { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Livefyre_SecretKey")]
        public string LivefyreSecretKey { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "grouponON")]
        public bool GrouponOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "livingSocialON")]
        public bool LivingSocialOn { get; set; }

        [DataMember]
        public string LivingSocial { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "paywallPlusON")]
        public bool PaywallPlusOn { get; set; }

        [DataMember]
        public string PaywallPlusKey { get; set; }

        [DataMember]
        public string PaywallPlusUrl { get; set; }

        /// <summary>
        /// The zone is split into three per-platform strings. The class does not choose among them;
        /// the caller decides which one to read.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "paywallPlusZone_IOS")]
        public string PaywallPlusZoneIos { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "paywallPlusZone_Android")]
        public string PaywallPlusZoneAndroid { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "paywallPlusZone_Web")]
        public string PaywallPlusZoneWeb { get; set; }

        [DataMember]
        public bool OmnitureON { get; set; }

        [DataMember]
        public bool LocalyticsON { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "Localytics_Key")]
        public string LocalyticsKey { get; set; }

        [DataMember]
        public bool EvtevelAnalyticOff { get; set; }

        [DataMember]
        public string EvtevelAnalyticId { get; set; }

        [DataMember]
        public string ITunesUrl { get; set; }

        [DataMember]
        public string GooglePlayUrl { get; set; }

        [DataMember]
        public bool AdColonyON { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "AdColony_Key")]
        public string AdColonyKey { get; set; }

        /// <summary>
        /// The service name, its switch and its key are separate members, and nothing ties them
        /// together. A true switch with a null name or key is accepted as it is.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "CrashReportingService_Name")]
        public string CrashReportingServiceName { get; set; }

        [DataMember]
        public bool CrashReportingServiceOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "CrashReportingService_Key")]
        public string CrashReportingServiceKey { get; set; }

        [DataMember]
        public bool XamarinInsightsOn { get; set; }

        [DataMember]
        public string XamarinInsightsAppId { get; set; }

        [DataMember]
        public bool InAppBillingOn { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "enableBookmarks")]
        public bool EnableBookmarks { get; set; }

        [DataMember]
        public string BookmarksIconColor { get; set; }

        [DataMember]
        public bool PushAndroidOn { get; set; }

        [DataMember]
        public string AndroidGoogleProjectNum { get; set; }

        [DataMember]
        public bool PlacerOn { get; set; }

        /// <summary>
        /// With no JsonProperty, the property name as spelled here is also the key Newtonsoft.Json
        /// writes. Renaming the property changes the server key unless a JsonProperty pins the old
        /// name.
        /// </summary>
        [DataMember]
        public string PlacerAcountKey { get; set; }

        [DataMember]
        public string OoyalaPublisherCode { get; set; }

        [DataMember]
        public bool PersonaGraphOn { get; set; }

        [DataMember]
        public string PersonaGraphIosKey { get; set; }

        [DataMember]
        public string PersonaGraphAndroidKey { get; set; }

        [DataMember]
        public bool EnableGreyOutReadArticles { get; set; }

        [DataMember]
        public bool EnableTargetOptimizations { get; set; }

        [DataMember]
        public string BrightcoveEmbed { get; set; }

        [DataMember]
        public string BrightcovePlayerID { get; set; }

        [DataMember]
        public string BrightcovePublisherID { get; set; }

        [DataMember]
        public bool ApplicationInsightsOn { get; set; }

        [DataMember]
        public string ApplicationInsightsKey { get; set; }

        [DataMember]
        public bool ZoomDSearchOn { get; set; }

        /// <summary>
        /// Strings such as this link are stored exactly as received. Nothing in the class checks
        /// that URLs, ids or colors are well-formed or non-empty.
        /// </summary>
        [DataMember]
        public string ZoomDSearchLink { get; set; }
    }
}
