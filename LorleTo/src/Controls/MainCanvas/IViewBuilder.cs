/*
 * Contract that turns a Section and layout parameters into an Android View and reports template
 * width and height.
 */
using Android.Views;

using Synolor.Core.Templates;

namespace LorleTo.Controls.MainCanvas
{
	public interface IViewBuilder
	{
		View GetItemView (Section section, ViewGroup.LayoutParams viewLayoutParams);

		int TemplateWidth { get; }

		int TemplateHeight { get; }
	}
}
