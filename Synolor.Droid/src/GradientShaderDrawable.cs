/*
 * Supplies a ShapeDrawable with a vertical linear gradient shader, built from the colors, stop
 * positions, height and tile mode given at construction.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Synolor.Droid
{
    public class GradientShaderDrawable : ShapeDrawable.ShaderFactory
    {

        private int[] _colors;
        private float[] _locations;
        private int _height;
        private Shader.TileMode _tileMode;

        public GradientShaderDrawable(int[] colors, float[] locations, int height, Shader.TileMode tileMode)
        {
            _colors = colors;
            _locations = locations;
            _height = height;
            _tileMode = tileMode;
        }

        public override Shader Resize(int width, int height)
        {
            // The width and height passed in are ignored, so the gradient always runs from y=0
            // down to the stored height.
            LinearGradient lg = new LinearGradient(0, 0, 0, _height, _colors, _locations, _tileMode);
            return lg;
        }
    }
}
