using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Net;
using Quasaren.Config.Config_GUI.Forms;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The stream list update window of a remote Quasaren server (opened from the device's page):
    /// its lower list offers the streams the server no longer shares, and "Remove selected" takes
    /// the ticked ones off the device, with their recordings only when "Delete record" is ticked.
    /// </summary>
    [Collection("Root")]
    public class QuasarenDeviceUpdateFormTests
    {
        [Fact]
        public void RemovingAStreamWithoutDeleteRecordKeepsItsRecordings()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                var server = new QuasarenDevice { Address = new AddressIP("127.0.0.1"), Login = "root" };
                Assert.Empty(server.Channels);
                Assert.True(server.AddNewStream(new ServerStreamInfo { Path = "cam1", Description = "Door" }));
                var stream = (QuasarenStream)server.Channels.Single();
                Assert.True(stream.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 200000000, null));
                string records = stream.Record.RootFolder;

                using (var form = new QuasarenDeviceUpdateForm { QuasarenDevice = server })
                {
                    // The server's answer no longer lists cam1, so the lower list offers it.
                    typeof(QuasarenDeviceUpdateForm).GetMethod("FillGridRemoveList", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { new ServerDeviceList() });
                    DataGridView removeList = (DataGridView)form.Controls.Find("dataGridView_deleteList", true).Single();
                    removeList.Rows[0].Cells[4].Value = true;
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form.Controls.Find("ctrlNPicture_removeSelected", true).Single(), new object[] { EventArgs.Empty });
                }

                Assert.Empty(server.Channels);
                Assert.True(File.Exists(Path.Combine(records, "Data0.ndat")));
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
