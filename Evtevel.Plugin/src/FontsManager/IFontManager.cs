/*
 * Declares a covariant lookup of typefaces by asset path or by family and style.
 */
namespace Evtevel.Plugin.FontsManager
{
    public interface IFontManager<out T>
    {
		T GetTypeFace(string assetPath);
		T GetTypeFace(string family, string style);
    }
}
