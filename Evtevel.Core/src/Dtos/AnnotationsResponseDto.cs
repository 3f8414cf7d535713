using System.Collections.Generic;
using System.Runtime.Serialization;
using Evtevel.Core.Services;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// The social annotations of the articles, keyed by the article's real URL.
    /// </summary>
    [DataContract]
    public class AnnotationsResponseDto
    {
        public AnnotationsResponseDto()
        {
        }

        [DataMember]
        public Dictionary<string, AnnotationsStruct> Annotations { get; set; }
    }
}
