/*
 * Builds the side menu's info panel from a MenuViewModel taken from the binding context, styled by
 * the side bar attributes in the app configuration. OnCreateView inflates the layout, then, when
 * those attributes exist, adds a back button row with a separator, gives the list an adapter and a
 * pressed-state colour, sets the background and places the pivot for later transforms. Pressing
 * back clears IsShownMenuInfo on the view model and recolours the button. With no view model an
 * empty layout is returned, and with no side bar attributes the inflated layout is returned
 * unstyled.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.FullFragging.Fragments;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Messages;
using Evtevel.Core.ViewModels;
using Evtevel.Plugin.FontsManager;
using Synolor.Core.Attributes;
using Synolor.Core.Helpers;
using Synolor.Droid;

namespace LorleTo.Fragments
{
    public class MenuInfoFragment : MvxFragment
    {
        private LinearLayout _sidebar;
        private MenuViewModel _viewModel;
        private MvxListView _menuInfoList;
        private SideBarAttributes _sideBarAttributes;
        public MenuInfoFragment()
        {

        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            _sidebar = (LinearLayout)this.BindingInflate(LorleTo.Resource.Layout.in_main_page_sub_menu_layout, null);
            // The cast throws if the data context holds another type; a null context gives the
            // empty-layout return below.
            _viewModel = (MenuViewModel)BindingContext.DataContext;
            if (_viewModel == null)
                return new LinearLayout(Activity);

            if (_viewModel.ApplicationAttributes == null || _viewModel.ApplicationAttributes.SideBar == null)
            {
                return _sidebar ?? new LinearLayout(Activity);
            }
            // Must be set before BuildBackButton and DecorateMenuInfoList, which both read it.
            _sideBarAttributes = _viewModel.ApplicationAttributes.SideBar.Attributes;
            BuildBackButton();
            DecorateMenuInfoList();
            _sidebar.SetBackgroundDrawable(new ColorDrawable(Color.ParseColor(_sideBarAttributes.ItemBackgroundColor)));
            SetPivot();
            return _sidebar;
        }
        /// <summary>
        /// Puts the pivot at the menu width horizontally and half the screen height vertically;
        /// with a 240 px menu width on a 1920 px tall screen the pivot is (240, 960).
        /// </summary>
        private void SetPivot()
        {
            int piviotX = Resources.GetDimensionPixelSize(LorleTo.Resource.Dimension.side_menu_width);
            var metrics = Resources.DisplayMetrics;
            var height = metrics.HeightPixels;
            int piviotY = height / 2;
            _sidebar.PivotX = piviotX;
            _sidebar.PivotY = piviotY;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The fragment's full type name is stored under a fixed key before the base saves its
            // own state.
            outState.PutString("saved_instance_bug", GetType().FullName);
            base.OnSaveInstanceState(outState);
        }

        private void DecorateMenuInfoList()
        {
            _menuInfoList = _sidebar.FindViewById<MvxListView>(LorleTo.Resource.Id.menu_info_list);
            // The adapter gets the whole view model, not only a list of items.
            _menuInfoList.Adapter = new MenuInfoAdapter(Activity, (IMvxAndroidBindingContext)BindingContext, _viewModel);

            StateListDrawable states = new StateListDrawable();
            // Only the pressed state gets a drawable, so the selector shows the configured colour
            // while a row is touched and nothing otherwise.
            states.AddState(new[] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor(_sideBarAttributes.SelectedItemBackgroundColor)));

            _menuInfoList.Selector = states;
            // With no choice mode the list keeps no selected row after a tap.
            _menuInfoList.ChoiceMode = ChoiceMode.None;
        }

        private void PublishEvent(SystemEventMessage systemEventMessage)
        {
            try
            {
                IMvxMessenger mvxMessenger;
                if (Mvx.TryResolve(out mvxMessenger))
                {
                    mvxMessenger.Publish(systemEventMessage);
                }
            }
            catch (Exception)
            {
            }
        }

        public void BackButtonOnClick(Object sender, EventArgs eventArgs)
        {
            var backButton = (TextView)sender;
            // Clearing IsShownMenuInfo is the only effect on the view model; the button itself is
            // recoloured white on the selected background.
            _viewModel.IsShownMenuInfo = false;

            backButton.SetTextColor(Color.White);
            backButton.SetBackgroundColor(Color.ParseColor(_sideBarAttributes.SelectedItemBackgroundColor));
        }

        private void BuildBackButton()
        {
            // The back button and its separator are built in code and appended to this layout,
            // under any children it already has.
            LinearLayout backLayout = _sidebar.FindViewById<LinearLayout>(LorleTo.Resource.Id.back_button_layout);
            TextView backTextView = new TextView(Activity) { Text = "Back" };
            var backButtonAttributes = new ButtonAttributes(_viewModel.ApplicationAttributes.SideBar.Attributes.BackButtonAttributes);
            var menuWidth = Resources.GetDimensionPixelSize(LorleTo.Resource.Dimension.menu_info_width);
            var leftPadding = Resources.GetDimensionPixelSize(LorleTo.Resource.Dimension.user_name_left_padding);
            backTextView.LayoutParameters = new ViewGroup.LayoutParams(menuWidth, DroidAttributes.SIDEBAR_ROW_HEIGHT);
            backTextView.SetBackgroundColor(Color.ParseColor(backButtonAttributes.BackgroundColor));
            backTextView.Gravity = GravityFlags.CenterVertical;
            backTextView.SetHeight(DroidAttributes.SIDEBAR_ROW_HEIGHT);
            // The configured size is converted from dp to pixels and passed with the Px unit so it
            // is not scaled a second time.
            backTextView.SetTextSize(Android.Util.ComplexUnitType.Px, DroidUtils.ConvertDpToPixel(backButtonAttributes.Size));
            backTextView.SetTextColor(Color.ParseColor(backButtonAttributes.Color));
            backTextView.SetPadding(leftPadding,0,0,0);
            IFontManager<Typeface> fontManager;

            // The font is optional: without a registered font manager the button keeps the default
            // typeface.
            var isFontManagerResolved = Mvx.TryResolve(out fontManager);

            if (isFontManagerResolved)
            {
                var typeface = fontManager.GetTypeFace(_viewModel.ApplicationAttributes.General.GeneralAttrs.FontType, string.Empty);
                backTextView.SetTypeface(typeface, TypefaceStyle.Normal);
            }
            backTextView.Click += BackButtonOnClick;

            View separator = new View(Activity)
            {
                LayoutParameters =
                    new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, DroidAttributes.SIDEBAR_THIN_SEPARATOR)
            };
            separator.SetBackgroundColor(Color.ParseColor(_sideBarAttributes.SeparatorColor));
            backLayout.AddView(backTextView);
            backLayout.AddView(separator);
        }
    }
}
