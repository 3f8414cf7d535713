/*
 * A placeholder list of card-shaped cells that raises MockReady once it is ready. On tablets it
 * only sets a translucent background and raises the event on a later UI pass. On phones, cell
 * heights come from 75% of the smaller screen side. With OnStart false it adds three cells at once
 * and counts their own ready events. With OnStart true it adds one cell and fades it in, then adds
 * a half-height cell after each fade until three are counted. _readyCount and _height are fields
 * shared by both paths and are not reset by BuildMockList.
 */
using System;
using Evtevel.Core.Models;
using Evtevel.Plugin.Logger;
using Android.Content;
using Android.Views;
using Synolor.Droid;
using Android.Widget;
using LorleTo.Controls.MainCanvas;
using Android.Views.Animations;

namespace LorleTo.Controls
{
	public class MockListView : LinearLayout
	{
		public MockListView (Context context, MainCanvasMockUI mockUI = null) : base(context)
		{
		}

		public event EventHandler MockReady;

		static readonly Evtevel.Plugin.Logger.ILog Logger = LogManager.GetLogger ("MainCanvasView");

		int _readyCount;

		public void BuildMockList (bool OnStart)
		{
			if (Resources.GetBoolean (LorleTo.Resource.Boolean.is_tablet))
			{
				SetBackgroundColor (Resources.GetColor (Resource.Color.transparent_white));

				// notify main canvas view that all mock items are ready
				Post (() => { 
					if (MockReady != null)
						MockReady (this, null);			
				});
				return;
			}

			Orientation = Android.Widget.Orientation.Vertical;
			SetBackgroundColor (Resources.GetColor (Resource.Color.outer_light_gray));
			LayoutParameters = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

			// calculate height for multiple
			int x = base.Context.Resources.DisplayMetrics.WidthPixels > base.Context.Resources.DisplayMetrics.HeightPixels ? (int)(base.Context.Resources.DisplayMetrics.HeightPixels * 0.75) : (int)(base.Context.Resources.DisplayMetrics.WidthPixels * 0.75);
			var lrgHeight = x;
			_height = lrgHeight;

			if (!OnStart)
			{
				// initial view show all 3 bars synced
				for (int i = 0; i < 3; i++)
				{			
					MockViewCell mockViewCell = new MockViewCell (this.Context) { Position = i };

					// The first cell is full height and the other two are half height.
					int y = (i == 0) ? lrgHeight : lrgHeight / 2;
					LinearLayout.LayoutParams pa = new LinearLayout.LayoutParams (LayoutParams.MatchParent, y);				
					var margin = DroidUtils.ConvertDpToPixel (10);
					// Half of 10 dp on each side makes adjacent cells 10 dp apart (5 + 5).
					pa.SetMargins (margin / 2, margin / 2, margin / 2, margin / 2);					
					mockViewCell.LayoutParameters = pa;
				
					// Each cell's ready event feeds HandleMockReady, which raises MockReady after
					// the third.
					mockViewCell.MockReady += HandleMockReady;
					mockViewCell.SetBackgroundDrawable (Context.Resources.GetDrawable (Resource.Drawable.story_background));
					this.AddView (mockViewCell);
				}
			}
			else
			{
				// starting up create first bar
				MockViewCell mockViewCell = new MockViewCell (this.Context){ Position = 0 };

				var height = lrgHeight;
				LinearLayout.LayoutParams pa = new LinearLayout.LayoutParams (LayoutParams.MatchParent, height);			
				var margin = DroidUtils.ConvertDpToPixel (10);
				pa.SetMargins (margin / 2, margin / 2, margin / 2, margin / 2);				
				mockViewCell.LayoutParameters = pa;

				if (!OnStart)
				{
					mockViewCell.MockReady += HandleMockReady;
				}			
				mockViewCell.SetBackgroundDrawable (Context.Resources.GetDrawable (Resource.Drawable.story_background));
				this.AddView (mockViewCell);

				// Its end handler drives the chain that adds the remaining cells.
				Animation fadeInAnim = AnimationUtils.LoadAnimation (Context, Resource.Animation.fade_In);					
				fadeInAnim.AnimationEnd += fadeInAnim_AnimationEnd;				
				mockViewCell.StartAnimation (fadeInAnim);
			}
		}

		void fadeInAnim_AnimationEnd (object sender, Animation.AnimationEndEventArgs e)
		{
			// Detaching from the finished animation keeps the handler from staying attached to it.
			e.Animation.AnimationEnd -= fadeInAnim_AnimationEnd;
			_readyCount++;
			// On the startup path, the first fade ends with count 1 and adds a cell; count 2 adds
			// another; with a subscriber attached, count 3 raises MockReady.
			if (_readyCount >= 3 && MockReady != null)
			{
				Post (() => { 
					if (MockReady != null)
						MockReady (this, e);
				});
			}
			else
			{
				// add next one
				MockViewCell mockViewCell1 = new MockViewCell (this.Context){ Position = 0 };

				// Later cells are half the height computed in BuildMockList.
				int y = _height / 2;
				LinearLayout.LayoutParams pa = new LinearLayout.LayoutParams (LayoutParams.MatchParent, y);			
				var margin = DroidUtils.ConvertDpToPixel (10);
				pa.SetMargins (margin / 2, margin / 2, margin / 2, margin / 2);				
				mockViewCell1.LayoutParameters = pa;

				mockViewCell1.SetBackgroundDrawable (Context.Resources.GetDrawable (Resource.Drawable.story_background));
				this.AddView (mockViewCell1);

				Animation fadeInAnim = AnimationUtils.LoadAnimation (Context, Resource.Animation.fade_In);					
				fadeInAnim.AnimationEnd += fadeInAnim_AnimationEnd;
				mockViewCell1.StartAnimation (fadeInAnim);	
			}
		}

		void HandleMockReady (object sender, EventArgs e)
		{
			_readyCount++;
			// Counts ready reports from the three cells added together; the third one triggers the
			// event.
			if (_readyCount >= 3)
			{
				if (MockReady != null)
					Post (() => { 
						if (MockReady != null)
							MockReady (this, e);
					});
			}
		}

		int _height;
	}

}
