using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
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

namespace Quasaren.Tests.RtspServer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The program's RTSP server (QuasarenRtspServer on RtspServer) on 127.0.0.1, with a
    /// root that publishes one live source under "cam1", spoken to as a player would.
    /// </summary>
    public class RtspServerTests : IDisposable
    {
        /// <summary>
        /// The parts of the root the server touches: the path lookup and the current login.
        /// </summary>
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

        public RtspServerTests()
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

        string Url(string path) => $"rtsp://127.0.0.1:{port}/{path}";

        /// <summary>
        /// Sends one request and reads its response: the header up to the blank line and a body of
        /// Content-Length bytes.
        /// </summary>
        static string Request(NetworkStream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
            return Response(stream);
        }

        static string Response(NetworkStream stream)
        {
            stream.ReadTimeout = 5000;
            var sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    break;
                sb.Append((char)b);
            }
            string head = sb.ToString();
            int at = head.IndexOf("Content-Length: ");
            if (at >= 0)
            {
                int length = int.Parse(head.Substring(at + 16, head.IndexOf("\r\n", at) - at - 16));
                for (int i = 0; i < length; i++)
                    sb.Append((char)stream.ReadByte());
            }
            return sb.ToString();
        }

        [Fact]
        public void PlayerGetsTheDescriptionOfAKnownPathAndNotFoundForAnOther()
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                string options = Request(stream, $"OPTIONS {Url("cam1")} RTSP/1.0\r\nCSeq: 1\r\nUser-Agent: TestPlayer\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200 OK\r\n", options);
                Assert.Contains("CSeq: 1\r\n", options);
                Assert.Contains("DESCRIBE", options);

                string describe = Request(stream, $"DESCRIBE {Url("cam1")} RTSP/1.0\r\nCSeq: 2\r\nAccept: application/sdp\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200 OK\r\n", describe);
                Assert.Contains("CSeq: 2\r\n", describe);
                Assert.Contains($"Content-Base: {Url("cam1")}/\r\n", describe);
                Assert.Contains("\r\n\r\nv=0\r\n", describe);
                Assert.Contains("m=video 0 RTP/AVP 99\r\n", describe);
                Assert.Contains("a=control:trackVideo\r\n", describe);
            }
            Assert.Equal(1, source.TotalConnectionCount);

            using (var client = new TcpClient("127.0.0.1", port))
            {
                string notFound = Request(client.GetStream(), $"DESCRIBE {Url("cam2")} RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 404 Not Found\r\n", notFound);
                Assert.Contains("CSeq: 1\r\n", notFound);
            }
        }

        [Fact]
        public void SourceWithoutUnauthorizedAccessAsksForBasicCredentials()
        {
            source.AllowUnauthorized = false;
            using (var client = new TcpClient("127.0.0.1", port))
            {
                string describe = Request(client.GetStream(), $"DESCRIBE {Url("cam1")} RTSP/1.0\r\nCSeq: 2\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 401 Unauthorized\r\n", describe);
                Assert.Contains("WWW-Authenticate: Basic realm=", describe);
                Assert.DoesNotContain("m=video", describe);
            }
        }

        [Fact]
        public void PlayerOverTheConnectionLimitIsRefused()
        {
            var config = Quasaren.Net.Firewall.Firewall.Instance.Config;
            int max = config.MaxConnections;
            config.MaxConnections = 1;
            try
            {
                using (var first = new TcpClient("127.0.0.1", port))
                using (var second = new TcpClient("127.0.0.1", port))
                {
                    string admitted = Request(first.GetStream(), $"DESCRIBE {Url("cam1")} RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                    Assert.StartsWith("RTSP/1.0 200 OK\r\n", admitted);
                    string refused = Request(second.GetStream(), $"DESCRIBE {Url("cam1")} RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                    Assert.StartsWith("RTSP/1.0 503 Service Unavailable\r\n", refused);
                    Assert.Single(server.GetSessionList());
                }
            }
            finally
            {
                config.MaxConnections = max;
            }
        }

        [Fact]
        public void PlayedTrackComesInterleavedOnTheRtspConnection()
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                Request(stream, $"OPTIONS {Url("cam1")} RTSP/1.0\r\nCSeq: 2\r\n\r\n");
                string setup = Request(stream, $"SETUP {Url("cam1")}/trackVideo RTSP/1.0\r\nCSeq: 3\r\nTransport: RTP/AVP/TCP;unicast;interleaved=0-1\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200 OK\r\n", setup);
                Assert.Contains("Transport: RTP/AVP/TCP;unicast;interleaved=0-1\r\n", setup);
                int at = setup.IndexOf("Session: ") + 9;
                string session = setup.Substring(at, setup.IndexOfAny(new[] { ';', '\r' }, at) - at);

                string play = Request(stream, $"PLAY {Url("cam1")}/ RTSP/1.0\r\nCSeq: 4\r\nSession: {session}\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200 OK\r\n", play);
                Assert.Contains($"Session: {session}", play);

                video.AddFrame(new byte[] { 0, 0, 0, 1, 0x65, 0x88, 0x84, 0x21 }, DateTime.Now, true);

                byte[] head = new byte[4 + 12];
                for (int read = 0; read < head.Length;)
                    read += stream.Read(head, read, head.Length - read);
                Assert.Equal((byte)'$', head[0]);
                Assert.Equal(0, head[1]);
                Assert.Equal(2, head[4] >> 6);
                Assert.Equal(99, head[5] & 0x7F);
            }
        }

        [Fact]
        public void TunnelledPlayerSendsRequestsInPostAndReadsAnswersOnGet()
        {
            using (var get = new TcpClient("127.0.0.1", port))
            using (var post = new TcpClient("127.0.0.1", port))
            {
                var getStream = get.GetStream();
                string tunnel = Request(getStream, "GET /cam1 HTTP/1.0\r\nx-sessioncookie: 5d1c3f\r\nAccept: application/x-rtsp-tunnelled\r\n\r\n");
                Assert.StartsWith("HTTP/1.0 200 OK\r\n", tunnel);
                Assert.Contains("Content-Type: application/x-rtsp-tunnelled\r\n", tunnel);

                byte[] header = Encoding.ASCII.GetBytes("POST /cam1 HTTP/1.0\r\nx-sessioncookie: 5d1c3f\r\nContent-Type: application/x-rtsp-tunnelled\r\nContent-Length: 32767\r\n\r\n");
                post.GetStream().Write(header, 0, header.Length);
                Thread.Sleep(1000);
                byte[] describe = Encoding.ASCII.GetBytes(Convert.ToBase64String(Encoding.ASCII.GetBytes($"DESCRIBE {Url("cam1")} RTSP/1.0\r\nCSeq: 2\r\n\r\n")));
                post.GetStream().Write(describe, 0, describe.Length);

                string answer = Response(getStream);
                Assert.StartsWith("RTSP/1.0 200 OK\r\n", answer);
                Assert.Contains("CSeq: 2\r\n", answer);
                Assert.Contains("m=video 0 RTP/AVP 99\r\n", answer);
                Assert.Equal(0, server.InQueue);
            }
        }
    }
}
