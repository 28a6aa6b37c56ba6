using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. TabControl painted in the palette: the selected tab in
    /// DimGray, the others in Graphite, and a frame around the pages unless BorderStyle is None.
    /// </summary>
    public class NTabControl : TabControl
    {
        private BorderStyle borderStyle = BorderStyle.FixedSingle;

        public NTabControl()
            : base()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw, true);
        }

        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(CalsavexPalette.BasePalette.Graphite))
                e.Graphics.FillRectangle(back, ClientRectangle);

            for (int i = 0; i < TabCount; i++)
            {
                Rectangle rect = GetTabRect(i);
                bool selected = i == SelectedIndex;
                using (var brush = new SolidBrush(selected ? CalsavexPalette.BasePalette.DimGray : CalsavexPalette.BasePalette.Graphite))
                    e.Graphics.FillRectangle(brush, rect);
                ControlPaint.DrawBorder(e.Graphics, rect, CalsavexPalette.BasePalette.DimGray, ButtonBorderStyle.Solid);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, rect,
                    selected ? CalsavexPalette.BasePalette.TextWhite : CalsavexPalette.BasePalette.TextLight,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            if (borderStyle != BorderStyle.None)
            {
                Rectangle page = DisplayRectangle;
                page.Inflate(1, 1);
                ControlPaint.DrawBorder(e.Graphics, page, CalsavexPalette.BasePalette.DimGray, ButtonBorderStyle.Solid);
            }
        }
    }
}
