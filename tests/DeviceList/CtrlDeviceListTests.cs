using System.IO;
using System.Windows.Forms;
using Quasaren.Devices.DevFilePlayer;
using Quasaren.Devices.DeviceContainer;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.DeviceList
{
    /// <summary>
    /// The device list shows a node for a device and a row for each of its cameras; expanding the
    /// device shows the camera rows and collapsing it hides them.
    /// </summary>
    public class CtrlDeviceListTests
    {
        [Fact]
        public void TheDeviceNodeExpandsToItsCamerasAndCollapsesThem()
        {
            // Objects are listed when visible to the logged-in user; no one is logged in here.
            PlayerDevice device = new PlayerDevice { Visible = true };
            foreach (string name in new[] { "gate.ndat", "door.ndat" })
            {
                FileNDAT channel = new FileNDAT { Visible = true, Parent = device };
                channel.Filename = Path.Combine(Path.GetTempPath(), name);
                device.Cameras.Add(channel);
            }
            SDevicesContainer container = new SDevicesContainer(null);
            container.Add(device);

            // CtrlDeviceList.Dispose sets the Columns item's DropDown to null, which Mono's
            // ToolStripDropDownItem rejects (NullReferenceException), so the list and its form are only hidden.
            Form form = new Form();
            CtrlDeviceList list = new CtrlDeviceList();
            form.Controls.Add(list);
            form.Show();
            list.Devices = container;
            TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];

            Assert.Single(grid.Nodes);
            TreeGridNode deviceNode = grid.Nodes[0];
            Assert.Equal(2, deviceNode.Nodes.Count);
            Assert.All(deviceNode.Nodes, n => Assert.IsAssignableFrom<TreeGridNodeCamera>(n));

            deviceNode.Expand();
            Assert.Equal(3, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
            deviceNode.Collapse();
            Assert.Equal(1, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
            form.Hide();
        }
    }
}
