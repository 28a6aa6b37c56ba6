/*
 * Paints menus and tool strips in palette colours. A menu item is filled orange while selected and
 * with the menu background otherwise. The generic item background is drawn only for items on a
 * drop-down, as a black fill with a thick border. Item text takes one of four colours chosen from
 * the selected and enabled states before the base class draws it. Separators, the drop-down arrow
 * and the check mark come from a shared static routine and image resources, and the separator
 * class reuses that routine. Most of the remaining overrides hand straight to the base renderer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
    /// <summary>
    /// Renderer for the themed menus. The drawing overrides in this class take their colours from
    /// CalsavexPalette, not from the properties below.
    /// </summary>
    public class NToolStripRenderer : ToolStripRenderer
    {
        #region Properties

        /// <summary>
        /// The same set of settings as on NToolStripMenuItem, except that the off-state fill
        /// defaults to the palette's menu background instead of black.
        /// </summary>
        private Color onFirstColor = Color.Black;
        private Color onSecondColor = Color.FromArgb(244, 149, 43);
        private Color onFirstColorFont = Color.White;
        private Color onSecondColorFont = Color.LightGray;
        private float onAngle = 110;
        private float onAngleFont = 90;

        private Color offFirstColorFont = Color.Gray;
        private Color offSecondColorFont = Color.Silver;
        private Color offEnabledFirstColorFont = Color.Black;
        private Color offEnabledSecondColorFont = Color.White;
        private float offAngleFont = 90;
        private Brush offBrush = Brushes.PaleGreen;
        private float offAngle = 110;
        private Color offFirstColor = CalsavexPalette.ToolStripPalette.MenuItemBackground;
        private Color offSecondColor = CalsavexPalette.ToolStripPalette.MenuItemBackground;
        private Color offEnableFirstColor = Color.DarkGray;
        private Color offEnableSecondColor = Color.WhiteSmoke;

        private Color border1 = Color.Black;
        private Color border2 = Color.White;
        private float borderAngle = 110;

        public Color OnFirstColor
        {
            get
            {
                return onFirstColor;
            }
            set
            {
                onFirstColor = value;
            }
        }
        public Color OnSecondColor
        {
            get
            {
                return onSecondColor;
            }
            set
            {
                onSecondColor = value;
            }
        }
        public Color OnFirstColorFont
        {
            get
            {
                return onFirstColorFont;
            }
            set
            {
                onFirstColorFont = value;
            }
        }
        public Color OnSecondColorFont
        {
            get
            {
                return onSecondColorFont;
            }
            set
            {
                onSecondColorFont = value;
            }
        }
        public float OnAngle
        {
            get
            {
                return onAngle;
            }
            set
            {
                onAngle = value;
            }
        }
        public float OnAngleFont
        {
            get
            {
                return onAngleFont;
            }
            set
            {
                onAngleFont = value;
            }
        }


        public Color OffFirstColorFont
        {
            get
            {
                return offFirstColorFont;
            }
            set
            {
                offFirstColorFont = value;
            }
        }
        public Color OffSecondColorFont
        {
            get
            {
                return offSecondColorFont;
            }
            set
            {
                offSecondColorFont = value;
            }
        }
        public Color OffEnabledFirstColorFont
        {
            get
            {
                return offEnabledFirstColorFont;
            }
            set
            {
                offEnabledFirstColorFont = value;
            }
        }
        public Color OffEnabledSecondColorFont
        {
            get
            {
                return offEnabledSecondColorFont;
            }
            set
            {
                offEnabledSecondColorFont = value;
            }
        }
        public float OffAngleFont
        {
            get
            {
                return offAngleFont;
            }
            set
            {
                offAngleFont = value;
            }
        }
        public Brush OffBrush
        {
            get
            {
                return offBrush;
            }
            set
            {
                offBrush = value;
            }
        }
        public float OffAngle
        {
            get
            {
                return offAngle;
            }
            set
            {
                offAngle = value;
            }
        }
        public Color OffFirstColor
        {
            get
            {
                return offFirstColor;
            }
            set
            {
                offFirstColor = value;
            }
        }
        public Color OffSecondColor
        {
            get
            {
                return offSecondColor;
            }
            set
            {
                offSecondColor = value;
            }
        }
        public Color OffEnableFirstColor
        {
            get
            {
                return offEnableFirstColor;
            }
            set
            {
                offEnableFirstColor = value;
            }
        }
        public Color OffEnableSecondColor
        {
            get
            {
                return offEnableSecondColor;
            }
            set
            {
                offEnableSecondColor = value;
            }
        }

        public Color Border1
        {
            get
            {
                return border1;
            }
            set
            {
                border1 = value;
            }
        }
        public Color Border2
        {
            get
            {
                return border2;
            }
            set
            {
                border2 = value;
            }
        }
        public float BorderAngle
        {
            get
            {
                return borderAngle;
            }
            set
            {
                borderAngle = value;
            }
        }

        #endregion

        #region Color
        /// <summary>
        /// Fills the visible clip bounds of the item's graphics in orange, through the pen's solid
        /// brush. The fill, not a border, is what marks the selected item.
        /// </summary>
        void PaintMenuItemBackgroundOn(ToolStripItemRenderEventArgs e)
        {
            
            using (Pen penBorder = new Pen(CalsavexPalette.BasePalette.BlackLight))
            {
                using (Pen pen1 = new Pen(CalsavexPalette.BasePalette.Orange))
                {
                    e.Graphics.FillRectangle(pen1.Brush, e.Graphics.VisibleClipBounds);
                }
            }
            
        }

        /// <summary>
        /// Unselected counterpart: fills the same area in the menu background colour, painting over
        /// whatever the strip drew beneath it.
        /// </summary>
        void PaintMenuItemBackgroundOff(ToolStripItemRenderEventArgs e)
        {
            using (Pen pen1 = new Pen(CalsavexPalette.ToolStripPalette.MenuItemBackground))
            {
                e.Graphics.FillRectangle(pen1.Brush, e.Graphics.VisibleClipBounds);
            }
        }

        #endregion

        /// <summary>
        /// Public and static so NToolStripSeparator can draw the same line without a renderer. Y is
        /// reset to 0 so the band starts at the top of the graphics whatever the item's vertical
        /// position. The fill is widened by 10 pixels on each side and the line is inset by 10.
        /// Bounds (2, 50, 100, 6) give a fill of (-8, 0, 120, 6) and a line from (12, 3) to (92,
        /// 3).
        /// </summary>
        public static void SeparatorRender(Graphics g, Rectangle bounds)
        {
            using (Pen pen1 = new Pen(CalsavexPalette.ToolStripPalette.MenuItemBackground))
            {
                using (Pen pen2 = new Pen(CalsavexPalette.BasePalette.GrayDark))
                {
                    Rectangle r = bounds;
                    r.Y = 0;
                    g.FillRectangle(pen1.Brush, Rectangle.Inflate(r, 10, 0));
                    g.DrawLine(pen2, new Point(r.X + 10, r.Y + r.Height / 2), new Point(r.X + r.Width - 10, r.Y + r.Height / 2));
                }
            }
        }

        #region Override
        /// <summary>
        /// NMenuStrip keeps the default border. Every other strip, drop-down or not, gets a 4-pixel
        /// rectangle in the active border colour. A GDI+ pen is centred on the line, so about half
        /// its width falls outside AffectedBounds.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is not NMenuStrip)
            {
                Color ForColor = CalsavexPalette.ToolStripPalette.ActiveBorder;

                if (e.ToolStrip.IsDropDown) ForColor = CalsavexPalette.ToolStripPalette.ActiveBorder;

                using (Pen myPen = new Pen(ForColor))
                {
                    myPen.Width = 4;
                    e.Graphics.DrawRectangle(myPen, e.AffectedBounds);
                }
            }
            else
            {
                base.OnRenderToolStripBorder(e);
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) { base.OnRenderToolStripBackground(e); }
        protected override void OnRenderToolStripContentPanelBackground(ToolStripContentPanelRenderEventArgs e) { base.OnRenderToolStripContentPanelBackground(e); }
        protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e) { base.OnRenderToolStripPanelBackground(e); }
        protected override void OnRenderToolStripStatusLabelBackground(ToolStripItemRenderEventArgs e) { base.OnRenderToolStripStatusLabelBackground(e); }

        /// <summary>
        /// A menu item picks orange or the background by Selected, its highlighted state. Any other
        /// item gets the plain menu background.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item is ToolStripMenuItem)
            {
                if (e.Item.Selected) PaintMenuItemBackgroundOn(e);
                else PaintMenuItemBackgroundOff(e);
            }
            else
            {
                Color ForColor = CalsavexPalette.ToolStripPalette.ActiveBorder;
                using (Pen pen = new Pen(ForColor))
                {
                    using (Pen pen1 = new Pen(CalsavexPalette.ToolStripPalette.MenuItemBackground))
                    {
                        e.Graphics.FillRectangle(pen1.Brush, Rectangle.Round(e.Graphics.VisibleClipBounds));
                    }
                }
            }
        }
        /// <summary>
        /// Items on a drop-down get a black fill and a 4-pixel active border. Other items get
        /// nothing drawn, not even the base background.
        /// </summary>
        protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.IsOnDropDown)
            {
                Color ForColor = CalsavexPalette.ToolStripPalette.ActiveBorder;
                using (Pen pen = new Pen(ForColor))
                {
                    using (Pen pen1 = new Pen(Color.Black))
                    {
                        pen.Width = 4;
                        e.Graphics.FillRectangle(pen1.Brush, Rectangle.Round(e.Graphics.VisibleClipBounds));
                        e.Graphics.DrawRectangle(pen, Rectangle.Round(e.Graphics.VisibleClipBounds));
                    }
                }
            }
        }

        /// <summary>
        /// Passes the item's own bounds; SeparatorRender resets their Y to 0.
        /// </summary>
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            SeparatorRender(e.Graphics, e.Item.Bounds);
        }

        /// <summary>
        /// Replaces the default arrow with an image resource, with white made transparent. The
        /// image is centred vertically and placed 2 pixels in from the content width. An item 22
        /// high with an 8-pixel image gives imageY = (22 - 8) / 2 = 7; integer division drops any
        /// odd pixel.
        /// </summary>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            Bitmap bmp = Properties.Resources.dropdownmenu;
            bmp.MakeTransparent(Color.White);
            int imageY = Convert.ToInt32((e.Item.Height - bmp.Height)) / 2;
            e.Graphics.DrawImage(bmp, e.Item.ContentRectangle.Width - (bmp.Width + 2), imageY, bmp.Width, bmp.Height);
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) { base.OnRenderButtonBackground(e); }
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e) { base.OnRenderDropDownButtonBackground(e); }
        protected override void OnRenderGrip(ToolStripGripRenderEventArgs e) { base.OnRenderGrip(e); }
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e) { base.OnRenderImageMargin(e); }
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e) { base.OnRenderItemImage(e); }
        protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e) { base.OnRenderLabelBackground(e); }
        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e) { base.OnRenderOverflowButtonBackground(e); }
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e) { base.OnRenderSplitButtonBackground(e); }
        protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs e) { base.OnRenderStatusStripSizingGrip(e); }

        /// <summary>
        /// Draws an icon resource, converted to a bitmap and scaled to ImageRectangle, in place of
        /// the default check glyph. The base method is not called.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            e.Graphics.DrawImage(Properties.Resources._v.ToBitmap(), e.ImageRectangle);
        }

        /// <summary>
        /// Not selected gives the normal colour, or the disabled-normal colour for a disabled item.
        /// Selected gives the light colour, or the disabled-light one. The base call then draws the
        /// text in the chosen colour.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (!e.Item.Selected)
            {
                if (e.Item.Enabled)
                {
                    e.TextColor = CalsavexPalette.ToolStripPalette.TextItemNormal;
                }
                else
                {
                    e.TextColor = CalsavexPalette.ToolStripPalette.TextItemDisableNormal;
                }
            }
            else
            {
                if (e.Item.Enabled)
                {
                    e.TextColor = CalsavexPalette.ToolStripPalette.TextItemLight;
                }
                else
                {
                    e.TextColor = CalsavexPalette.ToolStripPalette.TextItemDisableLight;
                }
            }
        
            base.OnRenderItemText(e);
        }

        #endregion

    }

    /// <summary>
    /// Separator drawn through the shared SeparatorRender so it matches separators the renderer
    /// draws.
    /// </summary>
    public class NToolStripSeparator : ToolStripSeparator
    {
        public NToolStripSeparator()
        {
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Passes the clip rectangle as bounds; SeparatorRender resets its Y to 0.
            NToolStripRenderer.SeparatorRender(e.Graphics, e.ClipRectangle);
        }
    }
}
