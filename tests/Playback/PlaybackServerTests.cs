using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Net.PlaybackServer.PlaybackCamera;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Root;
using Xunit;
using PlaybackServer = Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer;

namespace Quasaren.Tests.Playback
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The playback server the start opens on 557 serves a recorded camera of this server to
    /// a remote QUASAREN's player: the player's playback camera of the server's camera
    /// (PlaybackChannel over PlaybackClient) logs in, picks the camera and gets its recorded frames
    /// as it plays; the exports' channel of that camera gets them as the exports read.
    /// </summary>
    [Collection("Root")]
    public class PlaybackServerTests
    {
        /// <summary>A connected IP device; the remote server as the client's device sees it.</summary>
        class ConnectedDevice : DeviceIP
        {
            public readonly List<ICameraStream> Streams = new List<ICameraStream>();
            public override List<ICameraStream> Channels => Streams;
            public override ReturnCode InitDevice() { return ReturnCode.Ok; }
            public override bool IsConnected => true;
        }

        /// <summary>A camera whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        /// <summary>
        /// A camera of this server recording six frames 100 ms apart from `start` (and one a minute
        /// on), and the remote QUASAREN's device of this server, connected to its remote-client
        /// server (555) as the remote program connects it; returns the camera as it shows there.
        /// </summary>
        static ICamera RecordedStreamOnRemote(string folder, DateTime start, out QuasarenDevice remote)
        {
            var device = new ConnectedDevice();
            var camera = new RecordedCamera(device);
            device.Streams.Add(camera);
            // The camera's setting "share through the servers".
            ((IRtpMediaSource)camera).Enable = true;
            Assert.True(Root.BaseQuasarenRoot.Devices.Add(device, -1, false), "add");
            // The group's setting "access to all devices"; the server checks it for the camera.
            Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true)).OwnerGroup.AllowAccessToAllDevices = true;
            Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null), "box");
            for (int i = 0; i < 7; i++)
            {
                // Larger than the recorder's write buffer, so each frame reaches the file at once;
                // the last opens the next minute, which closes the first into the day's index.
                DateTime stamp = i < 6 ? start.AddMilliseconds(100 * i) : start.AddMinutes(1);
                IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = stamp };
                Assert.True(camera.Record.Rec(ref item));
            }
            var server = Assert.IsType<PlaybackServer>(Root.PlayBackServer);
            Assert.Equal(557, server.Configure.Port);
            Assert.True(server.IsServerRunning(), "running");

            remote = new QuasarenDevice { Address = new AddressIP("127.0.0.1"), QuasarenPort = 555, Login = "root", Password = "pass" };
            Assert.Equal(ReturnCode.OK, remote.Connect());
            ICamera stream = null;
            for (int i = 0; i < 500 && (stream = remote.Cameras.FirstOrDefault(c => ((IMediaPath)c).Path == camera.RtspServerPath)) == null; i++)
                Thread.Sleep(10);
            return Assert.IsAssignableFrom<ICamera>(stream);
        }

        [Fact]
        public void RemotePlayerPlaysTheServersRecordedFramesInOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            IVirtualCamera playing = null;
            QuasarenDevice remote = null;
            try
            {
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                // The player's playback camera of the server's camera.
                playing = RecordedStreamOnRemote(folder, start, out remote).CreatePlaybackChannel();
                Assert.IsType<PlaybackChannel>(playing);

                // As the player's camera row asks: the reader at the time picked, Play, and the
                // player's clock running over the recording.
                playing.InitializeReader(start, start.Hour, start.Minute, start.Second, false);
                playing.PlayablePlay();
                var stamps = new List<int>();
                for (int i = 0; i < 500 && stamps.LastOrDefault() != 500; i++)
                {
                    Thread.Sleep(10);
                    playing.MinMaxDateTime = start.AddMilliseconds(500);
                    stamps = playing.DataBuffer.ToListVideoOnly().ConvertAll(f => (int)(f.DataTimeStamp - start).TotalMilliseconds);
                }
                Assert.Equal(new[] { 0, 100, 200, 300, 400, 500 }, stamps);
            }
            finally
            {
                playing?.Release();
                remote?.Disconnect();
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheExportsChannelOfARemoteCameraGetsItsRecordedFrames()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            IVirtualCamera export = null;
            QuasarenDevice remote = null;
            try
            {
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                // The channel through which the AVI export (AviExport2, UseRemoteRecord) and the
                // record export read a remote QUASAREN's camera, read as the AVI export reads
                // it: the day, its first recording, the reader there, its first full frame, then
                // frame after frame. (The AVI export itself stops under Mono at its disk check, WMI.)
                export = new PlaybackChannel(RecordedStreamOnRemote(folder, start, out remote), 100, true);
                export.PlayableFillDay(start, false);
                Assert.Equal(start, export.GetNextRecord(start));
                export.Reader.Initialize(start, start.Hour, start.Minute, start.Second);
                var frames = new List<IDataItem> { export.Reader.GetNextFullVideo(start) };
                for (int i = 0; i < 5; i++)
                    frames.Add(export.Reader.GetNextFrame(DateTime.MinValue));
                Assert.Equal(new[] { 0, 100, 200, 300, 400, 500 }, frames.ConvertAll(f => f == null ? -1 : (int)(f.DataTimeStamp - start).TotalMilliseconds));
            }
            finally
            {
                export?.Release();
                remote?.Disconnect();
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
