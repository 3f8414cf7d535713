/*
 * A LinearLayout that carries a checked flag and adds the platform's checked state to its drawable
 * state, so state-list drawables can draw a checked look. Setting Checked or calling Toggle
 * triggers a drawable-state refresh only when the flag actually changes.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Content;

namespace LorleTo.Controls
{
	[Register("evtevel.droid.controls.CheckableLinearLayout")]
	public class CheckableLinearLayout : LinearLayout, ICheckable
	{
		private static readonly int[] CHECKED_STATE_SET = {Android.Resource.Attribute.StateChecked};
		private bool mChecked = false;

		public CheckableLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
		#region ICheckable Members

		public bool Checked
		{
			get { return mChecked; }
		
			set
			{
				if (value != mChecked) {
					mChecked = value;
					RefreshDrawableState();
				}

			}
		}

		public void Toggle()
		{
			Checked = !mChecked;
		}
		#endregion


		protected override int[] OnCreateDrawableState(int extraSpace)
		{
			// Asks the base for one spare slot so MergeDrawableStates has room for the single
			// checked entry.
			int[] drawableState = base.OnCreateDrawableState(extraSpace + 1);
			if (Checked) {
				View.MergeDrawableStates(drawableState, CHECKED_STATE_SET);
			}
			return drawableState;
		}
	}
}
