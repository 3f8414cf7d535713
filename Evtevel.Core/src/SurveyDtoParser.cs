/*
 * Scans survey JSON text by hand into a SurveyDto array for InAppMessagesDtoParser, reading name,
 * enable, engagement and tries on each pass.
 */
using System;
using System.Collections.Generic;
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{

    public class SurveyDtoParser
    {

        public SurveyDtoParser()
        {

        }

        public static SurveyDto[] Parse(string jsonString)
        {
            List<SurveyDto> result = new List<SurveyDto>();

            // Unlike the gallery parsers, the first pass reads from the very start of the text,
            // with no initial skip past "{".
            while (!string.IsNullOrEmpty(jsonString))
            {
                SurveyDto survey = new SurveyDto();
                survey.name = ParserHelper.GetPropertyValue(jsonString, "name", ",");
                survey.enable = ParserHelper.GetPropertyValueAsBool(jsonString, "enable");
                survey.engagement = ParserHelper.GetPropertyValueAsInt(jsonString, "engagement");
                survey.tries = ParserHelper.GetPropertyValueAsInt(jsonString, "tries");
              
                result.Add(survey);

                // Later passes start just after each next "{". When none is left the loop ends,
                // and null or empty input gives an empty array.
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

            return result.ToArray();
        }

    }
}
