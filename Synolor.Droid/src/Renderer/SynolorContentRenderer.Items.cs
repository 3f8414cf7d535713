using Android.Widget;
using Android.Views;
using Synolor.Core.SynolorItems;

namespace Synolor.Droid.Renderer
{
    public partial class SynolorContentRenderer
    {
        /// <summary>
        /// Renders one parsed item into the view: text and links join the last TextView, a
        /// paragraph gets a container of its own, spans, images and videos go to their handlers.
        /// Items with no view of their own (ads, syndication, objects) render nothing here.
        /// </summary>
        private void GetChildView(ISynolorItem item, ViewGroup view)
        {
            if (item is SynolorText)
            {
                AddText(item, view);
            }
            else if (item is SynolorHyperlink)
            {
                Addlink((SynolorHyperlink)item, view);
            }
            else if (item is SynolorImage)
            {
                AddImage(item, view);
            }
            else if (item is SynolorVideo)
            {
                AddVideo((SynolorVideo)item, view);
            }
            else if (item is SynolorSpan)
            {
                AddSpan((SynolorSpan)item, view);
            }
            else if (item is SynolorParagraph)
            {
                var container = new LinearLayout(view.Context) { Orientation = Orientation.Vertical };
                foreach (var child in (SynolorParagraph)item)
                {
                    GetChildView(child, container);
                }
                view.AddView(container);
            }
        }
    }
}
