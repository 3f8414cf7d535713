/*
 * Describes the sidebar's look as serializable strings, integer sizes and two flags, and builds
 * eight designs in its static constructor. Each string property carries a SynolorAttribute naming
 * the kind of value it holds, and IsValid passes the object to SynolorAttributeValidator, which
 * checks the properties by that kind. The designs are filled once at type load, and Default hands
 * back one of them as a shared instance. Colours are "#" plus six hex digits. Fonts, buttons and
 * icons are comma-separated lists whose number of parts depends on the kind.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    /// <summary>
    /// The order of the attributes on each property varies, with [SynolorAttribute] above or below
    /// [DataMember]. C# gives that order no meaning, so it can be changed freely.
    /// </summary>
    [DataContract]
    public class SideBarAttributes : IValidAttribute
    {
		/// <summary>
		/// Only this property sets NullAllowed and EmptyAllowed; every other property keeps the
		/// attribute's defaults for these flags.
		/// </summary>
		[DataMember]
		[SynolorAttribute(SynolorAttributes.SideBarStyle, NullAllowed = true, EmptyAllowed = true)]
		public string SideBarStyle { get; set; }

		/// <summary>
		/// Every design fills all seven colour properties of this class with a "#" followed by six
		/// hex digits.
		/// </summary>
		[SynolorAttribute(SynolorAttributes.Color)]
		[DataMember]
		public string BackgroundColor { get; set; }

		[SynolorAttribute(SynolorAttributes.Color)]
		[DataMember]
		public string SearchBackgroundColor { get; set; }

		[SynolorAttribute(SynolorAttributes.Color)]
		[DataMember]
		public string SearchTextBackgroundColor { get; set; }

		[SynolorAttribute(SynolorAttributes.Color)]
		[DataMember]
		public string ItemBackgroundColor { get; set; }

		[SynolorAttribute(SynolorAttributes.Color)]
		[DataMember]
		public string SelectedItemBackgroundColor { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Color)]
		public string TitleBackgroundColor { get; set; }

		[DataMember]
		[SynolorAttribute (SynolorAttributes.Color)]
		public string SeparatorColor { get; set; }

		/// <summary>
		/// The four int sizes carry no SynolorAttribute, so the validator never range-checks them;
		/// zero or negative values pass.
		/// </summary>
		[DataMember]
		public int Width { get; set; }

		[DataMember]
		public int SearchHeight { get; set; }

		[DataMember]
		public int TitleHeight { get; set; }

		[DataMember]
		public int ItemHeight { get; set; }
		#region Fonts

		/// <summary>
		/// Font strings in the designs are a number, a colour and a style word, such as
		/// "12,#ffffff,Italic"; only _BramerixPostDesign adds a fourth part, "Sans".
		/// </summary>
		[DataMember]
		[SynolorAttribute(SynolorAttributes.Font)]
		public string SearchFontAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Font)]
		[DataMember]
		public string TitleFontAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Font)]
		[DataMember]
		public string ItemFontAttributes { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Font)]
		public string SelectedItemFontAttributes { get; set; }

		#endregion

		#region Buttons Attributes

		/// <summary>
		/// Button strings are two colours and a number, such as "#262626,#ffffff,14". In every
		/// design the edit button's number is 12 and the other two buttons' number is 14.
		/// </summary>
		[SynolorAttribute(SynolorAttributes.Button)]
		[DataMember]
		public string ButtonAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Button)]
		[DataMember]
		public string EditButtonAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Button)]
		[DataMember]
		public string BackButtonAttributes { get; set; }

		#endregion

		#region icons Attributes

		/// <summary>
		/// Icon strings are four parts, family, size, glyph and colour. In every design the
		/// settings icon has size 28. The search icon has size 24, except 22 in
		/// _customDesignItemAndroid and _WeldaVikDesign.
		/// </summary>
		[SynolorAttribute(SynolorAttributes.Icon)]
		[DataMember]
		public string SearchIconAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Icon)]
		[DataMember]
		public string SettingsIconAttributes { get; set; }

		[DataMember]
		[SynolorAttribute(SynolorAttributes.Icon)]
		public string ArrowIconAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Icon)]
		[DataMember]
		public string CheckedItemIconAttributes { get; set; }

		[SynolorAttribute(SynolorAttributes.Icon)]
		[DataMember]
		public string UnCheckedItemIconAttributes { get; set; }

		#endregion

		/// <summary>
		/// Set to "Solid" in every design except _newAgeDesign, which uses "Dotted".
		/// </summary>
		[DataMember]
		[SynolorAttribute(SynolorAttributes.SidebarSeparatorStyle)]
		public string SeparatorType { get; set; }

		/// <summary>
		/// All eight designs set this to true.
		/// </summary>
		[DataMember]
		[SynolorAttribute(SynolorAttributes.DisplayLogoInMenu)]
		public bool DisplayLogoInMenu { get; set; }

		/// <summary>
		/// All eight designs set this to false.
		/// </summary>
		[DataMember]
		[SynolorAttribute(SynolorAttributes.SettingsButtonsBottom)]
		public bool SettingsButtonsBottom { get; set; }

        /// <summary>
        /// Leaves every string null and every size 0. DataContractSerializer does not run
        /// constructors when it deserializes, so anything placed here would not reach deserialized
        /// objects.
        /// </summary>
        public SideBarAttributes()
        {
         
        }

        /// <summary>
        /// Returns exactly what SynolorAttributeValidator.Validate returns; unlike AppAttributes,
        /// it adds no null or emptiness checks of its own.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!SynolorAttributeValidator.Validate(this))
                {
                    return false;
                }
                return true;
            }
        }
		/// <summary>
		/// Only _BramerixPostDesign is returned; the rest are built at type load and reachable from
		/// no member shown here.
		/// </summary>
		private static SideBarAttributes _blackDesign;
		private static SideBarAttributes _whiteDesign;
		private static SideBarAttributes _newAgeDesign;
		private static SideBarAttributes _customDesignItemAndroid;
		private static SideBarAttributes _blackDesignAndroid;
		private static SideBarAttributes _JPDesign;

		/// <summary>
		/// Returns the single shared _BramerixPostDesign instance, so any property set on the
		/// result is seen by every later caller of Default.
		/// </summary>
		public static SideBarAttributes Default
		{
			get
			{
				return _BramerixPostDesign;
			}
		}

		private static SideBarAttributes _WeldaVikDesign;
		private static SideBarAttributes _BramerixPostDesign;

		/// <summary>
		/// Runs once, before Default or any static field is first used, so Default never returns
		/// null. Each design is built by setting every property in turn; a property left out keeps
		/// its type default, which is null for strings, 0 for ints and false for bools.
		/// </summary>
		static SideBarAttributes ()
		{
			//for item black design 
			_blackDesign = new SideBarAttributes ();
			// Style names are free text and repeat across designs: "Light" is used by three
			// designs and "flat framed" by two.
			_blackDesign.SideBarStyle = "Dark";
			_blackDesign.BackgroundColor = "#000000";
			_blackDesign.SearchBackgroundColor = "#262626";
			_blackDesign.SearchTextBackgroundColor = "#424242";
			_blackDesign.TitleBackgroundColor = "#000000";
			_blackDesign.ItemBackgroundColor = "#262626";
			_blackDesign.SelectedItemBackgroundColor = "#545454";
			_blackDesign.SeparatorColor = "#000000";
			// All eight designs share Width 300, SearchHeight 44 and ItemHeight 44.
			_blackDesign.Width = 300;
			_blackDesign.SearchHeight = 44;
			_blackDesign.TitleHeight = 33;
			_blackDesign.ItemHeight = 44;
			_blackDesign.SearchFontAttributes = "12,#ffffff,Italic";
			_blackDesign.TitleFontAttributes = "14,#ffffff,Bold";
			_blackDesign.ItemFontAttributes = "14,#ffffff,Regular";
			// #ff00ff as the selected-item font colour is also used by _blackDesignAndroid,
			// _customDesignItemAndroid and _WeldaVikDesign.
			_blackDesign.SelectedItemFontAttributes = "14,#ff00ff,Regular";
			_blackDesign.SearchIconAttributes = "SYNOLORFamilyB,24,m,#ffffff";
			_blackDesign.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#ffffff";
			_blackDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_blackDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#ffffff";
			_blackDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#ffffff";
			_blackDesign.SeparatorType = "Solid";
			_blackDesign.ButtonAttributes = "#262626,#ffffff,14";
			// Here and in _blackDesignAndroid, the edit button's first colour differs from the one
			// in ButtonAttributes. In the other six designs the edit button and ButtonAttributes
			// share both colours, and only the trailing number differs.
			_blackDesign.EditButtonAttributes = "#000000,#ffffff,12";
			_blackDesign.BackButtonAttributes = "#262626,#ffffff,14";
			_blackDesign.SettingsButtonsBottom = false;
			_blackDesign.DisplayLogoInMenu = true;

			//for item white design 
			_whiteDesign = new SideBarAttributes ();
			_whiteDesign.SideBarStyle = "Light";
			_whiteDesign.BackgroundColor = "#ffffff";
			_whiteDesign.SearchBackgroundColor = "#ffffff";
			_whiteDesign.SearchTextBackgroundColor = "#ffffff";
			_whiteDesign.TitleBackgroundColor = "#9b9b9b";
			_whiteDesign.ItemBackgroundColor = "#ffffff";
			_whiteDesign.SelectedItemBackgroundColor = "#b0b0b0";
			_whiteDesign.SeparatorColor = "#d4d4d4";
			_whiteDesign.Width = 300;
			_whiteDesign.SearchHeight = 44;
			_whiteDesign.TitleHeight = 33;
			_whiteDesign.ItemHeight = 44;
			_whiteDesign.SearchFontAttributes = "12,#000000,Italic";
			_whiteDesign.TitleFontAttributes = "14,#000000,Bold";
			// The item font here, at 18 and Italic, is larger than the selected-item font at 14;
			// _JPDesign and _BramerixPostDesign also use 18 for items.
			_whiteDesign.ItemFontAttributes = "18,#000000,Italic";
			_whiteDesign.SelectedItemFontAttributes = "14,#000000,Regular";
			_whiteDesign.SearchIconAttributes = "SYNOLORFamilyB,24,m,#000000";
			_whiteDesign.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#000000";
			_whiteDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_whiteDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#000000";
			_whiteDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#000000";
			_whiteDesign.SeparatorType = "Solid";
			_whiteDesign.ButtonAttributes = "#4a83da,#ffffff,14";
			_whiteDesign.EditButtonAttributes = "#4a83da,#ffffff,12";
			_whiteDesign.BackButtonAttributes = "#4a83da,#ffffff,14";
			_whiteDesign.SettingsButtonsBottom = false;
			_whiteDesign.DisplayLogoInMenu = true;

			//for item new age design 
			_newAgeDesign = new SideBarAttributes ();
			_newAgeDesign.SideBarStyle = "New Age Style";
			_newAgeDesign.BackgroundColor = "#ffffff";
			_newAgeDesign.SearchBackgroundColor = "#000000";
			_newAgeDesign.SearchTextBackgroundColor = "#ffffff";
			_newAgeDesign.TitleBackgroundColor = "#ffffff";
			_newAgeDesign.ItemBackgroundColor = "#ffffff";
			_newAgeDesign.SelectedItemBackgroundColor = "#c6c6c6";
			_newAgeDesign.SeparatorColor = "#000000";
			_newAgeDesign.Width = 300;
			_newAgeDesign.SearchHeight = 44;
			// 60 instead of 33, paired with a title font whose leading number is 24;
			// _customDesignItemAndroid and _WeldaVikDesign use the same pair.
			_newAgeDesign.TitleHeight = 60;
			_newAgeDesign.ItemHeight = 44;
			_newAgeDesign.SearchFontAttributes = "12,#000000,Italic";
			_newAgeDesign.TitleFontAttributes = "24,#000000,Bold";
			_newAgeDesign.ItemFontAttributes = "14,#000000,Bold";
			_newAgeDesign.SelectedItemFontAttributes = "14,#ffffff,Bold";
			// This is the only design whose search and settings icons use SYNOLORFamilyA rather
			// than SYNOLORFamilyB.
			_newAgeDesign.SearchIconAttributes = "SYNOLORFamilyA,24,m,#000000";
			_newAgeDesign.SettingsIconAttributes = "SYNOLORFamilyA,28,n,#ffffff";
			_newAgeDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#000000";
			_newAgeDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#000000";
			_newAgeDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#000000";
			_newAgeDesign.SeparatorType = "Dotted";
			// The buttons share the #db5141 fill with _customDesignItemAndroid, but put #000000
			// rather than #ffffff in the second position.
			_newAgeDesign.ButtonAttributes = "#db5141,#000000,14";
			_newAgeDesign.EditButtonAttributes = "#db5141,#000000,12";
			_newAgeDesign.BackButtonAttributes = "#db5141,#000000,14";
			_newAgeDesign.SettingsButtonsBottom = false;
			_newAgeDesign.DisplayLogoInMenu = true;

			// for custom Large screen Itemted design Android Design 
			_customDesignItemAndroid = new SideBarAttributes ();
			// Same style text as _WeldaVikDesign; the two differ only in button colour.
			_customDesignItemAndroid.SideBarStyle = "flat framed";
			_customDesignItemAndroid.BackgroundColor = "#ffffff";
			// The search bar is #000000 while the rest of the panel is #ffffff; _newAgeDesign and
			// _WeldaVikDesign use the same split.
			_customDesignItemAndroid.SearchBackgroundColor = "#000000";
			_customDesignItemAndroid.SearchTextBackgroundColor = "#ffffff";
			_customDesignItemAndroid.TitleBackgroundColor = "#ffffff";
			_customDesignItemAndroid.ItemBackgroundColor = "#ffffff";
			_customDesignItemAndroid.SelectedItemBackgroundColor = "#c6c6c6";
			_customDesignItemAndroid.SeparatorColor = "#000000";
			_customDesignItemAndroid.Width = 300;
			_customDesignItemAndroid.SearchHeight = 44;
			_customDesignItemAndroid.TitleHeight = 60;
			_customDesignItemAndroid.ItemHeight = 44;
			// The search font here is #ffffff at size 18, as in _WeldaVikDesign; the other designs
			// use size 12.
			_customDesignItemAndroid.SearchFontAttributes = "18,#ffffff,Italic";
			_customDesignItemAndroid.TitleFontAttributes = "24,#000000,Bold";
			_customDesignItemAndroid.ItemFontAttributes = "14,#000000,Regular";
			_customDesignItemAndroid.SelectedItemFontAttributes = "14,#ff00ff,Regular";
			_customDesignItemAndroid.SearchIconAttributes = "SYNOLORFamilyB,22,m,#ffffff";
			_customDesignItemAndroid.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#ffffff";
			_customDesignItemAndroid.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_customDesignItemAndroid.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#000000";
			_customDesignItemAndroid.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#000000";
			_customDesignItemAndroid.SeparatorType = "Solid";
			_customDesignItemAndroid.ButtonAttributes = "#db5141,#ffffff,14";
			_customDesignItemAndroid.EditButtonAttributes = "#db5141,#ffffff,12";
			_customDesignItemAndroid.BackButtonAttributes = "#db5141,#ffffff,14";
			_customDesignItemAndroid.SettingsButtonsBottom = false;
			_customDesignItemAndroid.DisplayLogoInMenu = true;

			// for custom Large screen Itemted design black Android Design 
			_blackDesignAndroid = new SideBarAttributes ();
			// Every value in this block except this style name equals the matching value in
			// _blackDesign.
			_blackDesignAndroid.SideBarStyle = "flat";
			_blackDesignAndroid.BackgroundColor = "#000000";
			_blackDesignAndroid.SearchBackgroundColor = "#262626";
			_blackDesignAndroid.SearchTextBackgroundColor = "#424242";
			_blackDesignAndroid.TitleBackgroundColor = "#000000";
			_blackDesignAndroid.ItemBackgroundColor = "#262626";
			_blackDesignAndroid.SelectedItemBackgroundColor = "#545454";
			_blackDesignAndroid.SeparatorColor = "#000000";
			_blackDesignAndroid.Width = 300;
			_blackDesignAndroid.SearchHeight = 44;
			_blackDesignAndroid.TitleHeight = 33;
			_blackDesignAndroid.ItemHeight = 44;
			_blackDesignAndroid.SearchFontAttributes = "12,#ffffff,Italic";
			_blackDesignAndroid.TitleFontAttributes = "14,#ffffff,Bold";
			_blackDesignAndroid.ItemFontAttributes = "14,#ffffff,Regular";
			_blackDesignAndroid.SelectedItemFontAttributes = "14,#ff00ff,Regular";
			_blackDesignAndroid.SearchIconAttributes = "SYNOLORFamilyB,24,m,#ffffff";
			_blackDesignAndroid.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#ffffff";
			_blackDesignAndroid.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_blackDesignAndroid.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#ffffff";
			_blackDesignAndroid.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#ffffff";
			_blackDesignAndroid.SeparatorType = "Solid";
			_blackDesignAndroid.ButtonAttributes = "#262626,#ffffff,14";
			_blackDesignAndroid.EditButtonAttributes = "#000000,#ffffff,12";
			_blackDesignAndroid.BackButtonAttributes = "#262626,#ffffff,14";
			_blackDesignAndroid.SettingsButtonsBottom = false;
			_blackDesignAndroid.DisplayLogoInMenu = true;


			//for item white design with red buttons 
			_JPDesign = new SideBarAttributes ();
			_JPDesign.SideBarStyle = "Light";
			_JPDesign.BackgroundColor = "#ffffff";
			_JPDesign.SearchBackgroundColor = "#ffffff";
			_JPDesign.SearchTextBackgroundColor = "#ffffff";
			// This design differs from _whiteDesign only in this title background, the Regular
			// title font and the three button strings. #c8c8c8 and the #A21616 button colour are
			// also the background and menu icon colour of HeaderAttributes.Default.
			_JPDesign.TitleBackgroundColor = "#c8c8c8";
			_JPDesign.ItemBackgroundColor = "#ffffff";
			_JPDesign.SelectedItemBackgroundColor = "#b0b0b0";
			_JPDesign.SeparatorColor = "#d4d4d4";
			_JPDesign.Width = 300;
			_JPDesign.SearchHeight = 44;
			_JPDesign.TitleHeight = 33;
			_JPDesign.ItemHeight = 44;
			_JPDesign.SearchFontAttributes = "12,#000000,Italic";
			_JPDesign.TitleFontAttributes = "14,#000000,Regular";
			_JPDesign.ItemFontAttributes = "18,#000000,Italic";
			_JPDesign.SelectedItemFontAttributes = "14,#000000,Regular";
			_JPDesign.SearchIconAttributes = "SYNOLORFamilyB,24,m,#000000";
			_JPDesign.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#000000";
			_JPDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_JPDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#000000";
			_JPDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#000000";
			_JPDesign.SeparatorType = "Solid";
			// This is the only design whose second button colour is neither #ffffff nor #000000.
			_JPDesign.ButtonAttributes = "#A21616,#c8c8c8,14";
			_JPDesign.EditButtonAttributes = "#A21616,#c8c8c8,12";
			_JPDesign.BackButtonAttributes = "#A21616,#c8c8c8,14";
			_JPDesign.SettingsButtonsBottom = false;
			_JPDesign.DisplayLogoInMenu = true;

			// for flat framed item design with red buttons 
			_WeldaVikDesign = new SideBarAttributes ();
			_WeldaVikDesign.SideBarStyle = "flat framed";
			_WeldaVikDesign.BackgroundColor = "#ffffff";
			_WeldaVikDesign.SearchBackgroundColor = "#000000";
			_WeldaVikDesign.SearchTextBackgroundColor = "#ffffff";
			_WeldaVikDesign.TitleBackgroundColor = "#ffffff";
			_WeldaVikDesign.ItemBackgroundColor = "#ffffff";
			_WeldaVikDesign.SelectedItemBackgroundColor = "#c6c6c6";
			_WeldaVikDesign.SeparatorColor = "#000000";
			_WeldaVikDesign.Width = 300;
			_WeldaVikDesign.SearchHeight = 44;
			_WeldaVikDesign.TitleHeight = 60;
			_WeldaVikDesign.ItemHeight = 44;
			_WeldaVikDesign.SearchFontAttributes = "18,#ffffff,Italic";
			_WeldaVikDesign.TitleFontAttributes = "24,#000000,Bold";
			_WeldaVikDesign.ItemFontAttributes = "14,#000000,Regular";
			_WeldaVikDesign.SelectedItemFontAttributes = "14,#ff00ff,Regular";
			_WeldaVikDesign.SearchIconAttributes = "SYNOLORFamilyB,22,m,#ffffff";
			_WeldaVikDesign.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#ffffff";
			_WeldaVikDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#ffffff";
			_WeldaVikDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#000000";
			_WeldaVikDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#000000";
			_WeldaVikDesign.SeparatorType = "Solid";
			// #DD1E00 is also the menu icon colour of the white HeaderAttributes design.
			_WeldaVikDesign.ButtonAttributes = "#DD1E00,#ffffff,14";
			_WeldaVikDesign.EditButtonAttributes = "#DD1E00,#ffffff,12";
			_WeldaVikDesign.BackButtonAttributes = "#DD1E00,#ffffff,14";
			_WeldaVikDesign.SettingsButtonsBottom = false;
			_WeldaVikDesign.DisplayLogoInMenu = true;

			// for blue item design
			_BramerixPostDesign = new SideBarAttributes ();
			// This is the instance Default returns. It pairs with the blue HeaderAttributes
			// design, whose #526496 background is the fill of these buttons.
			_BramerixPostDesign.SideBarStyle = "Light";
			_BramerixPostDesign.BackgroundColor = "#F0F3F8";
			_BramerixPostDesign.SearchBackgroundColor = "#F0F3F8";
			_BramerixPostDesign.SearchTextBackgroundColor = "#ffffff";
			_BramerixPostDesign.TitleBackgroundColor = "#c8c8c8";
			_BramerixPostDesign.ItemBackgroundColor = "#F0F3F8";
			_BramerixPostDesign.SelectedItemBackgroundColor = "#b0b0b0";
			// #5E76AD is reused for the separator, for the three non-selected font colours and for
			// the arrow, checked and unchecked icons.
			_BramerixPostDesign.SeparatorColor = "#5E76AD";
			_BramerixPostDesign.Width = 300;
			_BramerixPostDesign.SearchHeight = 44;
			_BramerixPostDesign.TitleHeight = 33;
			_BramerixPostDesign.ItemHeight = 44;
			// Only these four font strings have a fourth comma-separated part; every other design
			// stops after the style word.
			_BramerixPostDesign.SearchFontAttributes = "12,#5E76AD,Regular,Sans";
			_BramerixPostDesign.TitleFontAttributes = "16,#5E76AD,Regular,Sans";
			_BramerixPostDesign.ItemFontAttributes = "18,#5E76AD,Regular,Sans";
			_BramerixPostDesign.SelectedItemFontAttributes = "14,#000000,Regular,Sans";
			_BramerixPostDesign.SearchIconAttributes = "SYNOLORFamilyB,24,m,#000000";
			_BramerixPostDesign.SettingsIconAttributes = "SYNOLORFamilyB,28,n,#000000";
			_BramerixPostDesign.ArrowIconAttributes = "SYNOLORFamilyA,24,h,#5E76AD";
			_BramerixPostDesign.CheckedItemIconAttributes = "SYNOLORFamilyB,24,t,#5E76AD";
			_BramerixPostDesign.UnCheckedItemIconAttributes = "SYNOLORFamilyB,24,s,#5E76AD";
			_BramerixPostDesign.SeparatorType = "Solid";
			_BramerixPostDesign.ButtonAttributes = "#526496,#ffffff,14";
			_BramerixPostDesign.EditButtonAttributes = "#526496,#ffffff,12";
			_BramerixPostDesign.BackButtonAttributes = "#526496,#ffffff,14";
			_BramerixPostDesign.SettingsButtonsBottom = false;
			_BramerixPostDesign.DisplayLogoInMenu = true;
		}
	}


}
