using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The devices page of the configuration (005 DevicesConfigure2), made as ControlConfigure makes
    /// it (configuration mode, no devices given): shown, it lists the root's devices.
    /// </summary>
    [Collection("Root")]
    public class DevicesPageTests
    {
        [Fact]
        public void TheDevicesPageListsTheRootsDevices()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                // Objects are listed when visible to the logged-in user.
                PlayerDevice device = new PlayerDevice { Visible = true };
                Assert.True(root.Devices.Add(device, -1, false));

                DevicesConfigure2 page = new DevicesConfigure2 { ConfigMode = true, Devices = null, Dock = DockStyle.Fill };
                // CtrlDeviceList.Dispose sets the Columns item's DropDown to null, which Mono's
                // ToolStripDropDownItem rejects (NullReferenceException), so the form is only hidden.
                Form form = new Form();
                form.Controls.Add(page);
                form.Show();
                Application.DoEvents();
                form.Hide();
                Assert.Same(root.Devices, page.Devices);
                TreeGridView grid = (TreeGridView)page.Controls.Find("treeGridView1", true)[0];
                Assert.Same(device, ((TreeGridNodeDev)grid.Nodes.Single()).Device);
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
