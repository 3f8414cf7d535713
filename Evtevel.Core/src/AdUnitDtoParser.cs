using System;
using System.Collections.Generic;
using Evtevel.Ads.Core.WebProtocol;

namespace Evtevel.Core
{
    public class AdUnitDtoParser
    {
        public AdUnitDtoParser()
        {
            
        }
        
        /// <summary>
        /// Adds one ad unit for each "{" in the text. The nested DemandManager objects also contain
        /// "{", so they add extra passes that read the keys of the next unit. Keys that differ only
        /// by a prefix can match the wrong field.
        /// </summary>
        public static List<AdUnitDto> Parse(string jsonString)
        {
            List<AdUnitDto> result = new List<AdUnitDto>();
            
            while (!string.IsNullOrEmpty(jsonString))
            {
                var adUnitDto = new AdUnitDto();
				adUnitDto.Id = ParserHelper.GetPropertyValueAsInt(jsonString, "Id");
                adUnitDto.AppId = ParserHelper.GetPropertyValueAsInt(jsonString, "AppId");
                adUnitDto.Platform = ParserHelper.GetPropertyValue(jsonString, "Platform", ",");
				adUnitDto.Device = ParserHelper.GetPropertyValue(jsonString, "Device", ",");
				adUnitDto.Orientation = ParserHelper.GetPropertyValue(jsonString, "Orientation", ",");
				adUnitDto.Title = ParserHelper.GetPropertyValue(jsonString, "Title", ",");
				adUnitDto.Description = ParserHelper.GetPropertyValue(jsonString, "Description", ",");
				adUnitDto.AdPlacement = ParserHelper.GetPropertyValue(jsonString, "AdPlacement", ",");
				adUnitDto.AdType = ParserHelper.GetPropertyValue(jsonString, "AdType", ",");
				adUnitDto.AdPlace = ParserHelper.GetPropertyValue(jsonString, "AdPlace", ",");
				adUnitDto.AdSize = ParserHelper.GetPropertyValue(jsonString, "AdSize", ",");
                adUnitDto.IsOnFirstEngagement = ParserHelper.GetPropertyValueAsBool(jsonString, "IsOnFirstEngagement");
				adUnitDto.Frequency = ParserHelper.GetPropertyValueAsInt(jsonString, "Frequency");
				adUnitDto.BackfillBanner = ParserHelper.GetPropertyValue(jsonString, "BackfillBanner", ",");
				adUnitDto.BackfillLink = ParserHelper.GetPropertyValue(jsonString, "BackfillLink", ",");
				adUnitDto.IsEnabled = ParserHelper.GetPropertyValueAsBool(jsonString, "IsEnabled");

                UpdateDemandManagerAttributes(jsonString, adUnitDto);

				// GetListOfStrings reads the "Channels" array.
				adUnitDto.Channels = ParserHelper.GetListOfStrings(jsonString, "Channels");
				adUnitDto.Appearance = ParserHelper.GetPropertyValue(jsonString, "Appearance", ",");
				adUnitDto.ShowAtArticle = ParserHelper.GetPropertyValue(jsonString, "ShowAtArticle", ",");
				
				DateTime initDateValue;
				// TryParse is used so that a missing or malformed DateCreated gives
				// DateTime.MinValue and does not throw.
				DateTime.TryParse(ParserHelper.GetPropertyValue(jsonString, "DateCreated", ","), out initDateValue);
				adUnitDto.DateCreated = initDateValue;
                
                result.Add(adUnitDto);
                
                int currentPosition = jsonString.IndexOf("{");
                if (currentPosition == -1)
                {
                    jsonString = null;
                }
                else
                {    
                    jsonString = jsonString.Substring(currentPosition + 1);
                }
            }
            
            return result;
        }
        
        static void UpdateDemandManagerAttributes(string jsonString, AdUnitDto result)
        {        
            // The 13 is the length of "DemandManager", so the slice starts right after the key. If
            // the key is missing, IndexOf returns -1 and the slice starts at index 12.
            int tagPosition = jsonString.IndexOf("DemandManager") + 13;
            string tempValue = jsonString.Substring(tagPosition);
            // The slice runs to the first "]" after the key, which closes the DemandManager array.
            // If there is no "]", lastPosition is 0 and the slice is empty, which gives an empty
            // list.
            int lastPosition = tempValue.IndexOf("]") + 1;

            string targetString = tempValue.Substring(0, lastPosition);

            List<DemandManagerAttributesDto> demandManagers = DemandManagerAttributesDtoParser.Parse(targetString);
            result.DemandManager = demandManagers;
        }
    }
}
