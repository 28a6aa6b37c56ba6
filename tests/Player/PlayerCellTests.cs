using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.FileSystem.NPlayer_GUI.Controls;
using Quasaren.FileSystem.NPlayer_GUI.Nodes;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Player
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The timeline cell of a camera's row in the player (PlayerCell), over the playback camera
    /// of a camera whose recording the recorder made.
    /// </summary>
    [Collection("Root")]
    public class PlayerCellTests
    {
        /// <summary>A camera of this server whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        [Fact]
        public void TheSameDateOfAnotherYearShowsThatYearsDay()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            IVirtualCamera playback = null;
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                var device = new PlayerDevice();
                var camera = new RecordedCamera(device);
                device.Cameras.Add(camera);
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null));
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                for (int i = 0; i < 7; i++)
                {
                    // The last frame opens the next minute, which closes the first one into the index.
                    DateTime stamp = i < 6 ? start.AddMilliseconds(200 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = FrameType.vMPEG4_I }, new byte[140000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                playback = camera.CreatePlaybackChannel();

                // The camera's row as the player builds it, showing the recorded day.
                var tree = new TreeGridView();
                tree.Columns.AddRange(new TreeGridColumn(), new DataGridViewTextBoxColumn());
                var deviceNode = new DeviceNode(null, device, tree);
                tree.Nodes.Add(deviceNode);
                var cameraNode = new CameraNode(null, 24, playback, tree, start.AddDays(-1), null);
                deviceNode.Nodes.Add(cameraNode);
                PlayerCell cell = cameraNode.Cells.OfType<PlayerCell>().Single();
                cell.SelectedDay = start;
                Assert.True(cell.CurrentDay.IsWrited);

                // The same date in an earlier year, on the same day of that year; it holds no recording.
                DateTime before = start.AddYears(-1);
                for (int years = 2; before.DayOfYear != start.DayOfYear; years++)
                    before = start.AddYears(-years);
                cell.SelectedDay = before;
                Assert.Equal(before.Date, cell.CurrentDay.DayStamp);
                Assert.False(cell.CurrentDay.IsWrited);
            }
            finally
            {
                playback?.Release();
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
