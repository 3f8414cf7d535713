/*
 * Groups the style settings for each area of an app into one data-contract object: general, grid,
 * mobile layout, reading pane, sidebar, header and buttons. The object also decides whether the
 * whole set can be used. IsValid rejects any missing section, then an empty grid or mobile-layout
 * list, and only then passes the object to SynolorAttributeValidator, which reads the
 * SynolorAttribute marks on the properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Synolor.Core.Validation;
using Synolor.Core.Models;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class AppAttributes : IValidAttribute
    {
        [DataMember]
        [SynolorAttribute(SynolorAttributes.Attributes)]
        public GeneralAttributes GeneralAttrs { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
        public List<GridData> GridView { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.ListAttributes)]
        public List<MobileLayoutData> MobileLayoutData { get; set; }


        [DataMember]
        [SynolorAttribute(SynolorAttributes.Attributes)]
        public ReadingPaneData ReadingPaneData { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Attributes)]
		public SideBarAttributes SidebarAttributes { get; set; }
       
		[DataMember]
		[SynolorAttribute(SynolorAttributes.Attributes)]
		public HeaderAttributes HeaderAttributes { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Attributes)]
		public ButtonsAttributes ButtonsAttributes { get; set; }

        public AppAttributes()
        {

        }

        public bool IsValid
        {
            get
            {
                // The null checks must come before the Any calls below, because Enumerable.Any
                // throws on a null list.
                if (this.GeneralAttrs == null
                    || this.GridView == null
                    || this.MobileLayoutData == null
                    || this.ReadingPaneData == null
                    || this.SidebarAttributes == null
                    || this.HeaderAttributes == null
                    || this.ButtonsAttributes == null)
                {
                    return false;
                }
                else if (!this.GridView.Any() || !this.MobileLayoutData.Any())
                {
                    // Reached when a list is present but empty, for example GridView with zero
                    // entries; the validator is then never called.
                    return false;
                }

                return SynolorAttributeValidator.Validate(this);
            }
        }
    }
}
