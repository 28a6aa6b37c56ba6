/*
 * A user control with one Load button; clicking it hands that button to the shared property grid
 * so its settings can be edited.
 */
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NExplorer.Control
{
    public partial class ControlDisk : UserControl
    {
        public ControlDisk()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates nButton_Load; otherwise the field
            // would still be null.
            nButton_Load.BackColor = BasePalette.Transparent;

        }

        private void nButton_Load_Click(object sender, EventArgs e)
        {
            Quasaren.Common.Root.NPropertyGrid.SelectedObject = nButton_Load;
        }
    }
}
