using System;

namespace LorleTo.Combiners
{
    /// <summary>
    /// Colour arithmetic for the combiners, giving colour strings that Color.ParseColor reads.
    /// </summary>
    static class ColorUtilsConverter
    {
        /// <summary>
        /// Darkens a colour by taking step from each of red, green and blue (no channel goes below
        /// 0; alpha is kept) and returns it as "#AARRGGBB". For example #FF80A010 with 25 gives
        /// #FF678700.
        /// </summary>
        public static string ColorHueSubtractor(int alpha, int red, int green, int blue, int step)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}",
                Clamp(alpha),
                Clamp(red - step),
                Clamp(green - step),
                Clamp(blue - step));
        }

        private static int Clamp(int channel)
        {
            return Math.Max(0, Math.Min(255, channel));
        }
    }
}
