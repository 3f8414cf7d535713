/*
 * Data contract for an authentication reply that adds Pmtoken, Pmexpdate and an IsRealLoginToken
 * flag to the fields inherited from BaseResponseDto.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
	public class AuthenticationResponseDto : BaseResponseDto
    {
        public AuthenticationResponseDto()
		{

		}

		[DataMember]
		public string Pmtoken { get; set; }

		[DataMember]
		public string Pmexpdate { get; set; }

		[DataMember]
        public bool IsRealLoginToken { get; set; }
    }
}
