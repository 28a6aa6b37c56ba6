using System.Drawing;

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

        private static Bitmap Blank(int width, int height) => NBase_GUI.Properties.Resources.Blank(width, height);

        private static Icon BlankIcon(int size) => NBase_GUI.Properties.Resources.BlankIcon(size);
    }
}
