using System.Drawing;

namespace Quasaren.Forms.NBase_GUI.CalsavexPalette
{
    /// <summary>
    /// Colours of the Calsavex palette shared by every N* control and window. The values are the
    /// ones the designer code writes out for the same properties (for example DimGray 105,105,105
    /// and Graphite 65,65,65).
    /// </summary>
    public static class BasePalette
    {
        public static readonly Color Transparent = Color.Transparent;
        public static readonly Color Black = Color.Black;
        public static readonly Color White = Color.White;
        public static readonly Color DimGray = Color.FromArgb(105, 105, 105);
        public static readonly Color Gainsboro = Color.FromArgb(220, 220, 220);
        public static readonly Color Silver = Color.FromArgb(192, 192, 192);
        public static readonly Color LightGray = Color.FromArgb(211, 211, 211);
        public static readonly Color Orange = Color.FromArgb(210, 122, 0);

        public static readonly Color Graphite = Color.FromArgb(65, 65, 65);
        public static readonly Color GraphiteLight = Color.FromArgb(80, 80, 80);
        public static readonly Color BlackLight = Color.FromArgb(40, 40, 40);
        public static readonly Color Gray1 = Color.FromArgb(230, 230, 230);
        public static readonly Color GrayDark = Color.FromArgb(85, 85, 85);
        public static readonly Color GrayLight = Color.FromArgb(230, 230, 230);
        public static readonly Color GraySelect = Color.FromArgb(200, 200, 200);
        public static readonly Color Progressbar_light99 = Color.FromArgb(99, 99, 99);

        public static readonly Color TextDark = Color.FromArgb(50, 50, 50);
        public static readonly Color TextLight = Color.FromArgb(220, 220, 220);
        public static readonly Color TextWhite = Color.FromArgb(255, 255, 255);
        public static readonly Color TextOrange = Color.FromArgb(238, 127, 0);

        // Caption colours of the image buttons (CtrlNPicture) for each state.
        public static readonly Color TextColorDisabled = Color.FromArgb(85, 85, 85);
        public static readonly Color TextColorEnabled = Color.FromArgb(200, 200, 200);
        public static readonly Color TextColorOver = Color.FromArgb(242, 148, 0);
        public static readonly Color TextColorSelected = Color.FromArgb(255, 255, 255);

        // extra29: selection in grids; extra30: player bar background.
        public static readonly Color extra29 = Color.FromArgb(90, 90, 90);
        public static readonly Color extra30 = Color.FromArgb(192, 192, 192);
        // Button faces: extra33 pressed fill, extra34/35 hover gradient, extra36/37 normal gradient,
        // extra38/39 disabled gradient (top, bottom).
        public static readonly Color extra33 = Color.FromArgb(242, 148, 0);
        public static readonly Color extra34 = Color.FromArgb(110, 110, 110);
        public static readonly Color extra35 = Color.FromArgb(80, 80, 80);
        public static readonly Color extra36 = Color.FromArgb(95, 95, 95);
        public static readonly Color extra37 = Color.FromArgb(65, 65, 65);
        public static readonly Color extra38 = Color.FromArgb(75, 75, 75);
        public static readonly Color extra39 = Color.FromArgb(60, 60, 60);
        public static readonly Color extra40 = Color.FromArgb(220, 220, 220);
    }

    /// <summary>
    /// Colours of menus and tool strips (NToolStripRenderer, NMenuStrip).
    /// </summary>
    public static class ToolStripPalette
    {
        public static readonly Color MenuItemBackground = Color.FromArgb(65, 65, 65);
        public static readonly Color ActiveBorder = Color.FromArgb(105, 105, 105);
        public static readonly Color TextItemNormal = Color.FromArgb(220, 220, 220);
        public static readonly Color TextItemDisableNormal = Color.FromArgb(130, 130, 130);
        public static readonly Color TextItemLight = Color.FromArgb(50, 50, 50);
        public static readonly Color TextItemDisableLight = Color.FromArgb(160, 160, 160);
    }
}
