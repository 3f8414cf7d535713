// Stand-in for Mono.Android (Android.Graphics.Drawables): no Android device or Java VM here.
// Drawables are values.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        [Register("android/graphics/drawable/Drawable$Callback", DoNotGenerateAcw = true)]
        public interface ICallback : IJavaObject
        {
        }

        Rect bounds = new Rect();

        protected Drawable()
        {
            Alpha = 255;
        }

        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Alpha = 255;
        }

        /// <summary>The drawable resource this came from (0 when made in code).</summary>
        public int ResourceId { get; internal set; }

        /// <summary>The drawable resource name this came from (null when made in code).</summary>
        public string ResourceName { get; internal set; }

        public Rect Bounds
        {
            get { return bounds; }
            set { bounds = value ?? new Rect(); }
        }

        public virtual int Alpha { get; set; }
        public virtual int IntrinsicWidth { get { return -1; } }
        public virtual int IntrinsicHeight { get { return -1; } }
        public int MinimumWidth { get { return Math.Max(0, IntrinsicWidth); } }
        public int MinimumHeight { get { return Math.Max(0, IntrinsicHeight); } }
        public ColorFilter ColorFilter { get; private set; }
        public ICallback Callback { get; private set; }
        public int Level { get; private set; }
        public int[] State { get; private set; }

        public void SetBounds(int left, int top, int right, int bottom)
        {
            bounds = new Rect(left, top, right, bottom);
        }

        public void SetCallback(ICallback cb)
        {
            Callback = cb;
        }

        public virtual void SetColorFilter(ColorFilter cf)
        {
            ColorFilter = cf;
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            ColorFilter = new PorterDuffColorFilter(color, mode);
        }

        public void ClearColorFilter()
        {
            ColorFilter = null;
        }

        public virtual void SetAlpha(int alpha)
        {
            Alpha = alpha;
        }

        public virtual Drawable Mutate()
        {
            return this;
        }

        public bool SetLevel(int level)
        {
            Level = level;
            // Always true here; Android's base setLevel returns false when the level is unchanged,
            // and otherwise the result of onLevelChange, which is false in the base class.
            return true;
        }

        public virtual bool SetState(int[] stateSet)
        {
            // State starts null here rather than Android's empty wildcard set.
            State = stateSet;
            // Always true here, whereas Android returns false for an equal state and otherwise the
            // result of onStateChange.
            return true;
        }

        /// <summary>
        /// Draws nothing for every subclass, unlike Android, where draw is abstract and each
        /// drawable paints itself into the canvas.
        /// </summary>
        public virtual void Draw(Canvas canvas)
        {
        }

        /// <summary>
        /// Does nothing even with a callback set; Android asks the callback to invalidate this
        /// drawable.
        /// </summary>
        public void InvalidateSelf()
        {
        }

        public override string ToString()
        {
            return ResourceName != null ? "@drawable/" + ResourceName : GetType().Name;
        }
    }

    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable()
        {
        }

        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override string ToString()
        {
            return ResourceName != null ? base.ToString() : "ColorDrawable(" + Color + ")";
        }
    }

    [Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable()
        {
        }

        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// res is ignored, so IntrinsicWidth and IntrinsicHeight give the raw bitmap size, whereas
        /// Android scales them by the resources' density.
        /// </summary>
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
        public override int IntrinsicWidth { get { return Bitmap == null ? -1 : Bitmap.Width; } }
        public override int IntrinsicHeight { get { return Bitmap == null ? -1 : Bitmap.Height; } }
        public Shader.TileMode TileModeX { get; set; }
        public Shader.TileMode TileModeY { get; set; }
        public Android.Views.GravityFlags Gravity { get; set; }

        public void SetTileModeXY(Shader.TileMode xmode, Shader.TileMode ymode)
        {
            TileModeX = xmode;
            TileModeY = ymode;
        }
    }

    [Register("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
    public class GradientDrawable : Drawable
    {
        [Register("android/graphics/drawable/GradientDrawable$Orientation", DoNotGenerateAcw = true)]
        public sealed class Orientation : Java.Lang.Object
        {
            readonly string name;

            Orientation(string name)
            {
                this.name = name;
            }

            public static readonly Orientation TopBottom = new Orientation("TOP_BOTTOM");
            public static readonly Orientation TrBl = new Orientation("TR_BL");
            public static readonly Orientation RightLeft = new Orientation("RIGHT_LEFT");
            public static readonly Orientation BrTl = new Orientation("BR_TL");
            public static readonly Orientation BottomTop = new Orientation("BOTTOM_TOP");
            public static readonly Orientation BlTr = new Orientation("BL_TR");
            public static readonly Orientation LeftRight = new Orientation("LEFT_RIGHT");
            public static readonly Orientation TlBr = new Orientation("TL_BR");

            public override string ToString()
            {
                return name;
            }
        }

        public GradientDrawable()
        {
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GradientOrientation = orientation;
            Colors = colors;
        }

        public Orientation GradientOrientation { get; private set; }
        public int[] Colors { get; private set; }
        public int SolidColor { get; private set; }
        public float CornerRadius { get; private set; }
        public int StrokeWidth { get; private set; }
        public int StrokeColor { get; private set; }
        public float CenterX { get; private set; }
        public float CenterY { get; private set; }
        public int Shape { get; private set; }

        public void SetColor(int argb)
        {
            SolidColor = argb;
        }

        public void SetColors(int[] colors)
        {
            Colors = colors;
        }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color.ToArgb();
        }

        public void SetGradientCenter(float x, float y)
        {
            CenterX = x;
            CenterY = y;
        }

        public void SetShape(int shape)
        {
            Shape = shape;
        }
    }

    [Register("android/graphics/drawable/InsetDrawable", DoNotGenerateAcw = true)]
    public class InsetDrawable : Drawable
    {
        public InsetDrawable(Drawable drawable, int inset)
            : this(drawable, inset, inset, inset, inset)
        {
        }

        public InsetDrawable(Drawable drawable, int insetLeft, int insetTop, int insetRight, int insetBottom)
        {
            Drawable = drawable;
            InsetLeft = insetLeft;
            InsetTop = insetTop;
            InsetRight = insetRight;
            InsetBottom = insetBottom;
        }

        public Drawable Drawable { get; private set; }
        public int InsetLeft { get; private set; }
        public int InsetTop { get; private set; }
        public int InsetRight { get; private set; }
        public int InsetBottom { get; private set; }
    }

    [Register("android/graphics/drawable/LayerDrawable", DoNotGenerateAcw = true)]
    public class LayerDrawable : Drawable
    {
        readonly List<Drawable> layers;
        readonly Dictionary<int, int[]> insets = new Dictionary<int, int[]>();

        public LayerDrawable(Drawable[] layers)
        {
            this.layers = (layers ?? new Drawable[0]).ToList();
        }

        public int NumberOfLayers
        {
            get { return layers.Count; }
        }

        public Drawable GetDrawable(int index)
        {
            return layers[index];
        }

        public void SetLayerInset(int index, int l, int t, int r, int b)
        {
            // Any index is accepted here, while Android throws for an index outside the layers.
            insets[index] = new[] { l, t, r, b };
        }

        public int[] GetLayerInset(int index)
        {
            int[] inset;
            return insets.TryGetValue(index, out inset) ? inset : new int[4];
        }
    }

    [Register("android/graphics/drawable/StateListDrawable", DoNotGenerateAcw = true)]
    public class StateListDrawable : Drawable
    {
        readonly List<KeyValuePair<int[], Drawable>> states = new List<KeyValuePair<int[], Drawable>>();

        public void AddState(int[] stateSet, Drawable drawable)
        {
            states.Add(new KeyValuePair<int[], Drawable>(stateSet ?? new int[0], drawable));
        }

        public int StateCount
        {
            get { return states.Count; }
        }

        public Drawable Current
        {
            get
            {
                var current = State ?? new int[0];
                foreach (var entry in states)
                {
                    if (entry.Key.All(s => s < 0 ? !current.Contains(-s) : current.Contains(s)))
                    {
                        return entry.Value;
                    }
                }
                return null;
            }
        }
    }

    [Register("android/graphics/drawable/ShapeDrawable", DoNotGenerateAcw = true)]
    public class ShapeDrawable : Drawable
    {
        [Register("android/graphics/drawable/ShapeDrawable$ShaderFactory", DoNotGenerateAcw = true)]
        public abstract class ShaderFactory : Java.Lang.Object
        {
            protected ShaderFactory()
            {
            }

            protected ShaderFactory(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public abstract Shader Resize(int width, int height);
        }

        readonly Paint paint = new Paint();

        public ShapeDrawable()
        {
        }

        public ShapeDrawable(Shapes.Shape shape)
        {
            Shape = shape;
        }

        public Shapes.Shape Shape { get; set; }

        public Paint Paint
        {
            get { return paint; }
        }

        public ShaderFactory GetShaderFactory { get; private set; }

        public void SetShaderFactory(ShaderFactory fact)
        {
            GetShaderFactory = fact;
        }

        /// <summary>
        /// The padding is discarded; Android stores it and reports it from getPadding.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }
    }

    [Register("android/graphics/drawable/PaintDrawable", DoNotGenerateAcw = true)]
    public class PaintDrawable : ShapeDrawable
    {
        public PaintDrawable()
        {
        }

        public PaintDrawable(Color color)
        {
            Paint.Color = color;
        }

        public float CornerRadius { get; private set; }

        public void SetCornerRadius(float radius)
        {
            // Only stores the radius; Android's setCornerRadius also replaces the shape with a
            // RoundRectShape.
            CornerRadius = radius;
        }
    }

    [Register("android/graphics/drawable/AnimationDrawable", DoNotGenerateAcw = true)]
    public class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }
    }

    [Register("android/graphics/drawable/TransitionDrawable", DoNotGenerateAcw = true)]
    public class TransitionDrawable : LayerDrawable
    {
        public TransitionDrawable(Drawable[] layers)
            : base(layers)
        {
        }

        /// <summary>
        /// No cross-fade runs; Android fades from the first layer to the second over
        /// durationMillis.
        /// </summary>
        public void StartTransition(int durationMillis)
        {
        }

        public void ReverseTransition(int duration)
        {
        }

        public bool CrossFadeEnabled { get; set; }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    [Register("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
    public abstract class Shape : Java.Lang.Object
    {
        public float Width { get; private set; }
        public float Height { get; private set; }

        public void Resize(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }

    [Register("android/graphics/drawable/shapes/RectShape", DoNotGenerateAcw = true)]
    public class RectShape : Shape
    {
    }

    [Register("android/graphics/drawable/shapes/OvalShape", DoNotGenerateAcw = true)]
    public class OvalShape : RectShape
    {
    }

    [Register("android/graphics/drawable/shapes/RoundRectShape", DoNotGenerateAcw = true)]
    public class RoundRectShape : RectShape
    {
        /// <summary>
        /// The radii and inset are ignored, with no check that outerRadii holds eight values, which
        /// Android makes.
        /// </summary>
        public RoundRectShape(float[] outerRadii, RectF inset, float[] innerRadii)
        {
        }
    }
}
