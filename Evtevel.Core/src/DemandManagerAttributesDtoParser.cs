/*
 * Turns one ad unit's DemandManager array text into DemandManagerAttributesDto objects by scanning
 * the text by hand. AdUnitDtoParser passes in the slice that runs from just after the
 * "DemandManager" key through the first "]".
 */
using System;
using System.Collections.Generic;
using Evtevel.Ads.Core.WebProtocol;

namespace Evtevel.Core
{
    public class DemandManagerAttributesDtoParser
    {
        public DemandManagerAttributesDtoParser()
        {
            
        }
        
        /// <summary>
        /// Each pass reads the first matching keys from the current text, adds one entry, and then
        /// cuts the text to just after the next "{". For "[{..},{..}]", the first cut lands inside
        /// the first object and its pass adds it. The next cut moves into the second object and
        /// that pass adds it; after that no "{" is left, so the loop ends.
        /// </summary>
        public static List<DemandManagerAttributesDto> Parse(string jsonString)
        {
            List<DemandManagerAttributesDto> result = new List<DemandManagerAttributesDto>();
            
            // Starts just inside the first "{" so each pass reads its own object.
            if (!string.IsNullOrEmpty(jsonString))
            {
                int firstPosition = jsonString.IndexOf("{");
                jsonString = firstPosition == -1 ? null : jsonString.Substring(firstPosition + 1);
            }
            
            while (!string.IsNullOrEmpty(jsonString))
            {
                var demandManagerAttributesDto = new DemandManagerAttributesDto();
                demandManagerAttributesDto.Id = ParserHelper.GetPropertyValueAsInt(jsonString, "Id");
                demandManagerAttributesDto.AdUnitId = ParserHelper.GetPropertyValueAsInt(jsonString, "AdUnitId");
                demandManagerAttributesDto.Source = ParserHelper.GetPropertyValue(jsonString, "Source", ",");
				demandManagerAttributesDto.UnitName = ParserHelper.GetPropertyValue(jsonString, "UnitName", ",");
				demandManagerAttributesDto.Tag = ParserHelper.GetPropertyValue(jsonString, "Tag", ",");
				demandManagerAttributesDto.Priority = ParserHelper.GetPropertyValueAsInt(jsonString, "Priority");
				demandManagerAttributesDto.Refresh = ParserHelper.GetPropertyValueAsInt(jsonString, "Refresh");
				demandManagerAttributesDto.Timeout = ParserHelper.GetPropertyValueAsInt(jsonString, "Timeout");
				demandManagerAttributesDto.IsInternal = ParserHelper.GetPropertyValueAsBool(jsonString, "IsInternal");				
				// DateTime.Parse throws on text it cannot read, so one such value ends the whole
				// Parse call with an exception instead of skipping the entry.
				demandManagerAttributesDto.DateCreated = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "DateCreated", ","));
				
                result.Add(demandManagerAttributesDto);
                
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
    }
}
