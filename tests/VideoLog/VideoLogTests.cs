using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Forms.FenvaZa;
using Quasaren.Root;
using Quasaren.Video.VideoLog;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.VideoLog
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The video log (VideoForm, window 2) as the program's windows ask for it through
    /// Root.Windows.ShowVideo2 (the event lists, the maps, the POS window): it opens docked in the
    /// main window and is the window they then read as Root.Windows.Video2Log; one window, which
    /// closes from its tab.
    /// </summary>
    [Collection("Root")]
    public class VideoLogTests
    {
        [Fact]
        public void TheVideoLogOpensDockedAndIsTheWindowTheOthersRead()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal, ClientSize = new Size(1200, 800) };
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                main.Show();

                Root.Windows.ShowVideo2();
                Application.DoEvents();

                VideoForm form = Assert.IsType<VideoForm>(Root.Windows.Video2Log);
                Assert.Same(main.DockPanel, form.DockPanel);
                Assert.Equal(DockState.Document, form.DockState);
                Assert.True(Root.Windows.IsVideoFormLog);

                // A second request shows the same window.
                Root.Windows.ShowVideo2();
                Application.DoEvents();
                Assert.Same(form, Root.Windows.Video2Log);
                Assert.Single(main.DockPanel.Contents);

                // Closed as its tab's close button closes it: the window goes, the program stays.
                form.DockHandler.Close();
                Application.DoEvents();
                Assert.False(Root.Windows.IsVideoFormLog);
                Assert.Empty(main.DockPanel.Contents);
            }
            finally
            {
                main.Hide();
                // The window registry is one per process: the video log is not left to the next test.
                Root.Windows.Video2Form = null;
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
