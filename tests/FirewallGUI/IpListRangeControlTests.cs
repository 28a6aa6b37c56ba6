using System.Collections.Generic;
using System.Windows.Forms;
using Firewall_GUI.Controls;
using Quasaren.Net.Firewall.Configure;
using Xunit;

namespace Quasaren.Tests.FirewallGUI
{
    /// <summary>
    /// The firewall's allow/deny list editor: rows edited or removed in the grid are written
    /// back into the very list the firewall configuration holds when the list is accepted.
    /// </summary>
    public class IpListRangeControlTests
    {
        [Fact]
        public void AcceptList_writes_grid_edits_back_into_the_configs_list()
        {
            var list = new List<IpRange>
            {
                new IpRange { BeginAddress = "127.0.0.1", EndAddress = "127.0.0.9", Enabled = true },
                new IpRange { BeginAddress = "127.0.1.1", EndAddress = "127.0.1.9", Enabled = true },
            };
            using (var control = new IpListRangeControl())
            {
                control.IpList = list;
                var grid = (DataGridView)control.Controls.Find("dataGridView1", true)[0];
                Assert.Equal(2, grid.Rows.Count);

                grid.Rows[0].Cells[3].Value = false;
                grid.Rows[0].Cells[2].Value = "127.0.0.5";
                grid.Rows.RemoveAt(1);
                control.AcceptList();

                Assert.Same(list, control.IpList);
                var range = Assert.Single(list);
                Assert.Equal("127.0.0.1", range.BeginAddress);
                Assert.Equal("127.0.0.5", range.EndAddress);
                Assert.False(range.Enabled);
            }
        }
    }
}
