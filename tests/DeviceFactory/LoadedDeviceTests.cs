// PENDING (not compiled: .pending): nothing calls the QuasarenRoot.UpdateDeviceList after a login, so a
// device loaded from the configuration stays hidden (Visible false) and the device list shows nothing.
// It passes once app/Program.cs Accept calls it after setting CurrentLogin:
//     ((QuasarenRoot)Root.BaseQuasarenRoot).UpdateDeviceList();
// Rename it to LoadedDeviceTests.cs with that line.
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Seldelor.Utilities.Serializers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    /// <summary>
    /// A device of the configuration (Devices.xml, loaded at the start without a licence check)
    /// shows in the device list once a user has logged in: the login sets what the user's group
    /// sees.
    /// </summary>
    [Collection("Root")]
    public class LoadedDeviceTests
    {
        [Fact]
        public void ADeviceOfTheConfigurationIsListedAfterTheLogin()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The configuration an earlier session saved: one device of recorded files (its file
            // cameras are not saved with it).
            PlayerDevice saved = new PlayerDevice();
            Assert.True(new ConfigurationStorage(folder, global::Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System)
                .Save("Devices", new DevicesConfiguration(new[] { (Device)saved }), SerializationMethod.Xml, false));

            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // CtrlDeviceList.Dispose trips on Mono's ToolStripDropDownItem, so the main window is only hidden.
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                PlayerDevice loaded = Assert.IsType<PlayerDevice>(root.Devices.Devices.Single());

                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                main.Show();
                main.ShowDeviceList();

                DockContent window = (DockContent)main.DockPanel.Contents.Single();
                TreeGridView grid = (TreeGridView)window.Controls.OfType<CtrlDeviceList>().Single().Controls.Find("treeGridView1", true)[0];
                TreeGridNodeDev node = Assert.IsAssignableFrom<TreeGridNodeDev>(grid.Nodes.Single());
                Assert.Same(loaded, node.Device);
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
