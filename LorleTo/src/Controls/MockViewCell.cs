using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Synolor.Droid;

namespace LorleTo.Controls
{
    /// <summary>
    /// A placeholder row shown while the channel loads: grey blocks where the image and the title
    /// lines of a real cell would be. Position 0 mimics the headline (image on top, lines below);
    /// any other position a small cell (image left, lines right). MockReady is raised once, after
    /// the cell has been drawn for the first time.
    /// </summary>
    public class MockViewCell : View
    {
        private const int LINES_COUNT = 3;

        private readonly Paint _paint = new Paint();
        private bool _isReady;

        public MockViewCell(Context context)
            : base(context)
        {
            _paint.SetStyle(Paint.Style.Fill);
            _paint.AntiAlias = false;
        }

        public event EventHandler MockReady;

        public int Position { get; set; }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            if (Width <= 0 || Height <= 0)
            {
                return;
            }

            canvas.DrawColor(Resources.GetColor(Resource.Color.mock_cell_bg));
            _paint.Color = Resources.GetColor(Resource.Color.mock_cell_item);

            var margin = DroidUtils.ConvertDpToPixel(10);
            var lineHeight = DroidUtils.ConvertDpToPixel(12);
            float linesLeft;
            float linesTop;
            if (Position == 0)
            {
                // Headline: the image takes the top two thirds of the cell.
                var imageBottom = Height * 2 / 3;
                canvas.DrawRect(0, 0, Width, imageBottom, _paint);
                linesLeft = margin;
                linesTop = imageBottom + margin;
            }
            else
            {
                // Small cell: a square image on the left, as tall as the cell allows.
                var imageSize = Math.Min(Height - 2 * margin, Width / 3);
                canvas.DrawRect(margin, margin, margin + imageSize, margin + imageSize, _paint);
                linesLeft = 2 * margin + imageSize;
                linesTop = margin;
            }

            // The title lines, each shorter than the one above, as long as they fit the cell.
            var linesWidth = Width - margin - linesLeft;
            for (int i = 0; i < LINES_COUNT; i++)
            {
                var top = linesTop + i * (lineHeight + margin);
                if (top + lineHeight > Height - margin || linesWidth <= 0)
                {
                    break;
                }
                var right = linesLeft + linesWidth * (LINES_COUNT - i) / LINES_COUNT;
                canvas.DrawRect(linesLeft, top, right, top + lineHeight, _paint);
            }

            if (!_isReady)
            {
                _isReady = true;
                // Posted so listeners run after this drawing pass has finished.
                Post(() =>
                {
                    var handler = MockReady;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _paint.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
