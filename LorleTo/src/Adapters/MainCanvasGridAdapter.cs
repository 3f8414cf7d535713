/*
 * Fills the main canvas grid with article cells. Cell size is fixed once from the screen width.
 * GetView inflates or reuses a cell layout bound to a MobileItemSection, keeps one
 * MainCanvasGridCellViewHolder per new view in its Tag, and rebinds that holder to the article at
 * the given position. The whole grid redraws when the menu view model reports new
 * ApplicationAttributes, since cell holders read those attributes while binding.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Binding.ExtensionMethods;
using Synolor.Core.Attributes;
using Evtevel.Core.Converters;
using Evtevel.Core.Models;
using Evtevel.Core.ViewModels;
using LorleTo.Controls;
using LorleTo.Controls.Mobile;
using LorleTo.Utilities;
using Evtevel.Plugin.FontsManager;
using System.Linq;

namespace LorleTo.Adapters
{
    using Android.Graphics;
    using Android.Widget;

    using LorleTo.Utils;

    internal class MainCanvasGridAdapter : MvxAdapter
    {
        private readonly IFontManager<Typeface> _fontManager;
        private readonly MenuViewModel _viewModel;
        private readonly Context _context;

        private readonly int _cellHeight;
        private int _cellWidth;

        public MainCanvasGridAdapter(Context context, IMvxAndroidBindingContext bindingContext) :
            base(context, bindingContext)
        {
            _context = context;
            _fontManager = Mvx.Resolve<IFontManager<Typeface>>();
            _viewModel = ((MainCanvasViewModel) bindingContext.DataContext).MenuViewModel;
            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;

            // Cells are half the screen width and three quarters as tall: a 1080-pixel-wide screen
            // gives 540 by 405.
            _cellWidth = Context.Resources.DisplayMetrics.WidthPixels/2;
            _cellHeight = (int) (0.75*_cellWidth);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("ApplicationAttributes"))
            {
                NotifyDataSetChanged();
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var holder = convertView;

            // The item source must hold ActiveArticle instances; any other type fails this cast.
            var article = (ActiveArticle)GetRawItem(position);

            var viewSection = new MobileItemSection(article, _viewModel);
            MainCanvasGridItemViewHolder viewHolder;
            // A newly inflated view gets a holder that is initialized once and stored in its Tag.
            // A recycled view keeps its existing holder, so only DoBind runs for it.
            if (holder == null)
            {
                viewHolder = new MainCanvasGridCellViewHolder(_context, _viewModel, _cellHeight, _cellWidth, _fontManager);
                holder = GetBindableView(convertView, viewSection, Resource.Layout.GridItemLayout);
                viewHolder.Initialize(holder, _viewModel, article);
                holder.Tag = viewHolder;
            }
            else
            {
                holder = GetBindableView(convertView, viewSection, Resource.Layout.GridItemLayout);
            }

            viewHolder = (MainCanvasGridItemViewHolder)holder.Tag;
            viewHolder.DoBind(article);
            return holder;
        }

        public override int Count
        {
            get { return ItemsSource.Count(); }
        }
    }
}
