// Stand-in for MvvmCross 3 (Cirrious.CrossCore.Localization, .UI, Cirrious.MvvmCross.ValueConverters): namespaces the code imports.
namespace Cirrious.CrossCore.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }
}

namespace Cirrious.CrossCore.UI
{
    /// <summary>
    /// A platform-independent colour (ARGB).
    /// </summary>
    public class MvxColor
    {
        public MvxColor(int red, int green, int blue, int alpha = 255)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        public int R { get; private set; }
        public int G { get; private set; }
        public int B { get; private set; }
        public int A { get; private set; }

        public int ARGB
        {
            get { return (A << 24) | (R << 16) | (G << 8) | B; }
        }
    }
}

namespace Cirrious.MvvmCross.ValueConverters
{
    internal static class MvxValueConvertersNamespace
    {
    }
}
