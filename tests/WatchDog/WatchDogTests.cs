using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Licensing.Core;
using Licensing.External.GrpcClientImplementation.Data;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Net.RtspServer;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtp.Tracks;
using Quasaren.Root;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.WatchDog
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The watchdog (083) as the start opens it: it connects the configured devices and plays their
    /// cameras with no click, and cuts the devices off when the licence does not cover their points.
    /// The camera is a generic RTSP device (021) on an RTSP camera stand-in on 127.0.0.1.
    /// </summary>
    [Collection("Root")]
    public class WatchDogTests : IDisposable
    {
        /// <summary>A camera on 127.0.0.1: an RTSP server (075) with one H.264 source, cam1.</summary>
        class CameraStandIn : Quasaren.Net.RtspServer.RtspServer
        {
            public readonly RtpMediaSource Source = new RtpMediaSource("cam1");
            public readonly IRtpMediaTrack Video = RtpMediaTrack.CreateMediaTrack(Codec.AVC);

            public CameraStandIn()
            {
                Video.Name = "trackVideo";
                Source.Tracks = new List<IRtpMediaTrack> { Video };
                Source.AllowUnauthorized = true;
            }

            protected override IRtpMediaSource GetRtpMediaSource(string path) => path == Source.Path ? Source : null;
        }

        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string records = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly StartCmd cmd = new StartCmd();
        readonly CameraStandIn standIn = new CameraStandIn();
        readonly int port;

        public WatchDogTests()
        {
            Directory.CreateDirectory(folder);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }

        public void Dispose()
        {
            standIn.Close();
            Directory.Delete(folder, true);
            if (Directory.Exists(records))
                Directory.Delete(records, true);
        }

        /// <summary>
        /// The configuration as a user leaves it: an RTSP device with one camera on the stand-in,
        /// with a record space, saved when the program closes; with licensed, the machine's licence
        /// of 16 points is in the configuration too.
        /// </summary>
        void Configure(bool licensed)
        {
            SQuasarenRoot root = Program.Open(cmd, folder);
            var device = new SRtspDev();
            device.Address = AddressIP.Create($"rtsp://127.0.0.1:{port}/cam1");
            device.ConnectionType = Quasaren.Common.Enums.Devices.ConnectionType.Tcp;
            var camera = (RtspCamera)device.Cameras.Single();
            camera.Path = "cam1";
            device.Enabled = true;
            camera.Enabled = true;
            Assert.True(((Quasaren.FileSystem.Recorder.Recorder)camera.Record).CreateBoxSpace(records, 50000000, null, false));
            Assert.True(root.Devices.Add(device, -1, false));
            if (licensed)
            {
                var licenses = Root.LicenseManager.Licenses;
                licenses.LicensingInfo.Licenses = new List<LicenseComponentVss>
                {
                    new LicenseComponentVss { Guid = Guid.NewGuid(), HardwareId = Root.LicenseManager.HardwareId, Points = 16, RegisteredDate = DateTime.Now }
                };
                Assert.True(Quasaren.Vss.Configuration.Storage.Save(LicensingManager.FileName, licenses, SerializationMethod.JSON, false, true));
            }
            Program.Close(root, cmd);

            standIn.Configure.Port = port;
            standIn.Open();
        }

        /// <summary>
        /// The camera's schedule in one state all week, as the schedule page sets it while the
        /// program runs (a schedule's states don't survive a restart under Mono, see the report).
        /// </summary>
        static void Schedule(RtspCamera camera, DefaultStates state)
        {
            var week = new Schedule { Name = "Week" };
            foreach (ScheduleDay day in week.ScheduleWeek)
                for (int i = 0; i < day.States.Length; i++)
                    day.States[i] = state;
            camera.Schedule = week;
        }

        /// <summary>Waits up to 20 s while the stand-in sends a key frame every 100 ms.</summary>
        bool Streaming(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                standIn.Video.AddFrame(KeyFrame(), DateTime.Now, true);
                Thread.Sleep(100);
            }
            return done();
        }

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
        public void AConfiguredCameraPlaysAndRecordsFromTheStartWithNoClick()
        {
            Configure(true);
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.IsType<Quasaren.WatchDog.WatchDog_Engine.WatchDog_Engine>(root.WatchDog);
                var device = (SRtspDev)root.Devices.Devices.Single();
                var camera = (RtspCamera)device.Cameras.Single();
                Schedule(camera, DefaultStates.Record);

                Assert.True(Streaming(() => camera.State == ECameraState.PlayLive && camera.IsRecording));
                Assert.True(device.IsConnected);
                Assert.True(device.Enabled);
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }

        // The recorder allows writing once it is open (078 Recorder.OpenInit); the schedule decides
        // which frames are written.
        [Fact]
        public void ACameraWhoseScheduleSaysNoPlaysButDoesNotRecord()
        {
            Configure(true);
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var camera = (RtspCamera)root.Devices.Devices.Single().Channels.Single();
                Schedule(camera, DefaultStates.Empty);

                Assert.True(Streaming(() => camera.State == ECameraState.PlayLive && camera.Stats.FramesReceived > 20));
                Assert.True(camera.Record.IsOpen && camera.Record.AllowWriter);
                Assert.False(camera.IsRecording);
                Assert.Equal(DateTime.MinValue, camera.Stats.TimeStampLastFrameRecorded);
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }

        [Fact]
        public void WithoutALicenceForItsPointsTheDeviceIsCutOff()
        {
            Configure(false);
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var device = (SRtspDev)root.Devices.Devices.Single();

                Assert.True(Streaming(() => !device.Enabled), device.State.ToString());
                Assert.False(device.IsConnected);
                Assert.Equal(StaticTexts.text_Licenses_LicenseLimitExceeded, device.TextState);
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }
    }
}
