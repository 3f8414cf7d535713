/*
 * Data contracts for the full widget list. A reply carries a UniqueId and a list of
 * WidgetManagementData items, each with title, description, logo, a list of platform status
 * strings and a list of screenshot strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// Implements Get all widgets Response
    /// </summary>
    [DataContract]
    public class GetWidgetsManagementResponseDto
    {
        public GetWidgetsManagementResponseDto()
        {

        }

        /// <summary>
        /// Declared long, so it can hold values beyond the int range.
        /// </summary>
        [DataMember]
        public long UniqueId { get; set; }

        [DataMember]
        public List<WidgetManagementData> Data { get; set; }
    }

    /// <summary>
    /// Implements Get all widgets array item
    /// </summary>
    [DataContract]
    public class WidgetManagementData
    {
        public WidgetManagementData()
        {

        }

        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Kept as an int; this class gives its values no meaning beyond the number itself.
        /// </summary>
        [DataMember]
        public int WidgetON { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Descr { get; set; }

        [DataMember]
        public string ImgLogo { get; set; }

        [DataMember]
        public List<string> PlatformStatus { get; set; }

        [DataMember]
        public List<string> Screenshots { get; set; }
    }
}
