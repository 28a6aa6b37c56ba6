using System.Drawing;

namespace Quasaren.AVIExport.AviExport_Engine.Properties
{
    /// <summary>
    /// The images of the legacy AVI export (AviExport). No resource file came with the source, so each
    /// image is a blank (transparent) placeholder: the full-frame ones are drawn stretched over the
    /// frame, the motion mark at its own size.
    /// </summary>
    internal static class Resources
    {
        // Drawn over the whole frame: the intro, the end, a second without video.
        internal static Bitmap VideoIntrudoction => Blank(704, 576);
        internal static Bitmap calsavex_the_end => Blank(704, 576);
        internal static Bitmap novideo => Blank(704, 576);

        // The motion mark in the top right corner.
        internal static Bitmap move_detection => Blank(32, 32);

        private static Bitmap Blank(int width, int height) => Quasaren.Forms.NBase_GUI.Properties.Resources.Blank(width, height);
    }
}
