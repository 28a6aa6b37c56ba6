using System;
using System.Drawing;

namespace Quasaren.Forms.NBase_GUI
{
    /// <summary>
    /// Colour arithmetic in hue, saturation and brightness (HSB); brightness runs from 0 to 255,
    /// the value of the strongest RGB channel.
    /// </summary>
    public static class HSBColor
    {
        /// <summary>
        /// The colour with its brightness moved by delta (clamped to 0..255), keeping its hue,
        /// saturation and alpha. Black has no hue: it gets the grey of the new brightness.
        /// </summary>
        public static Color ShiftBrighness(Color c, float delta)
        {
            int max = Math.Max(c.R, Math.Max(c.G, c.B));
            float brightness = Math.Max(0f, Math.Min(255f, max + delta));
            if (max == 0)
            {
                int grey = (int)Math.Round(brightness);
                return Color.FromArgb(c.A, grey, grey, grey);
            }
            float scale = brightness / max;
            return Color.FromArgb(c.A, (int)Math.Round(c.R * scale), (int)Math.Round(c.G * scale), (int)Math.Round(c.B * scale));
        }
    }
}
