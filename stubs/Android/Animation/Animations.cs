// Stand-in for Mono.Android (Android.Views.Animations, Android.Animation): no Android device or Java VM here.
// Animations run to their end on the main loop, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Animation
{
    [Register("android/animation/TimeInterpolator", DoNotGenerateAcw = true)]
    public interface ITimeInterpolator : IJavaObject
    {
        float GetInterpolation(float input);
    }

    /// <summary>Runs after its start delay and duration on the main loop: Start, then End (target properties set to their end values).</summary>
    [Register("android/animation/Animator", DoNotGenerateAcw = true)]
    public abstract class Animator : Java.Lang.Object
    {
        [Register("android/animation/Animator$AnimatorListener", DoNotGenerateAcw = true)]
        public interface IAnimatorListener : IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }

        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        int generation;

        protected Animator()
        {
        }

        protected Animator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;
        public event EventHandler AnimationRepeat;

        public virtual long Duration { get; set; } = 300;
        public virtual long StartDelay { get; set; }
        public virtual ITimeInterpolator Interpolator { get; set; }
        public bool IsRunning { get; private set; }
        public bool IsStarted { get; private set; }

        public virtual Animator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public void SetInterpolator(ITimeInterpolator value)
        {
            Interpolator = value;
        }

        public virtual void SetTarget(Java.Lang.Object target)
        {
        }

        public void AddListener(IAnimatorListener listener)
        {
            if (listener != null)
            {
                listeners.Add(listener);
            }
        }

        public void RemoveListener(IAnimatorListener listener)
        {
            listeners.Remove(listener);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        internal virtual long TotalDuration
        {
            get { return StartDelay + Duration; }
        }

        public virtual void Start()
        {
            var current = ++generation;
            IsStarted = true;
            // IsRunning turns true at once, even while StartDelay is pending; Android's
            // ValueAnimator reports running only after the delay has passed.
            IsRunning = true;
            foreach (var listener in listeners.ToArray())
            {
                listener.OnAnimationStart(this);
            }
            Raise(AnimationStart);
            OnStarted();
            // No frames run in between and Interpolator is never consulted, unlike Android, which
            // updates every frame through the interpolator.
            new Handler().PostDelayed(() =>
            {
                if (current == generation && IsRunning)
                {
                    Finish();
                }
            }, TotalDuration);
        }

        internal virtual void OnStarted()
        {
        }

        internal virtual void ApplyEnd()
        {
        }

        void Finish()
        {
            ApplyEnd();
            IsRunning = false;
            IsStarted = false;
            foreach (var listener in listeners.ToArray())
            {
                listener.OnAnimationEnd(this);
            }
            Raise(AnimationEnd);
        }

        public virtual void End()
        {
            // A never-started animator is left untouched here, whereas Android's ValueAnimator.end
            // starts it and jumps to its end values, notifying its listeners.
            if (IsStarted)
            {
                generation++;
                Finish();
            }
        }

        public virtual void Cancel()
        {
            if (!IsStarted)
            {
                return;
            }
            generation++;
            IsRunning = false;
            foreach (var listener in listeners.ToArray())
            {
                listener.OnAnimationCancel(this);
            }
            Raise(AnimationCancel);
            IsStarted = false;
            foreach (var listener in listeners.ToArray())
            {
                listener.OnAnimationEnd(this);
            }
            Raise(AnimationEnd);
        }

        void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public virtual Animator Clone()
        {
            // The listener lists, and a set's children, are shared with the clone, so a listener
            // added to either reaches both; Android's clone copies the listener list.
            return (Animator)MemberwiseClone();
        }
    }

    [Register("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
    public class ValueAnimator : Animator
    {
        [Register("android/animation/ValueAnimator$AnimatorUpdateListener", DoNotGenerateAcw = true)]
        public interface IAnimatorUpdateListener : IJavaObject
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; private set; }
        }

        readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener>();
        internal float[] FloatValues;
        internal int[] IntValues;

        public ValueAnimator()
        {
        }

        protected ValueAnimator(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public Java.Lang.Object AnimatedValue { get; private set; }
        public float AnimatedFraction { get; private set; }
        /// <summary>
        /// RepeatCount and RepeatMode are stored but never read, so every run happens once and
        /// AnimationRepeat never fires, unlike Android.
        /// </summary>
        public int RepeatCount { get; set; }
        public int RepeatMode { get; set; }

        public static ValueAnimator OfFloat(params float[] values)
        {
            return new ValueAnimator { FloatValues = values };
        }

        public static ValueAnimator OfInt(params int[] values)
        {
            return new ValueAnimator { IntValues = values };
        }

        public void SetFloatValues(params float[] values)
        {
            FloatValues = values;
        }

        public void SetIntValues(params int[] values)
        {
            IntValues = values;
        }

        public void AddUpdateListener(IAnimatorUpdateListener listener)
        {
            if (listener != null)
            {
                updateListeners.Add(listener);
            }
        }

        public void RemoveAllUpdateListeners()
        {
            updateListeners.Clear();
        }

        internal override void OnStarted()
        {
            SetFraction(0);
        }

        internal override void ApplyEnd()
        {
            SetFraction(1);
        }

        void SetFraction(float fraction)
        {
            AnimatedFraction = fraction;
            if (FloatValues != null && FloatValues.Length > 0)
            {
                AnimatedValue = new Java.Lang.Float(fraction >= 1 ? FloatValues[FloatValues.Length - 1] : FloatValues[0]);
            }
            else if (IntValues != null && IntValues.Length > 0)
            {
                AnimatedValue = new Java.Lang.Integer(fraction >= 1 ? IntValues[IntValues.Length - 1] : IntValues[0]);
            }
            OnValue(fraction);
            foreach (var listener in updateListeners.ToArray())
            {
                listener.OnAnimationUpdate(this);
            }
            var handler = Update;
            if (handler != null)
            {
                handler(this, new AnimatorUpdateEventArgs(this));
            }
        }

        internal virtual void OnValue(float fraction)
        {
        }
    }

    /// <summary>Sets the named property (alpha, translationX, scaleY, ...) of its target at the start and end.</summary>
    [Register("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
    public sealed class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object target;

        public ObjectAnimator()
        {
        }

        public string PropertyName { get; set; }

        public Java.Lang.Object Target
        {
            get { return target; }
        }

        public override void SetTarget(Java.Lang.Object value)
        {
            target = value;
        }

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            return new ObjectAnimator { target = target, PropertyName = propertyName, FloatValues = values };
        }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
        {
            return new ObjectAnimator { target = target, PropertyName = propertyName, IntValues = values };
        }

        internal override void OnValue(float fraction)
        {
            if (target == null || PropertyName == null || (fraction > 0 && fraction < 1))
            {
                return;
            }
            object value = null;
            if (FloatValues != null && FloatValues.Length > 0)
            {
                if (fraction == 0 && FloatValues.Length < 2)
                {
                    return;
                }
                value = fraction >= 1 ? FloatValues[FloatValues.Length - 1] : FloatValues[0];
            }
            else if (IntValues != null && IntValues.Length > 0)
            {
                if (fraction == 0 && IntValues.Length < 2)
                {
                    return;
                }
                value = fraction >= 1 ? IntValues[IntValues.Length - 1] : IntValues[0];
            }
            if (value == null)
            {
                return;
            }
            var name = char.ToUpperInvariant(PropertyName[0]) + PropertyName.Substring(1);
            var property = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
                return;
            }
            var setter = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == "Set" + name && m.GetParameters().Length == 1);
            if (setter != null)
            {
                setter.Invoke(target, new[] { Convert.ChangeType(value, setter.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) });
            }
        }
    }

    [Register("android/animation/AnimatorSet", DoNotGenerateAcw = true)]
    public sealed class AnimatorSet : Animator
    {
        readonly List<Animator> children = new List<Animator>();
        bool sequential;

        public sealed class Builder
        {
            readonly AnimatorSet set;

            internal Builder(AnimatorSet set, Animator first)
            {
                this.set = set;
                set.children.Add(first);
            }

            public Builder With(Animator anim)
            {
                set.children.Add(anim);
                return this;
            }

            /// <summary>
            /// Before and After only change list order; the set still starts every child together
            /// unless it is sequential, while Android plays anim after, or before, the Play
            /// animator.
            /// </summary>
            public Builder Before(Animator anim)
            {
                set.children.Add(anim);
                return this;
            }

            public Builder After(Animator anim)
            {
                set.children.Insert(0, anim);
                return this;
            }
        }

        public IList<Animator> ChildAnimations
        {
            get { return children.ToList(); }
        }

        public Builder Play(Animator anim)
        {
            return new Builder(this, anim);
        }

        public void PlayTogether(params Animator[] items)
        {
            children.AddRange(items.Where(i => i != null));
            sequential = false;
        }

        public void PlaySequentially(params Animator[] items)
        {
            children.AddRange(items.Where(i => i != null));
            // The flag applies to every child, also those added by earlier calls, so the last
            // PlayTogether or PlaySequentially decides for all; Android orders only the animators
            // passed in.
            sequential = true;
        }

        internal void AddChild(Animator child)
        {
            children.Add(child);
        }

        internal bool Sequential
        {
            set { sequential = value; }
        }

        public override void SetTarget(Java.Lang.Object target)
        {
            foreach (var child in children)
            {
                child.SetTarget(target);
            }
        }

        public override Animator SetDuration(long duration)
        {
            foreach (var child in children)
            {
                child.SetDuration(duration);
            }
            return this;
        }

        internal override long TotalDuration
        {
            get
            {
                var lengths = children.Select(c => c.TotalDuration).DefaultIfEmpty(0);
                return StartDelay + (sequential ? lengths.Sum() : lengths.Max());
            }
        }

        internal override void OnStarted()
        {
            long offset = 0;
            foreach (var child in children)
            {
                var animator = child;
                if (sequential)
                {
                    var at = offset;
                    new Handler().PostDelayed(animator.Start, StartDelay + at);
                    offset += animator.TotalDuration;
                }
                else
                {
                    new Handler().PostDelayed(animator.Start, StartDelay);
                }
            }
        }
    }

    /// <summary>Reads animator/NAME.xml (objectAnimator, animator, set).</summary>
    public static class AnimatorInflater
    {
        public static Animator LoadAnimator(Context context, int id)
        {
            var path = ResourceTable.Current.FindFile(id);
            if (path == null)
            {
                ResourceTable.Current.Warn("No animator file for " + (ResourceTable.Current.NameOf(id) ?? id.ToString()));
                // A missing file gives an empty AnimatorSet and a warning here; Android's
                // AnimatorInflater throws Resources.NotFoundException.
                return new AnimatorSet();
            }
            return Read(XDocument.Load(path).Root);
        }

        static Animator Read(XElement element)
        {
            XNamespace android = ResourceTable.AndroidNamespace;
            Animator result;
            switch (element.Name.LocalName)
            {
                case "set":
                    var set = new AnimatorSet();
                    foreach (var child in element.Elements())
                    {
                        set.AddChild(Read(child));
                    }
                    set.Sequential = (string)element.Attribute(android + "ordering") == "sequentially";
                    result = set;
                    break;
                case "objectAnimator":
                    var type = (string)element.Attribute(android + "valueType");
                    var property = (string)element.Attribute(android + "propertyName");
                    var from = (string)element.Attribute(android + "valueFrom");
                    var to = (string)element.Attribute(android + "valueTo");
                    // Any valueType other than intType, colorType included, gives float values,
                    // and propertyValuesHolder children are not read, unlike Android.
                    result = type == "intType"
                        ? ObjectAnimator.OfInt(null, property, Values(from, to).Select(v => (int)v).ToArray())
                        : ObjectAnimator.OfFloat(null, property, Values(from, to).ToArray());
                    break;
                default:
                    var fromValue = (string)element.Attribute(android + "valueFrom");
                    var toValue = (string)element.Attribute(android + "valueTo");
                    result = ValueAnimator.OfFloat(Values(fromValue, toValue).ToArray());
                    break;
            }
            long number;
            if (long.TryParse(ResourceTable.Current.ResolveText((string)element.Attribute(android + "duration")), out number))
            {
                result.Duration = number;
            }
            if (long.TryParse(ResourceTable.Current.ResolveText((string)element.Attribute(android + "startOffset")), out number))
            {
                result.StartDelay = number;
            }
            return result;
        }

        static IEnumerable<float> Values(string from, string to)
        {
            float value;
            if (from != null && float.TryParse(ResourceTable.Current.ResolveText(from), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                yield return value;
            }
            if (to != null && float.TryParse(ResourceTable.Current.ResolveText(to), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                yield return value;
            }
        }
    }
}

namespace Android.Views.Animations
{
    [Register("android/view/animation/Interpolator", DoNotGenerateAcw = true)]
    public interface IInterpolator : Android.Animation.ITimeInterpolator
    {
    }

    [Register("android/view/animation/LinearInterpolator", DoNotGenerateAcw = true)]
    public class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public LinearInterpolator()
        {
        }

        public LinearInterpolator(Context context, Android.Util.IAttributeSet attrs)
        {
        }

        public float GetInterpolation(float input)
        {
            return input;
        }
    }

    [Register("android/view/animation/AccelerateDecelerateInterpolator", DoNotGenerateAcw = true)]
    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2.0) + 0.5f;
        }
    }

    [Register("android/view/animation/AccelerateInterpolator", DoNotGenerateAcw = true)]
    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public AccelerateInterpolator()
        {
        }

        /// <summary>
        /// The factor is ignored, so the curve is always input squared; Android uses input to the
        /// power 2 × factor, e.g. factor 2 at 0.5 gives 0.0625, here 0.25.
        /// </summary>
        public AccelerateInterpolator(float factor)
        {
        }

        public float GetInterpolation(float input)
        {
            return input * input;
        }
    }

    [Register("android/view/animation/DecelerateInterpolator", DoNotGenerateAcw = true)]
    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public DecelerateInterpolator()
        {
        }

        /// <summary>
        /// The factor is ignored; Android computes 1 - (1 - input) to the power 2 × factor, so only
        /// factor 1 matches.
        /// </summary>
        public DecelerateInterpolator(float factor)
        {
        }

        public float GetInterpolation(float input)
        {
            return 1 - (1 - input) * (1 - input);
        }
    }

    [Register("android/view/animation/Transformation", DoNotGenerateAcw = true)]
    public class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
        public Android.Graphics.Matrix Matrix { get; } = new Android.Graphics.Matrix();

        /// <summary>
        /// Only Alpha is reset; the Matrix keeps its values, while Android's clear also resets the
        /// matrix.
        /// </summary>
        public void Clear()
        {
            Alpha = 1f;
        }
    }

    public enum RepeatMode
    {
        Restart = 1,
        Reverse = 2,
    }

    public enum Dimension
    {
        Absolute = 0,
        RelativeToSelf = 1,
        RelativeToParent = 2,
    }

    /// <summary>
    /// A view animation: started on a view it fires AnimationStart, calls ApplyTransformation(0) and,
    /// after StartOffset + Duration on the main loop, ApplyTransformation(1) and AnimationEnd.
    /// The view's own properties are not changed (as on Android).
    /// </summary>
    [Register("android/view/animation/Animation", DoNotGenerateAcw = true)]
    public abstract class Animation : Java.Lang.Object
    {
        [Register("android/view/animation/Animation$AnimationListener", DoNotGenerateAcw = true)]
        public interface IAnimationListener : IJavaObject
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; private set; }
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; private set; }
        }

        public class AnimationRepeatEventArgs : EventArgs
        {
            public AnimationRepeatEventArgs(Animation animation)
            {
                Animation = animation;
            }

            public Animation Animation { get; private set; }
        }

        public const int Infinite = -1;

        IAnimationListener listener;
        int generation;

        protected Animation()
        {
            FillEnabled = false;
            FillBefore = true;
        }

        /// <summary>
        /// The XML attributes are ignored; Android reads duration, offset, fill and repeat settings
        /// from them.
        /// </summary>
        protected Animation(Context context, Android.Util.IAttributeSet attrs)
            : this()
        {
        }

        protected Animation(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;

        public virtual long Duration { get; set; }
        public virtual long StartOffset { get; set; }
        public virtual bool FillAfter { get; set; }
        public virtual bool FillBefore { get; set; }
        public virtual bool FillEnabled { get; set; }
        /// <summary>
        /// RepeatCount and RepeatMode are never read: each run happens once and AnimationRepeat
        /// never fires, unlike Android.
        /// </summary>
        public virtual int RepeatCount { get; set; }
        public virtual RepeatMode RepeatMode { get; set; }
        public virtual IInterpolator Interpolator { get; set; }
        public int ZAdjustment { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }

        /// <summary>The view the animation last ran on.</summary>
        public View Target { get; private set; }

        public void SetInterpolator(IInterpolator i)
        {
            Interpolator = i;
        }

        /// <summary>
        /// Empty: the interpolator resource is not loaded and Interpolator stays unchanged, while
        /// Android loads and sets it.
        /// </summary>
        public void SetInterpolator(Context context, int resID)
        {
        }

        public void SetAnimationListener(IAnimationListener value)
        {
            listener = value;
        }

        public virtual void Initialize(int width, int height, int parentWidth, int parentHeight)
        {
        }

        public virtual void Reset()
        {
            HasStarted = false;
            HasEnded = false;
        }

        public virtual void Start()
        {
            // Records the current uptime as Android's startNow does, whereas Android's start
            // defers to the next frame; nothing runs from here.
            StartTime = Android.OS.SystemClock.UptimeMillis();
        }

        public void StartNow()
        {
            Start();
        }

        public long StartTime { get; set; }

        public virtual void Cancel()
        {
            if (HasStarted && !HasEnded)
            {
                generation++;
                End();
            }
        }

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t)
        {
        }

        internal virtual void Apply(float fraction, Transformation t)
        {
            ApplyTransformation(Interpolator == null ? fraction : Interpolator.GetInterpolation(fraction), t);
        }

        internal virtual long TotalDuration
        {
            get { return StartOffset + Duration; }
        }

        internal void RunOn(View view)
        {
            Target = view;
            var current = ++generation;
            HasStarted = false;
            HasEnded = false;
            new Handler().Post(() =>
            {
                if (current != generation)
                {
                    return;
                }
                HasStarted = true;
                if (listener != null)
                {
                    listener.OnAnimationStart(this);
                }
                var start = AnimationStart;
                if (start != null)
                {
                    start(this, new AnimationStartEventArgs(this));
                }
                Initialize(view.Width, view.Height, view.Parent is View parent ? parent.Width : view.Width, view.Parent is View p ? p.Height : view.Height);
                // Only fractions 0 and 1 are applied, each to a new Transformation that nothing
                // reads afterwards; Android applies a transformation on every drawn frame.
                Apply(0f, new Transformation());
                new Handler().PostDelayed(() =>
                {
                    if (current == generation)
                    {
                        Apply(1f, new Transformation());
                        End();
                    }
                }, TotalDuration);
            });
        }

        void End()
        {
            HasEnded = true;
            if (listener != null)
            {
                listener.OnAnimationEnd(this);
            }
            var end = AnimationEnd;
            if (end != null)
            {
                end(this, new AnimationEndEventArgs(this));
            }
            if (Target != null && Target.Animation == this && !FillAfter)
            {
                Target.Animation = null;
            }
        }
    }

    [Register("android/view/animation/AlphaAnimation", DoNotGenerateAcw = true)]
    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
            FromAlpha = fromAlpha;
            ToAlpha = toAlpha;
        }

        public float FromAlpha { get; private set; }
        public float ToAlpha { get; private set; }

        protected override void ApplyTransformation(float interpolatedTime, Transformation t)
        {
            t.Alpha = FromAlpha + (ToAlpha - FromAlpha) * interpolatedTime;
        }
    }

    [Register("android/view/animation/TranslateAnimation", DoNotGenerateAcw = true)]
    public class TranslateAnimation : Animation
    {
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
            FromXDelta = fromXDelta;
            ToXDelta = toXDelta;
            FromYDelta = fromYDelta;
            ToYDelta = toYDelta;
        }

        /// <summary>
        /// The Dimension types are dropped and each value is taken as a pixel delta, so
        /// RelativeToSelf 1.0 moves by 1 rather than by the view's width as on Android.
        /// </summary>
        public TranslateAnimation(Dimension fromXType, float fromXValue, Dimension toXType, float toXValue, Dimension fromYType, float fromYValue, Dimension toYType, float toYValue)
            : this(fromXValue, toXValue, fromYValue, toYValue)
        {
        }

        public float FromXDelta { get; private set; }
        public float ToXDelta { get; private set; }
        public float FromYDelta { get; private set; }
        public float ToYDelta { get; private set; }
    }

    [Register("android/view/animation/ScaleAnimation", DoNotGenerateAcw = true)]
    public class ScaleAnimation : Animation
    {
        /// <summary>
        /// All arguments are ignored and ApplyTransformation is not overridden, so nothing is
        /// scaled, unlike Android.
        /// </summary>
        public ScaleAnimation(float fromX, float toX, float fromY, float toY)
        {
        }

        public ScaleAnimation(float fromX, float toX, float fromY, float toY, float pivotX, float pivotY)
        {
        }

        public ScaleAnimation(float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
        {
        }
    }

    [Register("android/view/animation/RotateAnimation", DoNotGenerateAcw = true)]
    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees)
        {
        }

        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
        {
        }
    }

    [Register("android/view/animation/AnimationSet", DoNotGenerateAcw = true)]
    public class AnimationSet : Animation
    {
        readonly List<Animation> animations = new List<Animation>();

        /// <summary>
        /// shareInterpolator is ignored: each child keeps its own Interpolator, while Android with
        /// true gives the children the set's interpolator.
        /// </summary>
        public AnimationSet(bool shareInterpolator)
        {
        }

        public IList<Animation> Animations
        {
            get { return animations.ToList(); }
        }

        public void AddAnimation(Animation a)
        {
            if (a != null)
            {
                animations.Add(a);
            }
        }

        public override long Duration
        {
            get { return Math.Max(base.Duration, animations.Select(a => a.StartOffset + a.Duration).DefaultIfEmpty(0).Max()); }
            set
            {
                base.Duration = value;
                foreach (var a in animations)
                {
                    a.Duration = value;
                }
            }
        }

        /// <summary>
        /// Each child gets the set's fraction whatever its own StartOffset and Duration, whereas
        /// Android times each child separately.
        /// </summary>
        internal override void Apply(float fraction, Transformation t)
        {
            foreach (var a in animations)
            {
                a.Apply(fraction, t);
            }
        }
    }

    /// <summary>Reads anim/NAME.xml (alpha, translate, scale, rotate, set).</summary>
    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var path = ResourceTable.Current.FindFile(id);
            if (path == null)
            {
                var error = "No animation file for " + (ResourceTable.Current.NameOf(id) ?? id.ToString());
                if (Resources.Strict)
                {
                    throw new Resources.NotFoundException(error);
                }
                ResourceTable.Current.Warn(error);
                // When not strict, a missing file yields an AlphaAnimation from 1 to 1 and a
                // warning; Android always throws Resources.NotFoundException.
                return new AlphaAnimation(1f, 1f);
            }
            return Read(XDocument.Load(path).Root, context);
        }

        public static long CurrentAnimationTimeMillis()
        {
            return Android.OS.SystemClock.UptimeMillis();
        }

        static float Number(XElement element, string name, float defaultValue)
        {
            var text = ResourceTable.Current.ResolveText((string)element.Attribute(XName.Get(name, ResourceTable.AndroidNamespace)));
            if (text == null)
            {
                return defaultValue;
            }
            // Trimming the suffixes drops their meaning: toXDelta="100%" becomes 100 pixels, where
            // Android moves by the view's full width, or by the parent's for %p.
            text = text.TrimEnd('%', 'p');
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        static Animation Read(XElement element, Context context)
        {
            Animation animation;
            switch (element.Name.LocalName)
            {
                case "set":
                    var set = new AnimationSet(true);
                    foreach (var child in element.Elements())
                    {
                        set.AddAnimation(Read(child, context));
                    }
                    animation = set;
                    break;
                case "alpha":
                    animation = new AlphaAnimation(Number(element, "fromAlpha", 1f), Number(element, "toAlpha", 1f));
                    break;
                case "translate":
                    animation = new TranslateAnimation(Number(element, "fromXDelta", 0), Number(element, "toXDelta", 0), Number(element, "fromYDelta", 0), Number(element, "toYDelta", 0));
                    break;
                case "scale":
                    animation = new ScaleAnimation(Number(element, "fromXScale", 1), Number(element, "toXScale", 1), Number(element, "fromYScale", 1), Number(element, "toYScale", 1));
                    break;
                case "rotate":
                    animation = new RotateAnimation(Number(element, "fromDegrees", 0), Number(element, "toDegrees", 0));
                    break;
                default:
                    // An unknown element becomes an AlphaAnimation from 1 to 1; Android's
                    // AnimationUtils throws a RuntimeException for an unknown animation name.
                    animation = new AlphaAnimation(1f, 1f);
                    break;
            }
            var duration = Number(element, "duration", -1);
            if (duration >= 0)
            {
                animation.Duration = (long)duration;
            }
            animation.StartOffset = (long)Number(element, "startOffset", 0);
            var fillAfter = (string)element.Attribute(XName.Get("fillAfter", ResourceTable.AndroidNamespace));
            if (fillAfter != null)
            {
                animation.FillAfter = fillAfter == "true";
            }
            animation.RepeatCount = (int)Number(element, "repeatCount", 0);
            return animation;
        }
    }
}
