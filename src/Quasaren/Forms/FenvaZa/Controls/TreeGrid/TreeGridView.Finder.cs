using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// The search bar (<see cref="CtrlFindTreeGrid"/>) at the bottom of the grid.
    /// </summary>
    public partial class TreeGridView
    {
        private CtrlFindTreeGrid finder;

        /// <summary>
        /// Shows the search bar, creating it on first use.
        /// </summary>
        public void ShowFinder()
        {
            if (finder == null)
            {
                finder = new CtrlFindTreeGrid();
                finder.TreeGrid = this;
                finder.Dock = DockStyle.Bottom;
                finder.Height = 27;
                Controls.Add(finder);
            }
            finder.Visible = true;
            finder.BringToFront();
            finder.Focus();
        }

        /// <summary>
        /// Hides the search bar and gives the focus back to the grid.
        /// </summary>
        public void CloseFinder()
        {
            if (finder != null)
                finder.Visible = false;
            Focus();
        }
    }
}
