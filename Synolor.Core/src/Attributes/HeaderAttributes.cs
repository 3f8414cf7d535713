/*
 * Holds header styling as strings and builds three designs once, in the static constructor;
 * Default hands back the first of them. IsValid defers entirely to SynolorAttributeValidator. The
 * three designs share the logo file, the "Never" logo setting, and the family, size and glyph of
 * the menu icon. They differ in background, gradient, bottom style and menu icon colour.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    /// <summary>
    /// Serializable header styling; each string property is checked by SynolorAttributeValidator
    /// according to the kind named in its SynolorAttribute.
    /// </summary>
    [DataContract]
    public class HeaderAttributes : IValidAttribute
    {
        [DataMember]
        [SynolorAttribute(SynolorAttributes.Color)]
        public string BackgroundColor { get; set; }

        [SynolorAttribute(SynolorAttributes.GradientOrientation)]
		[DataMember]
		public string GradientOrientation { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.HeaderBottomStyle)]
		public string BottomStyle { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.IconImage)]
		public string LogoIcon { get; set; }

		[SynolorAttribute(SynolorAttributes.Icon)]
		[DataMember]
		public string MenuIconAttributes { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Font)]
		public string TitleAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.DisplayLogoOnHeader)]
		[DataMember]
		public string DisplayLogoOnHeader { get; set; }

        public HeaderAttributes()
        {
        }

        public bool IsValid
        {
            get
            {
                return SynolorAttributeValidator.Validate(this);
            }
        }

		/// <summary>
		/// Default returns this one shared instance on every call, so setting a property on the
		/// returned object changes it for every later caller.
		/// </summary>
		private static HeaderAttributes _defaultJPItem;
		public static HeaderAttributes Default
		{
			get
			{
				return _defaultJPItem;
			}
		}

		private static HeaderAttributes _defaultDBItem;
		private static HeaderAttributes _defaultDPItem;

		/// <summary>
		/// Runs once, before Default is first read, so Default never returns null. None of the
		/// three designs sets TitleAttributes, so it stays null in each.
		/// </summary>
		static HeaderAttributes ()
		{
			//for light item design 
			_defaultJPItem = new HeaderAttributes ();
			_defaultJPItem.BackgroundColor = "#c8c8c8";
			// Given as a literal here, while the other two designs take their gradient value from
			// AttributesStrings.
			_defaultJPItem.GradientOrientation = "Horizontal";
			_defaultJPItem.BottomStyle = AttributesStrings.HEADER_THIN_UNDERLINE;
			_defaultJPItem.LogoIcon = "target-logo.png";
            // Icon strings follow "family,size,glyph,colour"; here SYNOLORFamilyA at size 28,
            // glyph d, colour #A21616.
            _defaultJPItem.MenuIconAttributes = "SYNOLORFamilyA,28,d,#A21616";
			_defaultJPItem.DisplayLogoOnHeader = "Never";

			//for white item design 
			_defaultDBItem = new HeaderAttributes ();
			_defaultDBItem.BackgroundColor = "#ffffff";
            _defaultDBItem.GradientOrientation = AttributesStrings.HEADER_NONE;
			_defaultDBItem.BottomStyle = AttributesStrings.HEADER_THICK_UNDERLINE;
			_defaultDBItem.LogoIcon = "target-logo.png";
			// #DD1E00 is also the button colour of _WeldaVikDesign in SideBarAttributes.
			_defaultDBItem.MenuIconAttributes = "SYNOLORFamilyA,28,d,#DD1E00";
			_defaultDBItem.DisplayLogoOnHeader = "Never";

			// for blue item design
			_defaultDPItem = new HeaderAttributes ();
			// #526496 reappears as the button fill of SideBarAttributes.Default.
			_defaultDPItem.BackgroundColor = "#526496";
			_defaultDPItem.GradientOrientation = AttributesStrings.HEADER_HORIZONRAL_GRADIENT_ORIENTATION;
			_defaultDPItem.BottomStyle = AttributesStrings.HEADER_SMALL_SHADOW;
			_defaultDPItem.LogoIcon = "target-logo.png";
			_defaultDPItem.MenuIconAttributes = "SYNOLORFamilyA,28,d,#ffffff";
			_defaultDPItem.DisplayLogoOnHeader = "Never";
		}
    }
}
