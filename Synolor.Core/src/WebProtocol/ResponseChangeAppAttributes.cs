/*
 * Reply to an attribute change that carries a change timestamp along with the error fields
 * inherited from ObjectErrorCode.
 */
using System;
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.WebProtocol
{
    [DataContract]
    public class ResponseChangeAppAttributes:ObjectErrorCode
    {
        [DataMember]
        public DateTime TimeChanged { get; set; }
    }
}
