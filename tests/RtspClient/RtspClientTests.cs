using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Base;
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
using Quasaren.Net.TorreTo.Rtsp;
using Xunit;
using Client = Quasaren.Net.RtspClient.RtspClient;

namespace Quasaren.Tests.RtspClient
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// the RtspCamera and the RTSP client play live sources from the program's own RTSP
    /// server (QuasarenRtspServer on RtspServer) on 127.0.0.1 and get their frames back whole.
    /// </summary>
    public class RtspClientTests : IDisposable
    {
        class PublishingRoot : IQuasarenRoot, IRtspSource
        {
            public List<IRtpMediaSource> Sources;
            public IRtpMediaSource GetRtpMediaSource(string path) => Sources.FirstOrDefault(s => s.Path == path);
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
        readonly RtpMediaSource mjpegSource = new RtpMediaSource("cam2");
        readonly IRtpMediaTrack mjpeg = RtpMediaTrack.CreateMediaTrack(Codec.MJPEG);
        readonly int port;
        readonly IQuasarenRoot oldRoot = Root.BaseQuasarenRoot;
        readonly IFirewall oldFirewall = Root.Firewall;

        public RtspClientTests()
        {
            video.Name = "trackVideo";
            source.Tracks = new List<IRtpMediaTrack> { video };
            source.AllowUnauthorized = true;
            mjpeg.Name = "trackVideo";
            mjpegSource.Tracks = new List<IRtpMediaTrack> { mjpeg };
            mjpegSource.AllowUnauthorized = true;
            Root.BaseQuasarenRoot = new PublishingRoot { Sources = new List<IRtpMediaSource> { source, mjpegSource } };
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

        /// <summary>
        /// The generic RTSP camera of an RTSP device, connected over TCP, plays the stream
        /// and puts its key frame, rebuilt from FU-A fragments, into the camera's buffer.
        /// </summary>
        [Fact]
        public void RtspCameraPlaysTheServersStreamIntoItsBuffer()
        {
            byte[] sent = KeyFrame();
            var device = new Quasaren.Devices.SRtspDev();
            device.Address = AddressIP.Create($"rtsp://127.0.0.1:{port}/cam1");
            device.ConnectionType = Quasaren.Common.Enums.Devices.ConnectionType.Tcp;
            device.AddStream("cam1");
            var camera = (Quasaren.Devices.RtspCamera)device.Cameras.First();
            camera.Path = "cam1";
            var connect = device.Connect();
            Assert.True(device.IsConnected, connect.ToString());
            var play = camera.PlayLive();
            Assert.Equal(ReturnCode.Ok, play);
            for (int i = 0; i < 50 && camera.GetLastVideoKeyFrame() == null; i++)
            {
                video.AddFrame(sent, DateTime.Now, true);
                Thread.Sleep(100);
            }
            var keyFrame = camera.GetLastVideoKeyFrame() as Quasaren.Common.Base.DataStream.DataFrame;
            Assert.NotNull(keyFrame);
            Assert.Equal(FrameType.FrameH264I, keyFrame.head.FrameType);
            Assert.Equal(sent.Skip(sent.Length - 3000).ToArray(), keyFrame.data.Skip(keyFrame.data.Length - 3000).ToArray());
            Assert.True(camera.Stats.FramesReceived > 0);
            camera.StopLive();
            device.Disconnect();
        }

        /// <summary>
        /// Over UDP the client takes a free even/odd port pair per track, receives there, and
        /// gives the ports back on Close.
        /// </summary>
        [Fact]
        public void ClientReceivesOverUdpOnItsReservedPortPair()
        {
            using (var client = new Client())
            using (var frameAdded = new AutoResetEvent(false))
            {
                client.ConnectionType = StreamingMode.UDP;
                client.VideoTrack.NewFrameAdded += (s, e) => frameAdded.Set();
                Assert.True(client.Init($"rtsp://127.0.0.1:{port}/cam1"));
                int rtp = client.VideoTrack.MediaPorts.rtp;
                Assert.True(rtp > 0 && rtp % 2 == 0);
                Assert.Contains(rtp + 1, Quasaren.Net.RtspClient.RtspTrack.RESEVERD_UDP_PORTS);
                Assert.True(client.Start());

                MediaFrame frame = null;
                for (int i = 0; i < 50 && frame == null; i++)
                {
                    video.AddFrame(KeyFrame(), DateTime.Now, true);
                    frameAdded.WaitOne(100);
                    frame = client.VideoTrack.GetNextFrame();
                }

                Assert.NotNull(frame);
                Assert.True(frame.Frame.FrameComplete);
                client.Close();
                Assert.DoesNotContain(rtp, Quasaren.Net.RtspClient.RtspTrack.RESEVERD_UDP_PORTS);
            }
        }

        /// <summary>
        /// The server sends only the scan data of a JPEG (RFC 2435); the client has to rebuild a
        /// picture a decoder takes, with its size, from the packet headers and the standard tables.
        /// </summary>
        [Fact]
        public void ClientRebuildsDecodableJpegPicturesFromAnMjpegTrack()
        {
            byte[] sent;
            using (var picture = new Bitmap(64, 48))
            using (var g = Graphics.FromImage(picture))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 32, 48);
                picture.Save(ms, ImageFormat.Jpeg);
                sent = ms.ToArray();
            }
            using (var client = new Client())
            using (var frameAdded = new AutoResetEvent(false))
            {
                client.VideoTrack.NewFrameAdded += (s, e) => frameAdded.Set();
                Assert.True(client.Init($"rtsp://127.0.0.1:{port}/cam2"));
                Assert.Equal(Codec.MJPEG, client.VideoTrack.Codec);
                Assert.True(client.Start());

                MediaFrame frame = null;
                for (int i = 0; i < 50 && frame == null; i++)
                {
                    mjpeg.AddFrame(sent, DateTime.Now, true);
                    frameAdded.WaitOne(100);
                    frame = client.VideoTrack.GetNextFrame();
                }

                Assert.NotNull(frame);
                Assert.True(frame.Frame.FrameComplete);
                using (var received = new Bitmap(new MemoryStream(frame.Frame.GetAssembledFrame())))
                {
                    Assert.Equal(new Size(64, 48), received.Size);
                    Assert.True(received.GetPixel(8, 24).GetBrightness() < 0.2f);
                    Assert.True(received.GetPixel(56, 24).GetBrightness() > 0.8f);
                }
            }
        }

        /// <summary>
        /// An attempt with a host name that does not resolve fails, and the next one, with the
        /// camera's URL, connects.
        /// </summary>
        [Fact]
        public void ClientConnectsAfterAnAttemptWithAHostThatDoesNotResolve()
        {
            using (var client = new Client())
            {
                Assert.False(client.InitSession("rtsp://camera.invalid/cam1"));
                Assert.True(client.Init($"rtsp://127.0.0.1:{port}/cam1"));
                client.Close();
            }
        }
    }

    /// <summary>
    /// How a video track cuts its interleaved RTP packets into frames, which RtspCamera takes
    /// for whole or drops as corrupted.
    /// </summary>
    public class RtspTrackTests
    {
        static byte[] Rtp(uint seq, uint timestamp, bool marker, params byte[] payload)
        {
            var p = new RtpPacket { PayloadType = 96, SequenceNumber = seq, Timestamp = timestamp, Marker = marker, DataPointer = payload };
            return p.ToBinary();
        }

        [Fact]
        public void FrameWithALostPacketComesMarkedIncompleteAndTheNextOneWhole()
        {
            using (var client = new Client())
            {
                var track = client.VideoTrack;
                track.Codec = Codec.H264;
                Assert.True(track.PrepareStream(new HFTransport { Interleaved = "0-1" }));
                var participant = track.mediaStream.Participiant;

                // An IDR slice in three FU-A fragments; the middle one is lost.
                participant.AddRtpData(Rtp(1, 3000, false, 0x7C, 0x85, 1, 2, 3));
                participant.AddRtpData(Rtp(3, 3000, true, 0x7C, 0x45, 7, 8, 9));
                // The next picture, a P slice in one packet.
                participant.AddRtpData(Rtp(4, 6000, true, 0x41, 0x9A, 4, 5, 6));

                MediaFrame first = track.GetNextFrame();
                MediaFrame second = track.GetNextFrame();
                Assert.Null(track.GetNextFrame());
                Assert.False(first.Frame.FrameComplete);
                Assert.Equal(3000u, first.Timestamp);
                Assert.True(second.Frame.FrameComplete);
                Assert.Equal(new byte[] { 0, 0, 1, 0x41, 0x9A, 4, 5, 6 }, second.Frame.GetAssembledFrame());
                Assert.Equal(3, track.CountReceivedPackets);
            }
        }
    }
}
