/*
 * Caches Android typefaces through weak references, so the garbage collector may reclaim a
 * typeface that nothing else holds; the next request then recreates it. Entries are keyed on the
 * lowercased asset path, or on family plus style exactly as given. Exceptions from typeface
 * creation reach the caller.
 */
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Evtevel.Plugin.FontsManager;
using Synolor.Droid;

namespace LorleTo.Utilities
{
    class WeakRefFontsManager : IFontManager<Typeface>
    {
        private readonly AssetManager _assetManager;
        private readonly Dictionary<string, WeakReference<Typeface>> _typefaces = new Dictionary<string, WeakReference<Typeface>>();

        public WeakRefFontsManager(AssetManager assetManager)
        {
            if (assetManager != null)
            {
                _assetManager = assetManager;
            }
            else
            {
                throw new Exception("Cannot instantiate WeakRefFontsManager with null AssetManager");
            }
        }

        public Typeface GetTypeFace(string assetPath)
        {
            assetPath = assetPath.ToLower();
            assetPath = assetPath.ToLower();
            WeakReference<Typeface> weakTf;
            Typeface tf;
            bool exists = _typefaces.TryGetValue(assetPath, out weakTf);

            if (exists)
            {
                // A live target is returned at once. If it was collected, control falls through
                // and the entry is replaced by a reference to a newly created typeface.
                if (weakTf.TryGetTarget(out tf))
                {
                    return tf;
                }
            }
            else
            {
                _typefaces.Add(assetPath, null);
            }
            tf = Typeface.CreateFromAsset(_assetManager, assetPath);
            _typefaces[assetPath] = new WeakReference<Typeface>(tf);

            return tf;
        }

        public Typeface GetTypeFace(string family, string style)
        {
            TypefaceStyle tfStyle = DroidUtils.GetTypefaceStyle(style);
            // Unlike the asset overload, family and style are not lowercased, so keys are
            // case-sensitive: "Serif"+"Bold" and "serif"+"bold" are separate entries.
            string key = family + style;
            WeakReference<Typeface> weakTf;
            Typeface tf;
            bool exists = _typefaces.TryGetValue(key, out weakTf);

            if (exists)
            {
                if (weakTf.TryGetTarget(out tf))
                {
                    return tf;
                }
            }
            else
            {
                _typefaces.Add(key, null);
            }
            tf = Typeface.Create(family, tfStyle);
            _typefaces[key] = new WeakReference<Typeface>(tf);

            return tf;
        }
    }
}
