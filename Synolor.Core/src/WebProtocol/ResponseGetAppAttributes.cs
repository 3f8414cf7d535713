/*
 * Reply to an attribute fetch that carries the app's attributes, a change timestamp and a version
 * string, along with the error fields inherited from ObjectErrorCode.
 */
using System;
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.WebProtocol
{
    [DataContract]
    public class ResponseGetAppAttributes:ObjectErrorCode
    {
        [DataMember]
        public AppAttributes Attributes { get; set; }

        [DataMember]
        public DateTime TimeChanged { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
