using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Net.ApplicationServers.Common;
using Quasaren.Net.ApplicationServers.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ServersConfig
{
    /// <summary>
    /// The servers' settings window: its streams page, the tree of the cameras the servers share.
    /// </summary>
    [Collection("Root")]
    public class ServersConfigTests
    {
        static DataGridViewColumn PathColumn(CtrlTreeServerDevices page)
        {
            return (DataGridViewColumn)typeof(CtrlTreeServerDevices).GetField("Column_Path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>Shows the page in a window of its own, as the settings window hosts it.</summary>
        static Form Show(out CtrlTreeServerDevices page)
        {
            var form = new Form();
            page = new CtrlTreeServerDevices { Dock = DockStyle.Fill };
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AColumnWidthSetOnTheStreamsPageComesBackWhenThePageOpensAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // The page's layout file, in the servers' configuration folder, which outlives a run.
            string layout = ApplicationServersInfo.ConfigDirectoryPath() + "\\TreeColumnConfig.nconfig";
            try
            {
                if (File.Exists(layout))
                    File.Delete(layout);
                CtrlTreeServerDevices page;
                using (Show(out page))
                {
                    Assert.NotEqual(137, PathColumn(page).Width);
                    // The user drags the column: the page saves its layout.
                    PathColumn(page).Width = 137;
                }

                using (Show(out page))
                    Assert.Equal(137, PathColumn(page).Width);
            }
            finally
            {
                if (File.Exists(layout))
                    File.Delete(layout);
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
