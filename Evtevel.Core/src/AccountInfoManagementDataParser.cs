/*
 * Maps the account-settings JSON text onto an AccountInfoManagementData without a JSON library:
 * each setting is looked up by its own key in the whole text through ParserHelper.
 * GetAccountInformationDtoParser calls Parse with the full response text, so these keys are read
 * from the same text as uniqueId.
 */
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    /// <summary>
    /// Holds no state; all the work is done in the static Parse.
    /// </summary>
    public class AccountInfoManagementDataParser
    {
        /// <summary>
        /// Parse is static, so this constructor is not needed to use the parser.
        /// </summary>
        public AccountInfoManagementDataParser ()
        {
        }
        
        /// <summary>
        /// Each property gets its own lookup over the same unmodified string, so one lookup's
        /// result has no effect on the next. On/off settings use GetPropertyValueAsBool; every
        /// other setting uses GetPropertyValue with "," passed as the end marker.
        /// </summary>
        public static AccountInfoManagementData Parse(string jsonString)
        {
            // Keys are passed exactly as the server text spells them, which often differs from the
            // property name in case or underscores, e.g. "gAnaliticsON" for GAnaliticsOn and
            // "paywallPlusZone_IOS" for PaywallPlusZoneIos. Renaming a property does not change
            // which key is read.
            return new AccountInfoManagementData()
            {
                FacebookOn = ParserHelper.GetPropertyValueAsBool(jsonString,"FacebookON") ,
                FacebookKey = ParserHelper.GetPropertyValue(jsonString,"Facebook_Key",",") ,
                FacebookSecretKey = ParserHelper.GetPropertyValue(jsonString,"Facebook_SecretKey",",") ,
                FacebookDisplayName = ParserHelper.GetPropertyValue(jsonString,"Facebook_DisplayName",",") ,


                ITunesUrl = ParserHelper.GetPropertyValue(jsonString,"ITunesUrl",",") ,
                GooglePlayUrl = ParserHelper.GetPropertyValue(jsonString,"GooglePlayUrl",",") ,


                TwitterOn = ParserHelper.GetPropertyValueAsBool(jsonString,"TwitterON") ,
                TwitterKey = ParserHelper.GetPropertyValue(jsonString,"Twitter_Key",",") ,
                TwitterSecretKey = ParserHelper.GetPropertyValue(jsonString , "Twitter_SecretKey",",") , 
                TwitterCallbackUrl = ParserHelper.GetPropertyValue(jsonString , "Twitter_CallbackUrl",",") ,

                GAnaliticsOn = ParserHelper.GetPropertyValueAsBool(jsonString , "gAnaliticsON") , 
                GoogleAnalyticsKey = ParserHelper.GetPropertyValue(jsonString , "GoogleAnalytics_Key",",") ,


                DisqusOn = ParserHelper.GetPropertyValueAsBool(jsonString , "disqusON") , 


                LivefyreOn = ParserHelper.GetPropertyValueAsBool(jsonString , "livefyreON") , 

                LivefyreDomain = ParserHelper.GetPropertyValue(jsonString , "Livefyre_Domain",",") ,
                LivefyreSecretKey = ParserHelper.GetPropertyValue(jsonString , "Livefyre_SecretKey",",") ,

                GrouponOn = ParserHelper.GetPropertyValueAsBool(jsonString , "grouponON") , 
                LivingSocialOn = ParserHelper.GetPropertyValueAsBool(jsonString , "livingSocialON") , 
                LivingSocial = ParserHelper.GetPropertyValue(jsonString , "LivingSocial",",") ,


				PaywallPlusOn = ParserHelper.GetPropertyValueAsBool(jsonString, "paywallPlusON"),
				PaywallPlusZoneIos = ParserHelper.GetPropertyValue(jsonString, "paywallPlusZone_IOS", ","),
				PaywallPlusZoneAndroid = ParserHelper.GetPropertyValue(jsonString, "paywallPlusZone_Android", ","),
				PaywallPlusZoneWeb = ParserHelper.GetPropertyValue(jsonString, "paywallPlusZone_Web", ","),
				CrashReportingServiceName = ParserHelper.GetPropertyValue(jsonString, "CrashReportingService_Name", ","),
				CrashReportingServiceOn = ParserHelper.GetPropertyValueAsBool(jsonString, "CrashReportingServiceOn"),
				CrashReportingServiceKey = ParserHelper.GetPropertyValue(jsonString, "CrashReportingService_Key", ","),
				OmnitureON = ParserHelper.GetPropertyValueAsBool(jsonString, "OmnitureON"),
				LocalyticsON  = ParserHelper.GetPropertyValueAsBool(jsonString, "LocalyticsON"),
				LocalyticsKey = ParserHelper.GetPropertyValue(jsonString, "Localytics_Key", ","),
				AdColonyON  = ParserHelper.GetPropertyValueAsBool(jsonString, "AdColonyON"),
				AdColonyKey = ParserHelper.GetPropertyValue(jsonString, "AdColony_Key", ","),
				EnableBookmarks = ParserHelper.GetPropertyValueAsBool(jsonString, "enableBookmarks"),
				PushAndroidOn = ParserHelper.GetPropertyValueAsBool (jsonString, "PushAndroidOn"),
				AndroidGoogleProjectNum = ParserHelper.GetPropertyValue (jsonString, "AndroidGoogleProjectNum", ",")

            };
        }
    }
}
