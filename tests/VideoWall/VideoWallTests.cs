using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Root;
using Quasaren.Video;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.VideoWall
{
    /// <summary>
    /// The live video wall (window 1, FormVideoPtzPrimary) as the main window opens it: docked in a
    /// DockPanel, one video window per tile of its layout. The program is started and root is
    /// logged in first, as before the main window opens (the wall reads the user's layouts).
    /// </summary>
    [Collection("Root")]
    public class VideoWallTests
    {
        private static void Pump()
        {
            DateTime end = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        private static void WithWall(Action<FormVideoPtzPrimary> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            using (FormQuasaren main = new FormQuasaren())
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                main.WindowState = FormWindowState.Normal;
                main.ClientSize = new Size(1200, 800);
                main.Show();
                try
                {
                    // The main window's View > Video wall entry.
                    Quasaren.Common.Root.Windows.ShowVideo1();
                    Pump();
                    Assert.Same(main.DockPanel, FormVideoPtzPrimary.Instance.DockPanel);
                    test(FormVideoPtzPrimary.Instance);
                }
                finally
                {
                    FormVideoPtzPrimary.Instance?.Close();
                    FormVideoPtzPrimary.TrashInstance();
                    main.Close();
                    Program.Close(root, cmd);
                    // The closed wall may still be saving its settings in the background.
                    try { Directory.Delete(folder, true); } catch (IOException) { }
                }
            }
        }

        [Fact]
        public void TheWallOpensDockedWithAVideoWindowPerTile()
        {
            WithWall(wall =>
            {
                Assert.True(wall.Visible);
                Assert.Same(wall, wall.DockPanel.Contents.Single());
                Assert.Equal(DockState.Document, wall.DockState);

                WindowParams layout = wall.VideoPtzControl10.WindowActive;
                Assert.True(wall.VideoPtzControl10.Visible);
                Assert.Equal(16, layout.Cameras.Count);
                // Each tile is a window of its own: 4 x 4 windows, none over another.
                Assert.All(layout.Cameras, cp => Assert.InRange(cp.WindowWidth, 0.2f, 0.25f));
                Assert.Equal(16, layout.Cameras.Select(cp => cp.WindowF.Location).Distinct().Count());
            });
        }

        // A closed wall is disposed; View > Video wall then opens a new one.
        [Fact]
        public void TheWallOpensAgainAfterItIsClosed()
        {
            WithWall(wall =>
            {
                wall.Close();
                Pump();
                Assert.True(wall.IsDisposed);

                Quasaren.Common.Root.Windows.ShowVideo1();
                Pump();

                FormVideoPtzPrimary again = FormVideoPtzPrimary.Instance;
                Assert.NotSame(wall, again);
                Assert.True(again.Visible);
                Assert.Same(again, Quasaren.Common.Root.Windows.Video1Form);
                Assert.Equal(16, again.VideoPtzControl10.WindowActive.Cameras.Count);
            });
        }

        [Fact]
        public void SelectingAWindowMakesItTheOnlyActiveOne()
        {
            WithWall(wall =>
            {
                VideoPtzControl1 video = wall.VideoPtzControl10;
                Assert.Equal(0, video.NumCameraActive);

                video.SelectCamera(5);

                Assert.Equal(5, video.NumCameraActive);
                Assert.Equal(new[] { 5 }, video.WindowActive.Cameras.Where(cp => cp.IsActive).Select(cp => cp.Index));
                Assert.Equal(Color.Blue.ToArgb(), ((Color)video.WindowActive.Cameras[5].BorderFirstColor).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), ((Color)video.WindowActive.Cameras[0].BorderFirstColor).ToArgb());
            });
        }
    }
}
