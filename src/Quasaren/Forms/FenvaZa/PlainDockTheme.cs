// Stands in for the DockPanelSuite theme packages (ThemeVS2005, VS2015...), which are not served
// here: the package itself holds only the empty default theme, which DockPanel refuses when a
// window is shown. This theme keeps the package's own plain parts and adds a tab strip, so that
// docked windows show, each with a tab that activates it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Quasaren.Forms.FenvaZa
{
    public class PlainDockTheme : ThemeBase
    {
        public PlainDockTheme()
        {
            // The factories of the package's default theme, read from a fresh panel.
            using (DockPanel panel = new DockPanel())
            {
                DockPanelExtender plain = panel.Theme.Extender;
                Extender.AutoHideStripFactory = plain.AutoHideStripFactory;
                Extender.AutoHideWindowFactory = plain.AutoHideWindowFactory;
                Extender.WindowSplitterControlFactory = plain.WindowSplitterControlFactory;
                Extender.DockWindowFactory = plain.DockWindowFactory;
                Extender.DockPaneSplitterControlFactory = plain.DockPaneSplitterControlFactory;
                Extender.DockPaneCaptionFactory = plain.DockPaneCaptionFactory;
                Extender.DockIndicatorFactory = plain.DockIndicatorFactory;
                Extender.DockOutlineFactory = plain.DockOutlineFactory;
                Extender.PaneIndicatorFactory = plain.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = plain.PanelIndicatorFactory;
            }
            Extender.DockPaneStripFactory = new TabStripFactory();
        }

        private class TabStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new TabStrip(pane);
            }
        }

        /// <summary>
        /// One tab a window, left to right, each as wide as its text; a click on a tab activates
        /// its window (done by the base class through HitTest).
        /// </summary>
        private class TabStrip : DockPaneStripBase
        {
            private const int TabHeight = 20;
            private const int TabPadding = 8;

            public TabStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                Font = SystemInformation.MenuFont;
            }

            protected override int MeasureHeight()
            {
                return TabHeight;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                Rectangle rect = RectangleToScreen(index >= 0 && index < Tabs.Count ? GetTabBounds(Tabs[index]) : ClientRectangle);
                path.AddRectangle(rect);
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                foreach (Tab t in Tabs)
                {
                    int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 2 * TabPadding;
                    if (t == tab)
                        return new Rectangle(x, 0, width, TabHeight);
                    x += width;
                }
                return Rectangle.Empty;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }
    }
}
