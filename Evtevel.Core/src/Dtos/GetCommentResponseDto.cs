/*
 * Data contract for a comments reply. Next is kept as a string, while Entries and Users stay
 * untyped JToken trees.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Evtevel.Core.Models;
using Evtevel.Utils;
using System.Runtime.Serialization;


namespace Evtevel.Core.Dtos
{
    [DataContract]
	public class GetCommentResponseDto : BaseResponseDto
	{
        public GetCommentResponseDto()
        {

        }

        [DataMember]
        public string Next { get; set; }

        /// <summary>
        /// Stays a JToken, so its structure is not checked when the reply is read.
        /// </summary>
        [DataMember]
        public JToken Entries { get; set; }

        [DataMember]

        public JToken Users { get; set; }
    }
}
