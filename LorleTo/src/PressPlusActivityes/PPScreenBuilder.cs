/*
 * Builds screens in code instead of layout files. CreateScreen must come first: it sets the
 * activity's content view and returns the inner form. Each Add method then appends one view at the
 * bottom of that form and returns it, so callers can attach handlers or set text. Activities later
 * find these views by the ids they passed in.
 */
using Android.App;
using Android.Views;
using Android.Widget;

namespace LorleTo.PressPlusActivityes
{
	/// <summary>
	/// Builds the PressPlus address and payment-choice screens in code: the common header
	/// (header_image, header_text, pp_progress_bar that PPActivity looks up) above a vertical
	/// form, in a scroll view.
	/// </summary>
	static class PPScreenBuilder
	{
		/// <summary>
		/// The header sits on top at its content height, and the scroll view below it fills the
		/// rest.
		/// </summary>
		public static LinearLayout CreateScreen(Activity activity)
		{
			var root = new LinearLayout(activity) { Orientation = Orientation.Vertical };

			var header = new RelativeLayout(activity);
			header.AddView(new ImageView(activity) { Id = Resource.Id.header_image });
			header.AddView(new TextView(activity) { Id = Resource.Id.header_text });
			// Starts as Gone, so it takes no space until it is shown.
			header.AddView(new ProgressBar(activity) { Id = Resource.Id.pp_progress_bar, Visibility = ViewStates.Gone });
			root.AddView(header, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

			var form = new LinearLayout(activity) { Orientation = Orientation.Vertical };
			var scroll = new ScrollView(activity);
			// Only the form scrolls; the header stays in place above it.
			scroll.AddView(form);
			root.AddView(scroll, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

			// Replaces whatever content the activity had before. The Add calls must target the
			// form returned here.
			activity.SetContentView(root);
			return form;
		}

		public static TextView AddText(LinearLayout form, int id, string text)
		{
			// form.Context is the activity that CreateScreen was given.
			var view = new TextView(form.Context) { Id = id, Text = text };
			form.AddView(view);
			return view;
		}

		public static EditText AddField(LinearLayout form, int id, string hint)
		{
			var field = new EditText(form.Context) { Id = id, Hint = hint };
			form.AddView(field);
			return field;
		}

		public static Spinner AddSpinner(LinearLayout form, int id, string[] values)
		{
			var spinner = new Spinner(form.Context) { Id = id };
			// Values appear in array order, and the spinner starts on the first one.
			var adapter = new ArrayAdapter<string>(form.Context, Android.Resource.Layout.SimpleSpinnerItem, values);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerItem);
			spinner.Adapter = adapter;
			form.AddView(spinner);
			return spinner;
		}

		public static Button AddButton(LinearLayout form, int id, string text)
		{
			var button = new Button(form.Context) { Id = id, Text = text };
			form.AddView(button);
			return button;
		}
	}
}
