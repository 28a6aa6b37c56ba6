using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Net.PlaybackServer.PlayBackClient;
using Quasaren.Root;
using Xunit;
using PlaybackServer = Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer;

namespace Quasaren.Tests.Playback
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The playback server (062) on 127.0.0.1 serves a recorded camera of this server to the playback
    /// client (044), as a remote QUASAREN's player asks for it: login, camera, start time, frames.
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

        [Fact]
        public void ClientLogsInPicksTheCameraAndGetsItsRecordedFramesInOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            var server = new PlaybackServer();
            var oldServer = Root.PlayBackServer;
            PlaybackClient client = null;
            try
            {
                var device = new ConnectedDevice();
                var camera = new RecordedCamera(device);
                device.Streams.Add(camera);
                Assert.True(Root.BaseQuasarenRoot.Devices.Add(device, -1, false), "add");
                // The group's setting "access to all devices"; the server checks it for the camera.
                Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true)).OwnerGroup.AllowAccessToAllDevices = true;
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null), "box");
                DateTime start = DateTime.Today.AddHours(12).AddSeconds(15);
                for (int i = 0; i < 6; i++)
                {
                    // Larger than the recorder's write buffer, so each frame reaches the file at once.
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = start.AddMilliseconds(100 * i) };
                    Assert.True(camera.Record.Rec(ref item));
                }

                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Root.PlayBackServer = server;
                server.Configure.Port = port;
                server.Open();
                for (int i = 0; i < 200 && !server.IsServerRunning(); i++)
                    Thread.Sleep(10);

                // As an export asks (PlaybackChannel with aviExport): connect, log in and pick the
                // camera before the constructor returns. The client's own camera is the playback
                // camera of the same stream on a connected device.
                IVirtualCamera playing = camera.CreatePlaybackChannel();
                client = new PlaybackClient(new AddressIP("127.0.0.1"), port, camera.RtspServerPath, "root", "pass", playing, true);
                Assert.True(client.IsLogged, "logged");
                client.Initialize(start, start.Hour, start.Minute, start.Second);
                Assert.True(client.IsInitialize, "init");

                // The player plays forward; the client then asks for frames in batches.
                ((VirtualCamera)playing).State = ECameraState.Play;
                var stamps = new List<DateTime>();
                DataFrame frame;
                while (stamps.Count < 6 && (frame = client.GetNextFrame(DateTime.MinValue)) != null && frame.data?.Length > 0)
                    stamps.Add(frame.DataTimeStamp);
                Assert.Equal(new[] { 0, 100, 200, 300, 400, 500 }, stamps.ConvertAll(s => (int)(s - start).TotalMilliseconds));
            }
            finally
            {
                ((IPlaybackReader)client)?.Release();
                server.Close();
                Root.PlayBackServer = oldServer;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
