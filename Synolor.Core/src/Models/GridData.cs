/*
 * Describes one grid page: its layout, placed items, article entries and separators, serialised as
 * a DataContract and checked as a whole by IsValid.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Synolor.Core.Attributes;
using Synolor.Core.Validation;

namespace Synolor.Core.Models
{
	[DataContract]
	public class GridData : IValidAttribute
	{
		[DataMember]
        [SynolorAttribute(SynolorAttributes.Attributes)]
		public GridLayout Layout { get; set; }
		
		[DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
		public List<GridItem> Items { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
        public List<ArticleItemAttributes> ArticleItems { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
        public List<GridSeparator> Separators { get; set; }

        public bool IsValid {
			get
			{
			    // Layout, Items and ArticleItems must be present and non-empty before the
			    // validator runs, while Separators may be null or empty.
			    if (Layout == null || Items == null || ArticleItems == null)
			    {
			        return false;
			    }

			    if (Items.Count == 0 || ArticleItems.Count == 0)
			    {
			        return false;
			    }
				return SynolorAttributeValidator.Validate(this);
			}
		}
	}
}
