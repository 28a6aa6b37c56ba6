/*
 * Hosts one track bar, starting at Speed 1, on a dim gray palette background.
 */
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls.Playing
{
	public partial class SpeedControl : UserControl
	{
		public SpeedControl()
		{
			InitializeComponent();
			nTrackBar1.BackColor = BasePalette.DimGray;
			BackColor = BasePalette.DimGray;
		}
	}
}
