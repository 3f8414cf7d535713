/*
 * A LinearLayout holding a checked flag, exposed as Android's checked drawable state so state-list
 * drawables can show it; clicks flip the flag.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
namespace Synolor.Droid
{
	public class CheckableLinearLayout : LinearLayout, ICheckable {

		private static readonly int[] _checkedStateSet = 
		{ Android.Resource.Attribute.StateChecked };
		private bool _checked;

		public CheckableLinearLayout (Context context) : base(context) {
			Checked = false;
		}

		public CheckableLinearLayout (Context context, IAttributeSet attrs) : base(context, attrs) { }			

		public void Toggle()
		{ 
			Checked = !Checked; 
		} 

		public bool Checked { 
			get { 
				return _checked; 
			} set { 
				_checked = value; 
				// Rebuilds the drawable state through OnCreateDrawableState.
				this.RefreshDrawableState();
			} 
		} 

		protected override int[] OnCreateDrawableState(int extraSpace) {
			// One extra slot leaves room to merge the checked state.
			int[] drawableState = base.OnCreateDrawableState(extraSpace + 1);
			if (this.Checked)  {
				MergeDrawableStates (drawableState, _checkedStateSet);
			}
			return drawableState;
		}

		public override bool PerformClick()
		{ 
			// Toggled first, so click listeners see the new value.
			Toggle(); 
			return base.PerformClick(); 
		} 
	}
}
