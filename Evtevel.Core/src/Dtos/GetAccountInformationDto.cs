/*
 * Pairs a numeric unique id with one AccountInfoManagementData block for account-information
 * responses.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
	[DataContract]
	public class GetAccountInformationDto
	{
	    [DataMember]
		public long UniqueId { get; set; }
        [DataMember]
        public AccountInfoManagementData Data { get; set; }
	}
}
