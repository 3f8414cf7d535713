/*
 * Carries one crash-reporting service's settings: its name, an enabled flag and the API key to
 * use.
 */
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    [DataContract]
    public class GetCrashReportServiceResponseDto
    {
        [DataMember]
        public string ServiceName { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public string ApiKey { get; set; }
    }
}
