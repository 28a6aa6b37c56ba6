using System.IO;
using Quasaren.App;
using Quasaren.Devices.PlayerDev;
using Quasaren.Root;
using RecordBackup_GUI;
using Xunit;

namespace Quasaren.Tests.RecordExport
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The record export window (RecordBackupForm) opened by a user without export rights shows
    /// only its notice; a selection made elsewhere in the program still reaches it as an open window.
    /// </summary>
    [Collection("Root")]
    public class RecordBackupFormTests
    {
        [Fact]
        public void ASelectionInTheProgramPassesTheWindowWithoutExportRights()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                // Nobody is logged in, so the window has no export rights.
                root.CurrentLogin = null;
                using (var form = new RecordBackupForm())
                {
                    form.Show();
                    var device = new PlayerDevice();
                    Root.Windows.SelectObject(this, device);
                    Assert.Same(device, Root.Windows.CurrentObject);
                }
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
