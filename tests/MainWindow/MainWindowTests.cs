using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Devices.DevFilePlayer;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.MainWindow
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The main window's windows of one camera: with the camera diagnostic (FormDiag) open from
    /// Diagnostics, the camera chosen in the device list is the one the diagnostic samples. The
    /// disks window's panel shows its object in the program's property grid, which is there
    /// whether the properties window is open or not.
    /// </summary>
    [Collection("Root")]
    public class MainWindowTests
    {
        /// <summary>
        /// Runs a test on the program started on a folder of its own, with its main window made
        /// (the test logs in and shows it). CtrlDeviceList.Dispose sets the Columns item's DropDown
        /// to null, which Mono's ToolStripDropDownItem rejects (NullReferenceException), so the main
        /// window is only hidden afterwards.
        /// </summary>
        static void Started(System.Action<SQuasarenRoot, FormQuasaren, string> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                test(root, main, folder);
            }
            finally
            {
                main.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void TheCameraChosenInTheDeviceListIsTheCameraDiagnosticsItem()
        {
            Started((root, main, folder) =>
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                PlayerDevice device = new PlayerDevice { Visible = true };
                FileNDAT channel = new FileNDAT { Visible = true, Parent = device };
                channel.Filename = Path.Combine(folder, "gate.ndat");
                device.Cameras.Add(channel);
                Assert.True(root.Devices.Add(device, -1, false));
                // Objects are listed when visible to the logged-in user: root's group is given them.
                DevicesSaver granted = Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
                Assert.True(granted.AddDevice(device.QuasarenId));
                granted.AddElement(device.QuasarenId, channel.QuasarenId);

                main.Show();
                main.ShowDeviceList();
                main.ShowDeviceDiagnostic();
                Application.DoEvents();
                FormDiag diagnostic = main.DockPanel.Contents.OfType<FormDiag>().Single();

                CtrlDeviceList list = main.DockPanel.Contents.OfType<DockContent>().SelectMany(w => w.Controls.OfType<CtrlDeviceList>()).Single();
                TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];
                TreeGridNode deviceNode = grid.Nodes.Single();
                deviceNode.Expand();
                grid.ClearSelection();
                deviceNode.Nodes.Single().Selected = true;
                Application.DoEvents();

                Assert.Same(channel, diagnostic.DiagControl.DiagItem);
            });
        }

        [Fact]
        public void TheDiskPanelsLoadShowsInThePropertyGridWithThePropertiesWindowClosed()
        {
            Started((root, main, folder) =>
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                main.Show();
                ToolStripMenuItem view = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuView");
                view.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuDisks").PerformClick();
                Application.DoEvents();

                Control load = main.DockPanel.Contents.OfType<DockContent>().Single(w => w.Text == "Disks").Controls.Find("nButton_Load", true).Single();
                load.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(load, new object[] { System.EventArgs.Empty });
                Assert.Same(load, Root.NPropertyGrid.SelectedObject);

                // The properties window, shown and closed from its tab, keeps the grid the disk panel writes to.
                view.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuProperties").PerformClick();
                Application.DoEvents();
                main.DockPanel.Contents.OfType<DockContent>().Single(w => w.Text == "Properties").Pane.CloseActiveContent();
                Application.DoEvents();
                load.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(load, new object[] { System.EventArgs.Empty });
                Assert.Same(load, Root.NPropertyGrid.SelectedObject);
            });
        }

        // The group editor's rights (Group) guard the menu's entries: a group without Video 3 or
        // the logs can't open them.
        [Fact]
        public void AGroupWithoutVideo3OrTheLogsCantOpenThemFromTheMenu()
        {
            Started((root, main, folder) =>
            {
                Group operators = new Group("Operators", 2, Quasaren.Common.Enums.GroupType.User, false) { Video3 = false, LogsActive = false };
                root.UserManager.AddGroup(operators);
                root.UserManager.CreateNewUser("guard", "secret", operators);
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("guard", "secret", true))));
                main.Show();
                ToolStripMenuItem view = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuView");
                view.ShowDropDown();
                Application.DoEvents();
                view.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuVideo3").PerformClick();
                view.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuEventList").PerformClick();
                view.HideDropDown();
                Application.DoEvents();

                Assert.True(view.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Name == "menuVideo1").Enabled);
                Assert.Null(Root.Windows.Video3Form);
                Assert.Empty(main.DockPanel.Contents);
            });
        }

        // The video log (VideoForm.SetPlaybackIcamera) asks for the player from a pool task: the
        // main window makes it on its own thread, so the call waits until that thread runs it.
        [Fact]
        public void ThePlayerAskedForFromAPoolThreadIsMadeOnTheMainWindowsThread()
        {
            Started((root, main, folder) =>
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                main.Show();
                Application.DoEvents();
                Task shown = Task.Run(() => Root.Windows.ShowPlayer());

                // This thread, the main window's, isn't pumping: the pool task waits for it.
                Assert.False(shown.Wait(1000));
                // Under Mono the player itself can't be built (its tree holds a WPF type), so the
                // task ends faulted once this thread has run it.
                for (int i = 0; i < 1000 && !shown.IsCompleted; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(shown.IsCompleted);
            });
        }
    }
}
