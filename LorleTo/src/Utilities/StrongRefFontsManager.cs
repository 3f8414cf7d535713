/*
 * Caches Android typefaces in a dictionary that holds strong references, so they stay alive as
 * long as the manager does. A typeface is loaded either from an asset path or from a family and
 * style, and the key is built from lowercased text. Each overload checks the dictionary, reserves
 * the key with null, then tries to create the typeface and logs any exception.
 */
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Evtevel.Plugin.FontsManager;
using Evtevel.Plugin.Logger;
using Synolor.Droid;

namespace LorleTo.Utilities
{
    class StrongRefFontsManager : IFontManager<Typeface>
    {
        private static readonly ILog Logger = LogManager.GetLogger("StrongRefFontsManager");
        private readonly AssetManager _assetManager;
        private readonly Dictionary<string, Typeface> _typefaces = new Dictionary<string, Typeface>();

        public StrongRefFontsManager(AssetManager assetManager)
        {
            if (assetManager != null)
            {
                _assetManager = assetManager;
            }
            else
            {
                throw new Exception("Cannot instantiate StrongRefFontsManager with null AssetManager");
            }
        }

        public Typeface GetTypeFace(string assetPath)
        {
            assetPath = assetPath.ToLower();
            Typeface tf;
            bool exists = _typefaces.TryGetValue(assetPath, out tf);

            if (exists)
            {
                return tf;
            }
            // The key is reserved before loading. A failed load therefore leaves null under that
            // key, and later calls return that null from the cache without retrying.
            _typefaces.Add(assetPath, null);

            try
            {
                tf = Typeface.CreateFromAsset(_assetManager, assetPath);
            }
            catch (Exception)
            {
                Logger.Error("failed to create typeface from asset", "GetTypeFace");
            }
            if (tf != null)
            {
                _typefaces[assetPath] = tf;
            }

            return tf;
        }

        public Typeface GetTypeFace(string family, string style)
        {
            TypefaceStyle tfStyle = DroidUtils.GetTypefaceStyle(style);
            // The key joins the lowercased family and style, so "Serif" with "Bold" becomes
            // "serifbold"; the same family is lowercased again when the typeface is created.
            string key = family.ToLower() + style.ToLower();
            Typeface tf;
            bool exists = _typefaces.TryGetValue(key, out tf);

            if (exists)
            {
                return tf;
            }
            _typefaces.Add(key, null);

            try
            {
                tf = Typeface.Create(family.ToLower(), tfStyle);
            }
            catch (Exception)
            {
                Logger.Error("failed to create typeface from font family", "GetTypeFace");
            }

            // Unlike the asset overload, the result is stored even when it is null.
            _typefaces[key] = tf;

            return tf;
        }
    }
}
