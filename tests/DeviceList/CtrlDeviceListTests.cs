using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Devices;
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
        /// <summary>
        /// The program started and root logged in; add puts devices in the root (Add below); then
        /// the main window shows its device list, which test gets with its grid. Each further test
        /// gets the list of the program started again in the same folder (a restart). The settings
        /// folder of root's group (its users' collapsed devices of the list, with their backup) is in
        /// the configuration folder, which outlives a run: it is set aside first and put back at the end.
        /// </summary>
        static void WithList(Action<SQuasarenRoot, string> add, params Action<CtrlDeviceList, TreeGridView>[] tests)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string group = null;
            try
            {
                foreach (Action<CtrlDeviceList, TreeGridView> test in tests)
                {
                    StartCmd cmd = new StartCmd();
                    SQuasarenRoot root = Program.Open(cmd, folder);
                    // CtrlDeviceList.Dispose sets the Columns item's DropDown to null, which Mono's
                    // ToolStripDropDownItem rejects (NullReferenceException), so the main window is only hidden.
                    FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
                    try
                    {
                        Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                        if (group == null)
                        {
                            group = Path.Combine(Paths.UsersConfigurationDirectory, root.UserManager.CurrentGroup.QuasarenId.ToString());
                            if (Directory.Exists(group))
                                Directory.Move(group, group + ".kept");
                            add(root, folder);
                        }
                        main.Show();
                        main.ShowDeviceList();
                        CtrlDeviceList list = main.DockPanel.Contents.OfType<DockContent>().Single().Controls.OfType<CtrlDeviceList>().Single();
                        test(list, (TreeGridView)list.Controls.Find("treeGridView1", true)[0]);
                    }
                    finally
                    {
                        main.Hide();
                        root.CurrentLogin = null;
                        Program.Close(root, cmd);
                    }
                }
            }
            finally
            {
                if (group != null && Directory.Exists(group))
                    Directory.Delete(group, true);
                if (group != null && Directory.Exists(group + ".kept"))
                    Directory.Move(group + ".kept", group);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// Adds a device to the root. Objects are listed when visible to the logged-in user: root's
        /// group is given the device and its cameras.
        /// </summary>
        static void Add<T>(SQuasarenRoot root, T device) where T : Device, Quasaren.Common.Interfaces.Devices.IDeviceVideo
        {
            Assert.True(root.Devices.Add(device, -1, false));
            DevicesSaver granted = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
            Assert.True(granted.AddDevice(device.QuasarenId));
            foreach (var camera in device.Cameras)
                granted.AddElement(device.QuasarenId, camera.QuasarenId);
        }

        [Fact]
        public void TheDeviceNodeExpandsToItsCamerasAndCollapsesThem()
        {
            WithList((root, folder) =>
            {
                PlayerDevice device = new PlayerDevice { Visible = true };
                foreach (string name in new[] { "gate.ndat", "door.ndat" })
                {
                    FileNDAT channel = new FileNDAT { Visible = true, Parent = device };
                    channel.Filename = Path.Combine(folder, name);
                    device.Cameras.Add(channel);
                }
                Add(root, device);
            },
            (list, grid) =>
            {
                Assert.Equal(DockState.Document, ((DockContent)list.Parent).DockState);
                TreeGridNode deviceNode = grid.Nodes.Single();
                Assert.Equal(2, deviceNode.Nodes.Count);
                Assert.All(deviceNode.Nodes, n => Assert.IsAssignableFrom<TreeGridNodeCamera>(n));

                deviceNode.Expand();
                Assert.Equal(3, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
                deviceNode.Collapse();
                Assert.Equal(1, grid.Rows.GetRowCount(DataGridViewElementStates.Visible));
            });
        }

        // A device collapsed in the list stays collapsed in the list of the program started again
        // (the list saves its collapsed devices for the user).
        [Fact]
        public void ACollapsedDeviceStaysCollapsedAfterARestart()
        {
            WithList((root, folder) => Add(root, new QuasarenDevice { Address = new AddressIP("127.0.0.2"), Visible = true }),
            (list, grid) =>
            {
                Assert.True(grid.Nodes.Single().IsNodeExpanded);
                grid.Nodes.Single().Collapse();
            },
            (list, grid) => Assert.False(grid.Nodes.Single().IsNodeExpanded));
        }

        // A server double-clicked on a map (ServerElement) is shown expanded in the device list,
        // the other devices collapsed.
        [Fact]
        public void AServerDoubleClickedOnAMapIsTheOnlyDeviceExpandedInTheList()
        {
            QuasarenDevice[] servers = { new QuasarenDevice { Address = new AddressIP("127.0.0.2"), Visible = true },
                                         new QuasarenDevice { Address = new AddressIP("127.0.0.3"), Visible = true } };
            WithList((root, folder) => { foreach (QuasarenDevice server in servers) Add(root, server); }, (list, grid) =>
            {
                foreach (TreeGridNode node in grid.Nodes)
                    node.Expand();

                new ServerElement { QuasarenDevice = servers[1] }.DoubleClick();

                Assert.Equal(new[] { false, true }, servers.Select(server =>
                    grid.Nodes.Cast<TreeGridNode>().Single(n => ((INodeDevice)n).Device == server).IsNodeExpanded));
            });
        }

        // A device disconnected from the list (the device stays disabled) offers Connect in its menu,
        // not Disconnect again.
        [Fact]
        public void ADisconnectedDeviceOffersConnectInItsMenu()
        {
            QuasarenDevice server = new QuasarenDevice { Address = new AddressIP("127.0.0.2"), Visible = true };
            WithList((root, folder) => Add(root, server), (list, grid) =>
            {
                server.Disconnect();
                // The node right-clicked, as the grid's mouse handler selects it, and its menu.
                typeof(CtrlDeviceList).GetField("selectedNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, grid.Nodes.Single());
                typeof(CtrlDeviceList).GetMethod("UpdateMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null);

                ToolStripItem Item(string name) => (ToolStripItem)typeof(CtrlDeviceList).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                Assert.True(Item("nToolStripMenuItemConnect").Available);
                Assert.False(Item("nToolStripMenuItemDisconnect").Available);
            });
        }
    }
}
