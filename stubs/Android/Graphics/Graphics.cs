// Stand-in for Mono.Android (Android.Graphics): no Android device or Java VM here.
// Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    /// <summary>An ARGB colour value.</summary>
    public struct Color : IEquatable<Color>
    {
        int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            argb = (Clamp(a) << 24) | (Clamp(r) << 16) | (Clamp(g) << 8) | Clamp(b);
        }

        public Color(byte r, byte g, byte b, byte a)
            : this((int)r, (int)g, (int)b, (int)a)
        {
        }

        static int Clamp(int v)
        {
            return v < 0 ? 0 : v > 255 ? 255 : v;
        }

        public byte A
        {
            get { return (byte)((argb >> 24) & 0xff); }
            set { argb = (argb & 0x00ffffff) | (value << 24); }
        }

        public byte R
        {
            get { return (byte)((argb >> 16) & 0xff); }
            set { argb = (int)((argb & 0xff00ffff) | (uint)(value << 16)); }
        }

        public byte G
        {
            get { return (byte)((argb >> 8) & 0xff); }
            set { argb = (int)((argb & 0xffff00ff) | (uint)(value << 8)); }
        }

        public byte B
        {
            get { return (byte)(argb & 0xff); }
            set { argb = (int)((argb & 0xffffff00) | value); }
        }

        public int ToArgb()
        {
            return argb;
        }

        public float GetBrightness()
        {
            var max = Math.Max(R, Math.Max(G, B));
            var min = Math.Min(R, Math.Min(G, B));
            return (max + min) / (2f * 255f);
        }

        public float GetSaturation()
        {
            float max = Math.Max(R, Math.Max(G, B)) / 255f;
            float min = Math.Min(R, Math.Min(G, B)) / 255f;
            if (max == min)
            {
                return 0;
            }
            var l = (max + min) / 2;
            return l <= 0.5f ? (max - min) / (max + min) : (max - min) / (2 - max - min);
        }

        public float GetHue()
        {
            float r = R / 255f, g = G / 255f, b = B / 255f;
            float max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            if (max == min)
            {
                return 0;
            }
            float delta = max - min, hue;
            if (r == max)
            {
                hue = (g - b) / delta;
            }
            else if (g == max)
            {
                hue = 2 + (b - r) / delta;
            }
            else
            {
                hue = 4 + (r - g) / delta;
            }
            hue *= 60;
            return hue < 0 ? hue + 360 : hue;
        }

        /// <summary>#RRGGBB, #AARRGGBB, #RGB, #ARGB or a colour name (red, blue, ...).</summary>
        public static Color ParseColor(string colorString)
        {
            if (string.IsNullOrEmpty(colorString))
            {
                throw new ArgumentException("Unknown color");
            }
            var s = colorString.Trim();
            if (s[0] == '#')
            {
                var hex = s.Substring(1);
                // Three- and four-digit shorthand is expanded here and accepted, and the input was
                // trimmed above, unlike Android's parseColor, which takes only #RRGGBB or
                // #AARRGGBB and throws IllegalArgumentException on anything else, including
                // surrounding spaces.
                if (hex.Length == 3 || hex.Length == 4)
                {
                    var expanded = new System.Text.StringBuilder();
                    foreach (var c in hex)
                    {
                        expanded.Append(c).Append(c);
                    }
                    hex = expanded.ToString();
                }
                uint value;
                if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) || (hex.Length != 6 && hex.Length != 8))
                {
                    throw new ArgumentException("Unknown color");
                }
                if (hex.Length == 6)
                {
                    value |= 0xff000000;
                }
                return new Color(unchecked((int)value));
            }
            switch (s.ToLowerInvariant())
            {
                case "black": return Black;
                case "darkgray": return new Color(unchecked((int)0xff444444));
                case "gray": return new Color(unchecked((int)0xff888888));
                case "lightgray": return new Color(unchecked((int)0xffcccccc));
                case "white": return White;
                case "red": return new Color(unchecked((int)0xffff0000));
                case "green": return new Color(unchecked((int)0xff00ff00));
                case "blue": return new Color(unchecked((int)0xff0000ff));
                case "yellow": return new Color(unchecked((int)0xffffff00));
                case "cyan": return new Color(unchecked((int)0xff00ffff));
                case "magenta": return new Color(unchecked((int)0xffff00ff));
                case "aqua": return new Color(unchecked((int)0xff00ffff));
                case "fuchsia": return new Color(unchecked((int)0xffff00ff));
                case "darkgrey": return new Color(unchecked((int)0xff444444));
                case "grey": return new Color(unchecked((int)0xff888888));
                case "lightgrey": return new Color(unchecked((int)0xffcccccc));
                case "lime": return new Color(unchecked((int)0xff00ff00));
                case "maroon": return new Color(unchecked((int)0xff800000));
                case "navy": return new Color(unchecked((int)0xff000080));
                case "olive": return new Color(unchecked((int)0xff808000));
                case "purple": return new Color(unchecked((int)0xff800080));
                case "silver": return new Color(unchecked((int)0xffc0c0c0));
                case "teal": return new Color(unchecked((int)0xff008080));
                case "transparent": return Transparent;
            }
            throw new ArgumentException("Unknown color");
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color(red, green, blue, alpha);
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(red, green, blue);
        }

        public static int GetAlphaComponent(int color) { return (color >> 24) & 0xff; }
        public static int GetRedComponent(int color) { return (color >> 16) & 0xff; }
        public static int GetGreenComponent(int color) { return (color >> 8) & 0xff; }
        public static int GetBlueComponent(int color) { return color & 0xff; }

        public static Color Transparent { get { return new Color(0); } }
        public static Color Black { get { return new Color(unchecked((int)0xff000000)); } }
        public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
        public static Color Gray { get { return new Color(unchecked((int)0xff808080)); } }
        public static Color DarkGray { get { return new Color(unchecked((int)0xffa9a9a9)); } }
        public static Color LightGray { get { return new Color(unchecked((int)0xffd3d3d3)); } }
        public static Color Red { get { return new Color(unchecked((int)0xffff0000)); } }
        public static Color Green { get { return new Color(unchecked((int)0xff008000)); } }
        public static Color Blue { get { return new Color(unchecked((int)0xff0000ff)); } }
        public static Color Yellow { get { return new Color(unchecked((int)0xffffff00)); } }
        public static Color Orange { get { return new Color(unchecked((int)0xffffa500)); } }
        public static Color WhiteSmoke { get { return new Color(unchecked((int)0xfff5f5f5)); } }
        public static Color Silver { get { return new Color(unchecked((int)0xffc0c0c0)); } }

        public bool Equals(Color other)
        {
            return argb == other.argb;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && other.argb == argb;
        }

        public override int GetHashCode()
        {
            return argb;
        }

        public static bool operator ==(Color left, Color right)
        {
            return left.argb == right.argb;
        }

        public static bool operator !=(Color left, Color right)
        {
            return left.argb != right.argb;
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X8}", argb);
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    /// <summary>A font, remembered by family name or asset path and style.</summary>
    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        static readonly Typeface defaultFace = new Typeface("sans-serif", null, TypefaceStyle.Normal);
        static readonly Typeface defaultBold = new Typeface("sans-serif", null, TypefaceStyle.Bold);
        static readonly Typeface sansSerif = new Typeface("sans-serif", null, TypefaceStyle.Normal);
        static readonly Typeface serif = new Typeface("serif", null, TypefaceStyle.Normal);
        static readonly Typeface monospace = new Typeface("monospace", null, TypefaceStyle.Normal);

        Typeface(string family, string assetPath, TypefaceStyle style)
        {
            FamilyName = family;
            AssetPath = assetPath;
            Style = style;
        }

        public string FamilyName { get; private set; }
        public string AssetPath { get; private set; }
        public TypefaceStyle Style { get; private set; }

        public bool IsBold
        {
            get { return (Style & TypefaceStyle.Bold) != 0; }
        }

        public bool IsItalic
        {
            get { return (Style & TypefaceStyle.Italic) != 0; }
        }

        public static Typeface Default { get { return defaultFace; } }
        public static Typeface DefaultBold { get { return defaultBold; } }
        public static Typeface SansSerif { get { return sansSerif; } }
        public static Typeface Serif { get { return serif; } }
        public static Typeface Monospace { get { return monospace; } }

        public static Typeface Create(string familyName, TypefaceStyle style)
        {
            return new Typeface(familyName ?? "sans-serif", null, style);
        }

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            family = family ?? defaultFace;
            return new Typeface(family.FamilyName, family.AssetPath, style);
        }

        public static Typeface DefaultFromStyle(TypefaceStyle style)
        {
            return new Typeface("sans-serif", null, style);
        }

        /// <summary>Fails like Android when the font file is not in the assets folder.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            if (mgr != null && !mgr.Exists(path))
            {
                throw new Java.Lang.RuntimeException("native typeface cannot be made");
            }
            return new Typeface(System.IO.Path.GetFileNameWithoutExtension(path), path, TypefaceStyle.Normal);
        }

        public static Typeface CreateFromFile(string path)
        {
            return new Typeface(System.IO.Path.GetFileNameWithoutExtension(path), path, TypefaceStyle.Normal);
        }

        public override string ToString()
        {
            return (AssetPath ?? FamilyName) + (Style == TypefaceStyle.Normal ? string.Empty : " " + Style);
        }
    }

    /// <summary>An image known by its size (pixels are not kept beyond the encoded bytes).</summary>
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        [Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
        public sealed class Config : Java.Lang.Object
        {
            readonly string name;

            Config(string name)
            {
                this.name = name;
            }

            public static readonly Config Alpha8 = new Config("ALPHA_8");
            public static readonly Config Argb4444 = new Config("ARGB_4444");
            public static readonly Config Argb8888 = new Config("ARGB_8888");
            public static readonly Config Rgb565 = new Config("RGB_565");

            public override string ToString()
            {
                return name;
            }
        }

        [Register("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
        public sealed class CompressFormat : Java.Lang.Object
        {
            readonly string name;

            CompressFormat(string name)
            {
                this.name = name;
            }

            public static readonly CompressFormat Jpeg = new CompressFormat("JPEG");
            public static readonly CompressFormat Png = new CompressFormat("PNG");
            public static readonly CompressFormat Webp = new CompressFormat("WEBP");

            public override string ToString()
            {
                return name;
            }
        }

        internal Bitmap(int width, int height, Config config, byte[] encoded)
        {
            Width = width;
            Height = height;
            GetConfig = config ?? Config.Argb8888;
            Encoded = encoded;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public Config GetConfig { get; private set; }
        public bool IsRecycled { get; private set; }
        internal byte[] Encoded { get; private set; }
        /// <summary>
        /// The size is always counted at four bytes per pixel, whatever the Config; on Android,
        /// Rgb565 and Argb4444 use two bytes and Alpha8 uses one.
        /// </summary>
        public int ByteCount { get { return Width * Height * 4; } }
        public int RowBytes { get { return Width * 4; } }
        /// <summary>
        /// Always true in this stub, while Android reports false for configs without alpha, such as
        /// Rgb565.
        /// </summary>
        public bool HasAlpha { get { return true; } }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(width, height, config, null);
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            return new Bitmap(width, height, source == null ? null : source.GetConfig, null);
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            return new Bitmap(width, height, source == null ? null : source.GetConfig, null);
        }

        public static Bitmap CreateBitmap(Bitmap src)
        {
            return new Bitmap(src.Width, src.Height, src.GetConfig, src.Encoded);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(dstWidth, dstHeight, src == null ? null : src.GetConfig, null);
        }

        /// <summary>Writes the original encoded bytes when there are any (format and quality are not applied).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // A null stream gives false here, while Android's compress throws
            // NullPointerException; when encoding succeeds, Android writes pixels in the requested
            // format and quality.
            if (stream == null)
            {
                return false;
            }
            var bytes = Encoded ?? new byte[0];
            stream.Write(bytes, 0, bytes.Length);
            return true;
        }

        public System.Threading.Tasks.Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream)
        {
            return System.Threading.Tasks.Task.FromResult(Compress(format, quality, stream));
        }

        public void Recycle()
        {
            IsRecycled = true;
        }

        public int GetPixel(int x, int y)
        {
            // Always 0 in this stub, unlike Android, which returns the stored ARGB value; SetPixel
            // and EraseColor below also leave nothing changed.
            return 0;
        }

        public void SetPixel(int x, int y, int color)
        {
        }

        public void EraseColor(int c)
        {
        }
    }

    [Register("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
    public class BitmapFactory : Java.Lang.Object
    {
        [Register("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public bool InPurgeable { get; set; }
            public bool InInputShareable { get; set; }
            public bool InDither { get; set; }
            public bool InScaled { get; set; }
            public bool InMutable { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public string OutMimeType { get; set; }
        }

        /// <summary>Reads the size from a PNG, JPEG, GIF, BMP or WebP header; null when it is no image.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            if (data == null || length <= 0)
            {
                return null;
            }
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, Math.Min(length, data.Length - offset));
            int width, height;
            string mime;
            if (!ImageHeader.TryRead(bytes, out width, out height, out mime))
            {
                if (opts != null)
                {
                    opts.OutWidth = -1;
                    opts.OutHeight = -1;
                }
                return null;
            }
            if (opts != null)
            {
                opts.OutWidth = width;
                opts.OutHeight = height;
                opts.OutMimeType = mime;
                if (opts.InJustDecodeBounds)
                {
                    return null;
                }
                // The size is divided by the exact InSampleSize, while Android rounds the sample
                // size down to a power of two first, so 3 gives a third here but half on Android.
                if (opts.InSampleSize > 1)
                {
                    width = Math.Max(1, width / opts.InSampleSize);
                    height = Math.Max(1, height / opts.InSampleSize);
                }
            }
            return new Bitmap(width, height, opts == null ? null : opts.InPreferredConfig, bytes);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        public static System.Threading.Tasks.Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options opts)
        {
            return System.Threading.Tasks.Task.Run(() => DecodeByteArray(data, offset, length, opts));
        }

        public static System.Threading.Tasks.Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length)
        {
            return DecodeByteArrayAsync(data, offset, length, null);
        }

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            if (stream == null)
            {
                return null;
            }
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                var bytes = memory.ToArray();
                return DecodeByteArray(bytes, 0, bytes.Length, opts);
            }
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            return DecodeStream(stream, null, null);
        }

        public static System.Threading.Tasks.Task<Bitmap> DecodeStreamAsync(Stream stream)
        {
            return System.Threading.Tasks.Task.Run(() => DecodeStream(stream));
        }

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (pathName == null || !File.Exists(pathName))
            {
                return null;
            }
            var bytes = File.ReadAllBytes(pathName);
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        /// <summary>A drawable resource: its image file when the resource folder has one, else a 1x1 bitmap.</summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts)
        {
            var path = Android.Content.Res.ResourceTable.Current.FindDrawableFile(id);
            if (path != null && !path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
            {
                return DecodeFile(path, opts);
            }
            // A missing or XML drawable gives a 1x1 bitmap here, while Android's decodeResource
            // returns null for any resource it cannot decode.
            return new Bitmap(1, 1, null, null);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            return DecodeResource(res, id, null);
        }
    }

    internal static class ImageHeader
    {
        public static bool TryRead(byte[] b, out int width, out int height, out string mime)
        {
            width = height = 0;
            mime = null;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                mime = "image/png";
                return true;
            }
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                width = b[6] | (b[7] << 8);
                height = b[8] | (b[9] << 8);
                mime = "image/gif";
                return true;
            }
            if (b.Length >= 26 && b[0] == 'B' && b[1] == 'M')
            {
                width = BitConverter.ToInt32(b, 18);
                height = Math.Abs(BitConverter.ToInt32(b, 22));
                mime = "image/bmp";
                return true;
            }
            if (b.Length >= 30 && b[0] == 'R' && b[1] == 'I' && b[2] == 'F' && b[3] == 'F' && b[8] == 'W' && b[9] == 'E' && b[10] == 'B' && b[11] == 'P')
            {
                mime = "image/webp";
                if (b[12] == 'V' && b[13] == 'P' && b[14] == '8' && b[15] == ' ')
                {
                    width = (b[26] | (b[27] << 8)) & 0x3fff;
                    height = (b[28] | (b[29] << 8)) & 0x3fff;
                }
                else if (b[12] == 'V' && b[13] == 'P' && b[14] == '8' && b[15] == 'L')
                {
                    width = 1 + (((b[22] & 0x3f) << 8) | b[21]);
                    height = 1 + (((b[24] & 0xf) << 10) | (b[23] << 2) | ((b[22] & 0xc0) >> 6));
                }
                else
                {
                    width = 1 + (b[24] | (b[25] << 8) | (b[26] << 16));
                    height = 1 + (b[27] | (b[28] << 8) | (b[29] << 16));
                }
                return true;
            }
            if (b.Length >= 4 && b[0] == 0xff && b[1] == 0xd8)
            {
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xff)
                    {
                        i++;
                        continue;
                    }
                    var marker = b[i + 1];
                    if (marker == 0xd8 || marker == 0x01 || (marker >= 0xd0 && marker <= 0xd7) || marker == 0xff)
                    {
                        i += marker == 0xff ? 1 : 2;
                        continue;
                    }
                    var length = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc)
                    {
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        mime = "image/jpeg";
                        return true;
                    }
                    i += 2 + length;
                }
                return false;
            }
            return false;
        }
    }

    [Register("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public Rect(Rect r)
        {
            if (r != null)
            {
                Set(r.Left, r.Top, r.Right, r.Bottom);
            }
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() { return Right - Left; }
        public int Height() { return Bottom - Top; }
        public int CenterX() { return (Left + Right) / 2; }
        public int CenterY() { return (Top + Bottom) / 2; }
        public bool IsEmpty { get { return Left >= Right || Top >= Bottom; } }

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public void Set(Rect src)
        {
            Set(src.Left, src.Top, src.Right, src.Bottom);
        }

        public bool Contains(int x, int y)
        {
            return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
        }

        public void Offset(int dx, int dy)
        {
            Left += dx;
            Right += dx;
            Top += dy;
            Bottom += dy;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Rect({0}, {1} - {2}, {3})", Left, Top, Right, Bottom);
        }
    }

    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() { return Right - Left; }
        public float Height() { return Bottom - Top; }
    }

    [Register("android/graphics/Point", DoNotGenerateAcw = true)]
    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    [Register("android/graphics/PointF", DoNotGenerateAcw = true)]
    public class PointF : Java.Lang.Object
    {
        public PointF()
        {
        }

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        Dither = 4,
        UnderlineText = 8,
        StrikeThruText = 16,
        FakeBoldText = 32,
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        [Register("android/graphics/Paint$Style", DoNotGenerateAcw = true)]
        public sealed class Style : Java.Lang.Object
        {
            readonly string name;

            Style(string name)
            {
                this.name = name;
            }

            public static readonly Style Fill = new Style("FILL");
            public static readonly Style Stroke = new Style("STROKE");
            public static readonly Style FillAndStroke = new Style("FILL_AND_STROKE");

            public override string ToString()
            {
                return name;
            }
        }

        [Register("android/graphics/Paint$FontMetricsInt", DoNotGenerateAcw = true)]
        public class FontMetricsInt : Java.Lang.Object
        {
            public int Ascent { get; set; }
            public int Bottom { get; set; }
            public int Descent { get; set; }
            public int Leading { get; set; }
            public int Top { get; set; }
        }

        [Register("android/graphics/Paint$FontMetrics", DoNotGenerateAcw = true)]
        public class FontMetrics : Java.Lang.Object
        {
            public float Ascent { get; set; }
            public float Bottom { get; set; }
            public float Descent { get; set; }
            public float Leading { get; set; }
            public float Top { get; set; }
        }

        Style style = Style.Fill;

        public Paint()
        {
            TextSize = 12;
            Color = Color.Black;
        }

        public Paint(PaintFlags flags)
            : this()
        {
            Flags = flags;
        }

        public Paint(Paint paint)
            : this()
        {
            // Only the colour, stroke width, text size, typeface, flags and style are copied,
            // while Android's copy constructor also carries over the shader, colour filter and
            // path effect.
            if (paint != null)
            {
                Color = paint.Color;
                StrokeWidth = paint.StrokeWidth;
                TextSize = paint.TextSize;
                Typeface = paint.Typeface;
                Flags = paint.Flags;
                style = paint.style;
            }
        }

        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public PaintFlags Flags { get; set; }
        public int Alpha { get { return Color.A; } set { var c = Color; c.A = (byte)value; Color = c; } }
        /// <summary>
        /// FakeBoldText and UnderlineText are kept apart from Flags in this stub, while on Android
        /// they set and clear the FakeBoldText and UnderlineText bits of the flags.
        /// </summary>
        public bool FakeBoldText { get; set; }
        public bool UnderlineText { get; set; }
        public PathEffect PathEffect { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public Shader Shader { get; private set; }

        public bool AntiAlias
        {
            get { return (Flags & PaintFlags.AntiAlias) != 0; }
            set { Flags = value ? Flags | PaintFlags.AntiAlias : Flags & ~PaintFlags.AntiAlias; }
        }

        public Style GetStyle()
        {
            return style;
        }

        public void SetStyle(Style value)
        {
            style = value ?? Style.Fill;
        }

        public PathEffect SetPathEffect(PathEffect effect)
        {
            PathEffect = effect;
            return effect;
        }

        public ColorFilter SetColorFilter(ColorFilter filter)
        {
            ColorFilter = filter;
            return filter;
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        public void SetColor(Color color)
        {
            Color = color;
        }

        public void SetTextSize(float textSize)
        {
            TextSize = textSize;
        }

        public Shader SetShader(Shader shader)
        {
            Shader = shader;
            return shader;
        }

        public void SetARGB(int a, int r, int g, int b)
        {
            Color = new Color(r, g, b, a);
        }

        /// <summary>Approximate width: half the text size per character.</summary>
        public float MeasureText(string text)
        {
            return text == null ? 0 : text.Length * TextSize * 0.5f;
        }

        public float MeasureText(string text, int start, int end)
        {
            return text == null ? 0 : Math.Max(0, end - start) * TextSize * 0.5f;
        }

        public float MeasureText(char[] text, int index, int count)
        {
            return count * TextSize * 0.5f;
        }

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            if (bounds != null)
            {
                bounds.Set(0, (int)-TextSize, (int)MeasureText(text, start, end), 0);
            }
        }

        public FontMetricsInt GetFontMetricsInt()
        {
            var size = (int)Math.Ceiling(TextSize);
            // These are fixed fractions of the text size, not metrics read from the typeface as on
            // Android.
            return new FontMetricsInt { Top = -size, Ascent = -(int)(size * 0.93), Descent = (int)(size * 0.24), Bottom = (int)(size * 0.27), Leading = 0 };
        }

        public FontMetrics GetFontMetrics()
        {
            return new FontMetrics { Top = -TextSize, Ascent = -TextSize * 0.93f, Descent = TextSize * 0.24f, Bottom = TextSize * 0.27f };
        }

        /// <summary>
        /// The shadow is dropped here, while Android draws it under text and shapes.
        /// </summary>
        public void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
        }
    }

    [Register("android/graphics/PathEffect", DoNotGenerateAcw = true)]
    public class PathEffect : Java.Lang.Object
    {
    }

    [Register("android/graphics/DashPathEffect", DoNotGenerateAcw = true)]
    public class DashPathEffect : PathEffect
    {
        public DashPathEffect(float[] intervals, float phase)
        {
            Intervals = intervals;
            Phase = phase;
        }

        public float[] Intervals { get; private set; }
        public float Phase { get; private set; }
    }

    [Register("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
    public class ColorFilter : Java.Lang.Object
    {
    }

    [Register("android/graphics/ColorMatrix", DoNotGenerateAcw = true)]
    public class ColorMatrix : Java.Lang.Object
    {
        public float Saturation { get; private set; } = 1;

        public void SetSaturation(float sat)
        {
            Saturation = sat;
        }
    }

    [Register("android/graphics/ColorMatrixColorFilter", DoNotGenerateAcw = true)]
    public class ColorMatrixColorFilter : ColorFilter
    {
        public ColorMatrixColorFilter(ColorMatrix matrix)
        {
            Matrix = matrix;
        }

        public ColorMatrix Matrix { get; private set; }
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Clear,
            Src,
            Dst,
            SrcOver,
            DstOver,
            SrcIn,
            DstIn,
            SrcOut,
            DstOut,
            SrcAtop,
            DstAtop,
            Xor,
            Darken,
            Lighten,
            Multiply,
            Screen,
            Add,
            Overlay,
        }
    }

    [Register("android/graphics/PorterDuffColorFilter", DoNotGenerateAcw = true)]
    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
        {
            Color = color;
            Mode = mode;
        }

        public Color Color { get; private set; }
        public PorterDuff.Mode Mode { get; private set; }
    }

    [Register("android/graphics/Shader", DoNotGenerateAcw = true)]
    public class Shader : Java.Lang.Object
    {
        [Register("android/graphics/Shader$TileMode", DoNotGenerateAcw = true)]
        public sealed class TileMode : Java.Lang.Object
        {
            readonly string name;

            TileMode(string name)
            {
                this.name = name;
            }

            public static readonly TileMode Clamp = new TileMode("CLAMP");
            public static readonly TileMode Mirror = new TileMode("MIRROR");
            public static readonly TileMode Repeat = new TileMode("REPEAT");

            public override string ToString()
            {
                return name;
            }
        }
    }

    [Register("android/graphics/LinearGradient", DoNotGenerateAcw = true)]
    public class LinearGradient : Shader
    {
        /// <summary>
        /// Only the colours and positions are kept; the end points and tile mode are ignored,
        /// unlike Android's shader, which uses them to lay out the gradient.
        /// </summary>
        public LinearGradient(float x0, float y0, float x1, float y1, int[] colors, float[] positions, Shader.TileMode tile)
        {
            Colors = colors;
            Positions = positions;
        }

        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, Shader.TileMode tile)
        {
            Colors = new int[] { color0.ToArgb(), color1.ToArgb() };
        }

        public int[] Colors { get; private set; }
        public float[] Positions { get; private set; }
    }

    [Register("android/graphics/Path", DoNotGenerateAcw = true)]
    public class Path : Java.Lang.Object
    {
        public void MoveTo(float x, float y) { }
        public void LineTo(float x, float y) { }
        public void QuadTo(float x1, float y1, float x2, float y2) { }
        public void Close() { }
        public void Reset() { }
    }

    [Register("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        /// <summary>
        /// No transform is recorded here, and each Post call returns true, while Android's matrix
        /// composes scale, translation and rotation.
        /// </summary>
        public void Reset() { }
        public void SetScale(float sx, float sy) { }
        public bool PostScale(float sx, float sy) { return true; }
        public bool PostTranslate(float dx, float dy) { return true; }
        public bool PostRotate(float degrees) { return true; }
        public void SetTranslate(float dx, float dy) { }
    }

    /// <summary>Drawing target: every call does nothing (nothing is rendered).</summary>
    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
        public int Width { get { return Bitmap == null ? 0 : Bitmap.Width; } }
        public int Height { get { return Bitmap == null ? 0 : Bitmap.Height; } }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawRect(Rect r, Paint paint) { }
        public void DrawRect(RectF rect, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawColor(Color color) { }
        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
        public void DrawARGB(int a, int r, int g, int b) { }
        /// <summary>
        /// Always 1 in this stub, while Android returns the save count before the save, which grows
        /// with nested calls and is used by restoreToCount.
        /// </summary>
        public int Save() { return 1; }
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void Scale(float sx, float sy) { }
        public void Rotate(float degrees) { }
        /// <summary>
        /// Always true in this stub, while Android returns false when the resulting clip is empty.
        /// </summary>
        public bool ClipRect(Rect rect) { return true; }
        public bool ClipRect(float left, float top, float right, float bottom) { return true; }
    }
}
