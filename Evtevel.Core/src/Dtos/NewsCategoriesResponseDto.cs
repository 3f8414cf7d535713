/*
 * Data contract for the news categories reply, whose Categories list Json.NET reads from the JSON
 * key "entries".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evtevel.Core.Dtos
{
	[DataContract]
    public class NewsCategoriesResponseDto : BaseResponseDto
	{
        public NewsCategoriesResponseDto()
        {

        }
       
		[DataMember]
        [JsonProperty(PropertyName = "entries")]
        public List<NewsCategoryResponseDto> Categories { get; set; }
	}
}
