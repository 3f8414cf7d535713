/*
 * Data contract for an identification reply that adds nothing to BaseResponseDto.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
	public class IdentificationResponseDto : BaseResponseDto
    {
        public IdentificationResponseDto()
		{

		}
	}
}
