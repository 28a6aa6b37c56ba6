using System.Drawing;
using System.IO;

namespace Quasaren.Forms
{
    /// <summary>
    /// The images of this part. No resource file came with the source, so each image is a blank
    /// (transparent) placeholder of the size the code shows it at.
    /// </summary>
    internal static class Resource1
    {
        // Button faces of the PTZ panel (CtrlPTZ), 73 x 34.
        internal static Bitmap ptz_btn_OFF => Blank(73, 34);
        internal static Bitmap ptz_btn_bg_ON => Blank(73, 34);
        internal static Bitmap ptz_btn_bg_UNACTIV => Blank(73, 34);

        // Tool bar buttons of CtrlCamera.
        internal static Bitmap play1 => Blank(16, 16);
        internal static Bitmap stop => Blank(16, 16);

        // Background of CtrlSelColor and the empty picture of CtrlScreenshot.
        internal static Bitmap logo_100x75 => Blank(100, 75);
        internal static Bitmap calsavexBlank => Blank(100, 75);

        // Window icon of QuasarenErrorInfo.
        internal static Icon server => BlankIcon(16);

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// A transparent 32-bit icon: ICONDIR, one ICONDIRENTRY, then the BITMAPINFOHEADER,
        /// the colour rows (all zero) and the AND mask (all zero).
        /// </summary>
        private static Icon BlankIcon(int size)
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
