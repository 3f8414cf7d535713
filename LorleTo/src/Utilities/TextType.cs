/*
 * Two text roles: title and subtitle.
 */
namespace LorleTo.Utilities
{
	internal enum TextType
	{
		Title,
		Subtitle
	}
}
