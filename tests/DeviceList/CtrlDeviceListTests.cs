using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Devices.DevFilePlayer;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Map.Maps.Elements;
using Quasaren.Root;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.DeviceList
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The device list as the main window's View > Device list opens it, over the root's devices: a node
    /// for a device and a row for each of its cameras; expanding the device shows the camera rows and
    /// collapsing it hides them.
    /// </summary>
    [Collection("Root")]
    public class CtrlDeviceListTests
    {
        [Fact]
        public void TheDeviceNodeExpandsToItsCamerasAndCollapsesThem()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // CtrlDeviceList.Dispose sets the Columns item's DropDown to null, which Mono's
            // ToolStripDropDownItem rejects (NullReferenceException), so the main window is only hidden.
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                PlayerDevice device = new PlayerDevice { Visible = true };
                foreach (string name in new[] { "gate.ndat", "door.ndat" })
                {
                    FileNDAT channel = new FileNDAT { Visible = true, Parent = device };
                    channel.Filename = Path.Combine(folder, name);
                    device.Cameras.Add(channel);
                }
                Assert.True(root.Devices.Add(device, -1, false));
                // Objects are listed when visible to the logged-in user: root's group is given them.
                DevicesSaver granted = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
                Assert.True(granted.AddDevice(device.QuasarenId));
                foreach (FileNDAT channel in device.Cameras)
                    granted.AddElement(device.QuasarenId, channel.QuasarenId);

                main.Show();
                main.ShowDeviceList();
                DockContent window = (DockContent)main.DockPanel.Contents.Single();
                Assert.Equal(DockState.Document, window.DockState);
                CtrlDeviceList list = window.Controls.OfType<CtrlDeviceList>().Single();
                TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];

                TreeGridNode deviceNode = grid.Nodes.Single();
                Assert.Equal(2, deviceNode.Nodes.Count);
                Assert.All(deviceNode.Nodes, n => Assert.IsAssignableFrom<TreeGridNodeCamera>(n));

                deviceNode.Expand();
                Assert.Equal(3, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
                deviceNode.Collapse();
                Assert.Equal(1, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
            }
            finally
            {
                main.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    

        // A server double-clicked on a map (110 ServerElement) is shown expanded in the device list,
        // the other devices collapsed.
        [Fact]
        public void AServerDoubleClickedOnAMapIsTheOnlyDeviceExpandedInTheList()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                DevicesSaver granted = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
                QuasarenDevice[] servers = { new QuasarenDevice { Address = new AddressIP("127.0.0.2"), Visible = true },
                                             new QuasarenDevice { Address = new AddressIP("127.0.0.3"), Visible = true } };
                foreach (QuasarenDevice server in servers)
                {
                    Assert.True(root.Devices.Add(server, -1, false));
                    Assert.True(granted.AddDevice(server.QuasarenId));
                }
                main.Show();
                main.ShowDeviceList();
                TreeGridView grid = (TreeGridView)main.DockPanel.Contents.OfType<DockContent>().Single().Controls.Find("treeGridView1", true)[0];
                foreach (TreeGridNode node in grid.Nodes)
                    node.Expand();

                new ServerElement { QuasarenDevice = servers[1] }.DoubleClick();

                Assert.Equal(new[] { false, true }, servers.Select(server =>
                    grid.Nodes.Cast<TreeGridNode>().Single(n => ((INodeDevice)n).Device == server).IsNodeExpanded));
            }
            finally
            {
                main.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    

        // A device disconnected from the list (050 leaves it disabled) offers Connect in its menu,
        // not Disconnect again.
        [Fact]
        public void ADisconnectedDeviceOffersConnectInItsMenu()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                QuasarenDevice server = new QuasarenDevice { Address = new AddressIP("127.0.0.2"), Visible = true };
                Assert.True(root.Devices.Add(server, -1, false));
                Assert.True(Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver.AddDevice(server.QuasarenId));
                main.Show();
                main.ShowDeviceList();
                CtrlDeviceList list = main.DockPanel.Contents.OfType<DockContent>().Single().Controls.OfType<CtrlDeviceList>().Single();
                TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];

                server.Disconnect();
                // The node right-clicked, as the grid's mouse handler selects it, and its menu.
                typeof(CtrlDeviceList).GetField("selectedNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, grid.Nodes.Single());
                typeof(CtrlDeviceList).GetMethod("UpdateMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null);

                ToolStripItem Item(string name) => (ToolStripItem)typeof(CtrlDeviceList).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                Assert.True(Item("nToolStripMenuItemConnect").Available);
                Assert.False(Item("nToolStripMenuItemDisconnect").Available);
            }
            finally
            {
                main.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
