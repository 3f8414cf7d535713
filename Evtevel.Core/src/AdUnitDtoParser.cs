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
        /// Adds one ad unit for each unit object in the array text. Each pass reads the first
        /// matching keys in the remaining text, then moves past the unit's DemandManager array to
        /// the next unit's "{", so the nested demand manager objects start no passes of their own.
        /// </summary>
        public static List<AdUnitDto> Parse(string jsonString)
        {
            List<AdUnitDto> result = new List<AdUnitDto>();
            
            // Starts just inside the first "{" so the first unit is read once.
            if (!string.IsNullOrEmpty(jsonString))
            {
                int firstPosition = jsonString.IndexOf("{");
                jsonString = firstPosition == -1 ? null : jsonString.Substring(firstPosition + 1);
            }
            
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
                
                int demandManagerPosition = jsonString.IndexOf("DemandManager");
                int currentPosition = jsonString.IndexOf("{", demandManagerPosition == -1 ? 0 : jsonString.IndexOf("]", demandManagerPosition) + 1);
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
            // the key is missing, the unit has no demand managers.
            int tagPosition = jsonString.IndexOf("DemandManager");
            if (tagPosition == -1)
            {
                result.DemandManager = new List<DemandManagerAttributesDto>();
                return;
            }
            string tempValue = jsonString.Substring(tagPosition + 13);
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
