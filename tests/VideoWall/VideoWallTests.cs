using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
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

        /// <summary>
        /// A message put in Mono's own queue (XplatUI), which the loop of a drag reads the mouse from.
        /// </summary>
        private static void Post(IntPtr window, int message)
        {
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new object[] { window, Enum.ToObject(msg, message), IntPtr.Zero, IntPtr.Zero });
        }

        /// <summary>
        /// The row dragged with the mouse onto the point of the target: the button pressed on the
        /// row and moved off it, the pointer over the target, the button released there once the
        /// target has seen the drag come in.
        /// </summary>
        private static void Drag(TreeGridView grid, DataGridViewRow row, Control target, Point at)
        {
            Cursor.Position = target.PointToScreen(at);
            Pump();
            IntPtr window = grid.Handle;
            int entered = 0;
            DragEventHandler enter = (s, e) => entered++;
            target.DragEnter += enter;
            Post(window, 0x0200);
            Post(window, 0x0200);
            System.Threading.Tasks.Task.Run(() =>
            {
                System.Threading.SpinWait.SpinUntil(() => entered > 0, 5000);
                System.Threading.Thread.Sleep(300);
                Post(window, 0x0202);
            });
            Rectangle cell = grid.GetCellDisplayRectangle(0, row.Index, false);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseMove" })
                typeof(TreeGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] {
                    new MouseEventArgs(MouseButtons.Left, 1, cell.X + (handler == "OnMouseDown" ? 5 : 40), cell.Y + 5, 0) });
            target.DragEnter -= enter;
            Pump();
        }

        // The device list (View > Device list) beside the wall: a camera dragged onto a tile, then
        // another onto the next tile, both land.
        [Fact]
        public void TwoCamerasDraggedOneAfterTheOtherOntoTwoTilesBothLand()
        {
            WithWall(wall =>
            {
                PlayerDevice device = new PlayerDevice { Visible = true };
                for (int i = 0; i < 2; i++)
                    device.Cameras.Add(new PlayerChannel(device, i + 1) { Visible = true });
                Assert.True(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Add(device));
                DevicesSaver granted = Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver;
                Assert.True(granted.AddDevice(device.QuasarenId));
                foreach (var camera in device.Cameras)
                    granted.AddElement(device.QuasarenId, camera.QuasarenId);
                FormQuasaren main = (FormQuasaren)wall.DockPanel.FindForm();
                main.ShowDeviceList();
                DockContent list = main.DockPanel.Contents.OfType<DockContent>().Single(c => c.Name == "deviceList");
                list.DockState = DockState.DockLeft;
                Pump();
                TreeGridView grid = (TreeGridView)list.Controls.Find("treeGridView1", true)[0];
                grid.Nodes[0].Expand();

                VideoPtzControl1 video = wall.VideoPtzControl10;
                for (int i = 0; i < 2; i++)
                {
                    RectangleF tile = video.WindowActive.Cameras[i].WindowF;
                    Drag(grid, grid.Rows[i + 1], video, new Point((int)((tile.X + tile.Width / 2) * video.Width), (int)((tile.Y + tile.Height / 2) * video.Height)));
                }
                // CtrlDeviceList.Dispose trips on Mono's ToolStripDropDownItem (see tests/DeviceList):
                // the list leaves its window before the main window is closed.
                list.Controls.Clear();
                Assert.Equal(device.Cameras, video.WindowActive.Cameras.Take(2).Select(cp => cp.Icamera));
            });
        }
    }
}
