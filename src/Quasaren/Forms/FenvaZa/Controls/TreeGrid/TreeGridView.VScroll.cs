using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// The grid's vertical scroll bar, for controls laid out beside the grid that follow its width
    /// (TreePlayerDevices resizes its hour ruler when the bar shows or hides).
    /// </summary>
    public partial class TreeGridView
    {
        public ScrollBar VScroll
        {
            get { return VerticalScrollBar; }
        }
    }
}
