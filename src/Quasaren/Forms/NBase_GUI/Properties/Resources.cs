using System.Drawing;
using System.IO;

namespace Quasaren.Forms.NBase_GUI.Properties
{
    /// <summary>
    /// The images of this library. No resource file came with the source, so each image is a
    /// blank (transparent) placeholder of the size the code draws it at.
    /// </summary>
    internal static class Resources
    {
        // Button faces of CtrlNPicture/CtrlNSwitch, stretched over the control.
        internal static Bitmap blank_disabled => Blank(137, 43);
        internal static Bitmap blank_enabled => Blank(137, 43);
        internal static Bitmap blank_over => Blank(137, 43);
        internal static Bitmap blank_selected => Blank(137, 43);

        // Event icons of FormHintIcon.
        internal static Bitmap panic => Blank(32, 32);
        internal static Bitmap czujka_normal => Blank(32, 32);
        internal static Bitmap md_normal => Blank(32, 32);
        internal static Bitmap analyticsDetected => Blank(32, 32);
        internal static Bitmap temperatureAlarm => Blank(32, 32);

        // Menu arrow and check mark of NToolStripRenderer.
        internal static Bitmap dropdownmenu => Blank(7, 4);
        internal static Icon _v => BlankIcon(16);

        internal static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// A transparent 32-bit icon: ICONDIR, one ICONDIRENTRY, then the BITMAPINFOHEADER,
        /// the colour rows (all zero) and the AND mask (all zero).
        /// </summary>
        internal static Icon BlankIcon(int size)
        {
            int maskRow = ((size + 31) / 32) * 4;
            int imageBytes = 40 + size * size * 4 + maskRow * size;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(imageBytes); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(size * size * 4 + maskRow * size); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[size * size * 4 + maskRow * size]);
            w.Flush();
            ms.Position = 0;
            return new Icon(ms);
        }
    }
}
