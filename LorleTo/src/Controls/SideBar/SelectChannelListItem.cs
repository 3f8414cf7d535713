using System;

using Android.Content;
using Android.Widget;
using Android.Graphics;

using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Synolor.Core.Templates;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Controls.SideBar {
	/// <summary>
	/// 
	/// Notes:
	/// JCI should not be implemented in child classes of this class
	/// </summary>
	internal class SelectChannelListItem : MvxListItemView {

		readonly IMvxCommand _command;
		readonly SynolorApplication _attributes;

		public SelectChannelListItem (
			Context context, 
			IMvxLayoutInflater layoutInflater, 
			object dataContext,
			int templateId,
			IMvxCommand command,
			SynolorApplication attributes
		) 

			: base(context, layoutInflater, dataContext, templateId)
		{
			
			_command = command;
			_attributes = attributes;

			// Every click runs _command. No null check is made, so a command must always be
			// supplied.
			this.Click += ItemClickCommand;
			UpdateLayout();

		}


		public void UpdateLayout(){
			CreateRowLayout ();
		}

		/// <summary>
		/// When the Java peer is finalized, the managed side is disposed too.
		/// </summary>
		protected override void JavaFinalize() {
			base.JavaFinalize();
			this.Dispose(true);
		}

		/// <summary>
		/// Method triggered when the menu item is clicked. Calls the command if there is one.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void ItemClickCommand(object sender, EventArgs e)
		{
			_command.Execute ();
		}

		/// <summary>
		/// Creates the row layout.
		/// </summary>
		private void CreateRowLayout()
		{
			var textView = FindViewById<TextView>(Resource.Id.vMenuItemText);

			FontAttributes attributes = new FontAttributes (_attributes.SideBar.Attributes.ItemFontAttributes);

			var typeface = DroidUtils.GetSimpleTypeface (_attributes.General.GeneralAttrs.FontType);
			var style = DroidUtils.GetTypefaceStyle (attributes.Style);
			// Padding for Sidebar item text.
			textView.SetPadding (DroidAttributes.SIDEBAR_CHANNEL_TEXT_PADDING, 0, 0, 0);
			// These attributes scale the text according to the screen resolution
			textView.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(0, DroidAttributes.SIDEBAR_ROW_HEIGHT , 3f);
			textView.SetTypeface (typeface, style);
			// The size from settings is in dp. It is converted once and applied as Px, so it is
			// not scaled a second time.
			textView.SetTextSize( Android.Util.ComplexUnitType.Px,DroidUtils.ConvertDpToPixel(attributes.Size ));

		}



	}
}
