using Android.Content;
using Android.Views;
using Synolor.Core;
using Synolor.Core.SynolorItems;
using Synolor.Core.Templates;
using Synolor.Droid.Renderer;

namespace Synolor.Droid
{
    class Setup
    {
    }


    /// <summary>
    /// Names the cell layouts: one large shape and the small ones (vertical, horizontal, square, 1x2, 2x1).
    /// </summary>
    public enum StandardCellType
    {
        Large,
        SmallVertical,
        SmallHorizontal,
        SmallSquare,
        RectangleSmall_1_2,
        RectangleSmall_2_1
    }
}
