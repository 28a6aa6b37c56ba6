using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Devices.DevFilePlayer;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.Accounts
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Who is an administrator: the administrators' group (the one the user manager makes for root,
    /// and the one the group editor and wizard make) passes every administrator check, whatever it
    /// lists device by device; any other group sees only the devices and cameras it lists.
    /// </summary>
    [Collection("Root")]
    public class AdminGroupTests
    {
        [Fact]
        public void RootInTheDefaultGroupIsAnAdministratorForEveryCheck()
        {
            Opened((root, users) =>
            {
                Assert.True(Program.Accept(users.GetUser(new Login("root", "pass", true))));
                // The camera is made after the login, with no grant in root's group.
                PlayerDevice device = Device(root, "gate.ndat");
                Group group = Root.CurrentLogin.User.OwnerGroup;

                Assert.True(Root.IsAdminCurrenUser);
                Assert.True(Root.CurrentLogin.User.IsAdmin);
                // The function server's picture request (558) asks this of the session's group.
                Assert.True(group.IsAuthorizedCamera(device.Cameras[0]));
                Assert.Equal(new[] { "gate.ndat" }, ListedCameras(root));
            });
        }

        [Fact]
        public void AUserOfAnotherGroupSeesOnlyWhatItsGroupLists()
        {
            Opened((root, users) =>
            {
                PlayerDevice device = Device(root, "gate.ndat", "door.ndat");
                Group operators = new Group("Operators", 2, GroupType.User, false);
                users.AddGroup(operators);
                users.CreateNewUser("guard", "secret", operators);
                operators.DevicesSaver.AddDevice(device.QuasarenId);
                operators.DevicesSaver.AddElement(device.QuasarenId, device.Cameras[0].QuasarenId);

                Assert.True(Program.Accept(users.GetUser(new Login("guard", "secret", true))));

                Assert.False(Root.IsAdminCurrenUser);
                Assert.False(Root.CurrentLogin.User.IsAdmin);
                Assert.True(operators.IsAuthorizedCamera(device.Cameras[0]));
                Assert.False(operators.IsAuthorizedCamera(device.Cameras[1]));
                Assert.Equal(new[] { "gate.ndat" }, ListedCameras(root));
            });
        }

        [Fact]
        public void AUserOfAnotherGroupIsInItsGroupTypeAndNotInTheAdministrators()
        {
            Opened((root, users) =>
            {
                Group operators = new Group("Operators", 2, GroupType.User, false);
                users.AddGroup(operators);
                users.CreateNewUser("guard", "secret", operators);

                Assert.True(Program.Accept(users.GetUser(new Login("guard", "secret", true))));

                Assert.True(root.IsUserInGroup(GroupType.User));
                Assert.False(root.IsUserInGroup(GroupType.Admin));
            });
        }

        /// <summary>The root as the program opens it, closed again after the test.</summary>
        static void Opened(System.Action<SQuasarenRoot, IUserManager> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                test(root, root.UserManager);
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>A device of recorded files, one camera a file, added to the root.</summary>
        static PlayerDevice Device(SQuasarenRoot root, params string[] files)
        {
            PlayerDevice device = new PlayerDevice();
            foreach (string file in files)
            {
                FileNDAT channel = new FileNDAT { Parent = device };
                channel.Filename = Path.Combine(Path.GetTempPath(), file);
                device.Cameras.Add(channel);
            }
            Assert.True(root.Devices.Add(device, -1, false));
            return device;
        }

        /// <summary>
        /// The cameras the device list shows for the logged-in user, after the root has set what the
        /// user's group sees (UpdateDeviceList), opened as View > Device list opens it.
        /// </summary>
        static IEnumerable<string> ListedCameras(SQuasarenRoot root)
        {
            root.UpdateDeviceList();
            // CtrlDeviceList.Dispose trips on Mono's ToolStripDropDownItem, so the main window is only hidden.
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            try
            {
                main.Show();
                main.ShowDeviceList();
                DockContent window = (DockContent)main.DockPanel.Contents.Single();
                CtrlDeviceList list = window.Controls.OfType<CtrlDeviceList>().Single();
                TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];
                return grid.Nodes.SelectMany(device => device.Nodes)
                    .Select(camera => Path.GetFileName(((FileNDAT)((TreeGridNodeCamera)camera).NodeObject).Filename))
                    .ToList();
            }
            finally
            {
                main.Hide();
            }
        }
    }
}
