/*
 * Groups section items under a MenuSection key and a display name, with all three properties
 * marked for data-contract serialization.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Evtevel.Core.Infratsructure
{
	[DataContract]
	public class SectionGroup
	{
		public SectionGroup(MenuSection menuSection, string name, IEnumerable<ISectionItem> items)
		{
			this.Key = menuSection;
			// ToList enumerates the source once into a new list, so a null items argument throws
			// here.
			this.Items = items.ToList();
			this.Name = name;
		}

		[DataMember]
		public MenuSection Key { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public List<ISectionItem> Items { get; set; }

		public override string ToString()
		{
			// Renders as the name followed by the key in parentheses.
			return string.Format("{0}({1})", this.Name, this.Key);
		}
	}
}
