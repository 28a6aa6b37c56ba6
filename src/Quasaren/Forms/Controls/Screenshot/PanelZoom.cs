using System.Windows.Forms;

namespace Quasaren.Forms.Controls.Screenshot
{
    /// <summary>
    /// Swallows mouse-wheel messages so scrolling the wheel never moves this panel.
    /// </summary>
    public class PanelZoom : Panel
    {
        private const int WM_MOUSEWHEEL = 0x020A;

        protected override void WndProc(ref Message m)
        {
            //Отключаем реакцию на колёсико мыши
            if (!((m.Msg == WM_MOUSEWHEEL) && (true)))
                base.WndProc(ref m);
        }
    }
}
