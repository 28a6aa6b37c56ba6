/*
 * Hosts a TreeGridView that fills the control, then reapplies palette colours to its header and
 * cell styles after the designer setup.
 */
using Global = Quasaren.Common;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using System.Drawing.Text;
using Static = Quasaren.Common.Static;
using PiServer = Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls
{
    public partial class PlaybackClientList : UserControl
    {
        public PlaybackClientList()
        {
            InitializeComponent();

            // The null checks guard the style objects before their colours are set. Header cells
            // get the dark palette, and body cells the light one with a palette selection colour.
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                treeGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }
        }
    }
}
