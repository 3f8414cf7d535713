/*
 * Hands the whole JSON text to SurveyDtoParser and stores the resulting array as the surveys of a
 * new InAppMessagesDto.
 */
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    public class InAppMessagesDtoParser
    {
        public InAppMessagesDtoParser()
        {

        }

        public static InAppMessagesDto Parse(string jsonString)
        {
            return new InAppMessagesDto()
            {

                surveys = SurveyDtoParser.Parse(jsonString)

            };
        }
    }
}
