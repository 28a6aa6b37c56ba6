using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Net.QuasarenRtspServer.IxtaRo;
using Quasaren.Net.RtspServer;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtp.Tracks;
using Xunit;
using Client = Quasaren.Net.RtspClient.RtspClient;

namespace Quasaren.Tests.RtspClient
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// 030's RTSP client plays a live H.264 source from the program's own RTSP server (107 on
    /// 075) on 127.0.0.1 and gets its frames back whole.
    /// </summary>
    public class RtspClientTests : IDisposable
    {
        class PublishingRoot : IQuasarenRoot, IRtspSource
        {
            public IRtpMediaSource Source;
            public IRtpMediaSource GetRtpMediaSource(string path) => Source.Path == path ? Source : null;
            public IDevicesContainer Devices { get; set; }
            public bool IsUserInGroup(GroupType group) => false;
            public IUserManager UserManager { get; set; }
            public ICurrentLogin CurrentLogin { get; set; }
            public ICurrentLogin LastLoginUser => null;
            public IQuasarenRoot Copy(ref User user) => this;
            public ICamera GetCamera(string address, int channel) => null;
            public ICamera GetCameraByPathNoUrlType(string path) => null;
            public IDeviceIP GetDevice(string address) => null;
            public IWatchDog_Engine WatchDog { get; set; }
            public ILogSystem LogSystemObject => null;
            public DateTime ConfigStamp { get; set; }
            public UserIsSleepingEvent UserIsSleepingEvt => null;
            public UserIsNotSleepingEvent UserIsNotSleepingEvt => null;
            public UserClickedBadButtonEvent UserClickedBadButtonEvt => null;
        }

        readonly QuasarenRtspServer server = new QuasarenRtspServer();
        readonly RtpMediaSource source = new RtpMediaSource("cam1");
        readonly IRtpMediaTrack video = RtpMediaTrack.CreateMediaTrack(Codec.AVC);
        readonly int port;
        readonly IQuasarenRoot oldRoot = Root.BaseQuasarenRoot;
        readonly IFirewall oldFirewall = Root.Firewall;

        public RtspClientTests()
        {
            video.Name = "trackVideo";
            source.Tracks = new List<IRtpMediaTrack> { video };
            source.AllowUnauthorized = true;
            Root.BaseQuasarenRoot = new PublishingRoot { Source = source };
            Root.Firewall = Quasaren.Net.Firewall.Firewall.Instance;
            Root.QuasarenRtspServer = server;

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            server.Configure.Port = port;
            server.Open();
            for (int i = 0; i < 200 && !server.IsServerRunning(); i++)
                Thread.Sleep(10);
        }

        public void Dispose()
        {
            server.Close();
            Root.QuasarenRtspServer = null;
            Root.BaseQuasarenRoot = oldRoot;
            Root.Firewall = oldFirewall;
        }

        /// <summary>
        /// SPS, PPS and an IDR slice too big for one RTP packet, so the slice comes in FU-A
        /// fragments and the client has to join them again.
        /// </summary>
        static byte[] KeyFrame()
        {
            var frame = new List<byte> { 0, 0, 0, 1, 0x67, 0x42, 0xC0, 0x1E, 0xD9, 0x00, 0xA0, 0x47, 0xFE, 0xC8 };
            frame.AddRange(new byte[] { 0, 0, 0, 1, 0x68, 0xCE, 0x3C, 0x80 });
            frame.AddRange(new byte[] { 0, 0, 0, 1, 0x65 });
            for (int i = 0; i < 3000; i++)
                frame.Add((byte)(i % 251 + 1));
            return frame.ToArray();
        }

        [Fact]
        public void ClientPlaysTheServersH264TrackAndGetsWholeKeyFrames()
        {
            byte[] sent = KeyFrame();
            using (var client = new Client())
            using (var frameAdded = new AutoResetEvent(false))
            {
                client.VideoTrack.NewFrameAdded += (s, e) => frameAdded.Set();
                Assert.True(client.Init($"rtsp://127.0.0.1:{port}/cam1"));
                Assert.Equal(Codec.H264, client.VideoTrack.Codec);
                Assert.True(client.VideoTrack.IsInitialized);
                Assert.True(client.Start());
                Assert.Equal(Client.States.Live, client.State);

                MediaFrame frame = null;
                for (int i = 0; i < 50 && frame == null; i++)
                {
                    video.AddFrame(sent, DateTime.Now, true);
                    frameAdded.WaitOne(100);
                    frame = client.VideoTrack.GetNextFrame();
                }

                Assert.NotNull(frame);
                Assert.True(frame.IsVideo);
                Assert.True(frame.Frame.FrameComplete);
                Assert.True(client.VideoTrack.CountReceivedPackets > 2);
                byte[] received = frame.Frame.GetAssembledFrame();
                // The depacketizer writes three-byte start codes.
                byte[] expected = sent.Skip(4).Take(10).ToArray();
                Assert.Equal(expected, received.Skip(3).Take(10).ToArray());
                Assert.Equal(sent.Skip(sent.Length - 3000).ToArray(), received.Skip(received.Length - 3000).ToArray());
                client.Close();
                Assert.False(client.VideoTrack.IsInitialized);
            }
        }
    }
}
