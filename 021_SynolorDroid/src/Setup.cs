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
    /// Names the cell layouts: one large and three small shapes, vertical, horizontal and square.
    /// </summary>
    public enum StandardCellType
    {
        Large,
        SmallVertical,
        SmallHorizontal,
        SmallSquare
    }
}
