using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// SubSection that will parsed from server2
    /// </summary>
    [DataContract]
    public class SubSection
    {
        public SubSection() { }

        [DataMember]
        public int SectionId { get; set; }

        [DataMember]
        public int SectionOrder { get; set; }

        [DataMember]
        public string SectionName { get; set; }

        /// <summary>
        ///  Section order within section if 0 or null then direct child of parent section
        /// </summary>
        [DataMember]
        public int SectionParentId { get; set; }

        /// <summary>
        /// Null when the payload omits it; the constructor creates no list.
        /// </summary>
        [DataMember]
        public List<int> ChannelIds { get; set; }

        /// <summary>
        /// Returns SectionName, so anything that formats this object shows the name, or nothing
        /// when it is null.
        /// </summary>
        public override string ToString()
        {
            return SectionName;
        }
    }

    //This is just for rest parsing.Use SubSection for outer purposes.
    public class SubSectionInfo
    {
        /// <summary>
        /// Without [DataContract], serializers map every public property by its own name.
        /// </summary>
        public SubSectionInfo() { }

        public int SectionId { get; set; }
        public int SectionOrder { get; set; }
        public string SectionName { get; set; }
        public int SectionParentId { get; set; }
    }

    public class SubSectionChannelInfo
    {
        public SubSectionChannelInfo() { }

        public int ParentSectionId { get; set; }
        public int ChannelId { get; set; }

    }
}
