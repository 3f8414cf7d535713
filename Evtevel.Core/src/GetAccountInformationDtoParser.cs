/*
 * Builds a GetAccountInformationDto from raw JSON text: the uniqueId key is read as a long, and
 * the same full text is handed to AccountInfoManagementDataParser for the settings.
 */
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    public class GetAccountInformationDtoParser
    {
        public GetAccountInformationDtoParser ()
        {
        }
        
        public static GetAccountInformationDto Parse(string jsonString)
        {
            return new GetAccountInformationDto()
            {
                UniqueId = ParserHelper.GetPropertyValueAsLong(jsonString,"uniqueId") ,
                Data = AccountInfoManagementDataParser.Parse(jsonString)
            };
        }
    }
}
