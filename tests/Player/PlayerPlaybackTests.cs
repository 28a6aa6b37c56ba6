using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.FileSystem.NPlayer_GUI.Nodes;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Player
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The player's Play and reverse as its device tree (TreePlayerDevices) hands them to its rows:
    /// the state it sends goes through the device row to each camera row, which plays its camera's
    /// recordings on the playback camera (VirtualCamera).
    /// </summary>
    [Collection("Root")]
    public class PlayerPlaybackTests
    {
        /// <summary>A camera of this server whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        /// <summary>The video frames the playback camera has handed on, in the order it did.</summary>
        static List<int> Shown(IVirtualCamera camera, DateTime start)
        {
            return camera.DataBuffer.ToListVideoOnly().Select(f => (int)(f.DataTimeStamp - start).TotalMilliseconds).ToList();
        }

        static readonly MethodInfo SetVideoState = typeof(DeviceNode).GetMethod("SetVideoState", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Plays a recording from its start to the middle, then hands on the playback camera, its rows and the start.</summary>
        static void WithRecordingPlayedToTheMiddle(Action<IVirtualCamera, DeviceNode, CameraNode, DateTime> test)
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
                    // Key frames 200 ms apart; the last one opens the next minute, which closes the first into the index.
                    DateTime stamp = i < 6 ? start.AddMilliseconds(200 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = FrameType.vMPEG4_I }, new byte[140000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                playback = camera.CreatePlaybackChannel();

                // The player's rows as it builds them (AddCamera): the camera's row under its device's row, at the time picked.
                var tree = new TreeGridView();
                tree.Columns.AddRange(new TreeGridColumn(), new DataGridViewTextBoxColumn());
                var deviceNode = new DeviceNode(null, device, tree);
                tree.Nodes.Add(deviceNode);
                var cameraNode = new CameraNode(null, 24, playback, tree, start, null);
                deviceNode.Nodes.Add(cameraNode);
                cameraNode.SelectedStamp(start, false, true);

                // Play: the player's clock runs to the middle of the recording.
                SetVideoState.Invoke(deviceNode, new object[] { ECameraState.Play, true });
                for (int i = 0; i < 300 && Shown(playback, start).LastOrDefault() != 600; i++)
                {
                    Thread.Sleep(10);
                    cameraNode.SetMinMaxPlayerStamp(start.AddMilliseconds(600));
                }
                Assert.Equal(new[] { 0, 200, 400, 600 }, Shown(playback, start));
                test(playback, deviceNode, cameraNode, start);
            }
            finally
            {
                playback?.Release();
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PlayPlaysForwardAndReversePlaysTheFramesBackwards()
        {
            WithRecordingPlayedToTheMiddle((playback, deviceNode, cameraNode, start) =>
            {
                // Reverse: the clock runs back to the start.
                SetVideoState.Invoke(deviceNode, new object[] { ECameraState.PlayBackward, false });
                Assert.Equal(ECameraState.PlaybackBackward, playback.State);
                for (int ms = 600; ms >= 0; ms -= 10)
                {
                    cameraNode.SetMinMaxPlayerStamp(start.AddMilliseconds(ms));
                    Thread.Sleep(20);
                }
                for (int i = 0; i < 100 && Shown(playback, start).Count < 3; i++)
                    Thread.Sleep(10);
                Assert.Equal(new[] { 400, 200, 0 }, Shown(playback, start));
            });
        }

        [Fact]
        public void PickingTheFirstTimeAgainPlaysFromItAgain()
        {
            WithRecordingPlayedToTheMiddle((playback, deviceNode, cameraNode, start) =>
            {
                // The time picked again, as the player seeks (SetSelectStamp): the rows, then the clock.
                deviceNode.SelectedStamp(start, true, true);
                cameraNode.SetMinMaxPlayerStamp(start);
                for (int i = 0; i < 100 && !Shown(playback, start).SequenceEqual(new[] { 0 }); i++)
                    Thread.Sleep(10);
                Assert.Equal(new[] { 0 }, Shown(playback, start));
            });
        }
    }
}
