using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
    /// <summary>
    /// The watchdog as the start opens it: it connects the configured devices and plays their
    /// cameras with no click, and cuts the IP devices off when the licence does not cover their
    /// points. There is no licence here (the licensing server's stand-in refuses), so a configured
    /// IP device is connected and then cut off; the watchdog starts no other kind of device
    /// (Device.WatchDogStart does nothing, only DeviceIP's connects and plays). The camera is a
    /// generic RTSP device on an RTSP camera stand-in on 127.0.0.1.
    /// </summary>
    [Collection("Root")]
    public class WatchDogTests : IDisposable
    {
        /// <summary>A camera on 127.0.0.1: an RTSP server with one H.264 source, cam1.</summary>
        class CameraStandIn : Quasaren.Net.RtspServer.RtspServer
        {
            public readonly RtpMediaSource Source = new RtpMediaSource("cam1");
            public readonly IRtpMediaTrack Video = RtpMediaTrack.CreateMediaTrack(Codec.AVC);
            /// <summary>Sessions a client opened on cam1.</summary>
            public int Sessions;

            public CameraStandIn()
            {
                Video.Name = "trackVideo";
                Source.Tracks = new List<IRtpMediaTrack> { Video };
                Source.AllowUnauthorized = true;
            }

            protected override IRtpMediaSource GetRtpMediaSource(string path)
            {
                if (path != Source.Path)
                    return null;
                Interlocked.Increment(ref Sessions);
                return Source;
            }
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

        /// <summary>The RTSP device with one camera on the stand-in.</summary>
        SRtspDev Device()
        {
            var device = new SRtspDev();
            device.Address = AddressIP.Create($"rtsp://127.0.0.1:{port}/cam1");
            device.ConnectionType = Quasaren.Common.Enums.Devices.ConnectionType.Tcp;
            var camera = (RtspCamera)device.Cameras.Single();
            camera.Path = "cam1";
            device.Enabled = true;
            camera.Enabled = true;
            return device;
        }

        /// <summary>
        /// The configuration as the program saves its devices (Configuration.SaveDevices): the
        /// RTSP device, enabled. The program's storage writes it after the program has closed: a
        /// device in the running program's root is cut off for want of a licence, and saved so.
        /// </summary>
        void Configure()
        {
            SQuasarenRoot root = Program.Open(cmd, folder);
            // before anyone logs in (the user manager is shared by every root: another test's login
            // would look the device opened below up in the root's list)
            root.CurrentLogin = null;
            Program.Close(root, cmd);
            SRtspDev device = Device();
            // opened as the root opens an added device: its channels go into the saved list
            device.OpenInit(null);
            var devices = new DevicesConfiguration(new List<Device> { device });
            Assert.True(Quasaren.Vss.Configuration.Storage.Save("Devices", devices, SerializationMethod.Xml, false));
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

        /// <summary>
        /// The schedule decides which of a playing camera's frames are written (the recorder allows
        /// writing once its space is open). In the started program, the device is opened, connected
        /// and played as the root and the watchdog do it, but kept out of the root, whose watchdog
        /// would cut it off.
        /// </summary>
        [Fact]
        public void ACameraRecordsOnlyWhileItsScheduleSaysSo()
        {
            SQuasarenRoot root = Program.Open(cmd, folder);
            // before anyone logs in (the user manager is shared by every root: another test's login
            // would look the device up in the root's list)
            root.CurrentLogin = null;
            standIn.Configure.Port = port;
            standIn.Open();
            for (int i = 0; i < 500 && !standIn.IsServerRunning(); i++)
                Thread.Sleep(10);
            SRtspDev device = Device();
            var camera = (RtspCamera)device.Cameras.Single();
            try
            {
                // opened as the root opens an added device, then given a record space as the disks
                // page gives it
                device.OpenInit(null);
                Assert.True(((Quasaren.FileSystem.Recorder.Recorder)camera.Record).CreateBoxSpace(records, 50000000, null, false));
                Schedule(camera, DefaultStates.Empty);
                Assert.Equal(ReturnCode.OK, device.Connect());
                Assert.Equal(ReturnCode.Ok, camera.PlayLive());

                Assert.True(Streaming(() => camera.State == ECameraState.PlayLive && camera.Stats.FramesReceived > 20));
                Assert.True(camera.Record.IsOpen && camera.Record.AllowWriter);
                Assert.False(camera.IsRecording);
                Assert.Equal(DateTime.MinValue, camera.Stats.TimeStampLastFrameRecorded);

                Schedule(camera, DefaultStates.Record);
                Assert.True(Streaming(() => camera.IsRecording));
                Assert.NotEqual(DateTime.MinValue, camera.Stats.TimeStampLastFrameRecorded);
            }
            finally
            {
                // as the root closes its devices: disconnected, the cameras and their recorders closed
                device.CloseInit(cmd);
                Program.Close(root, cmd);
            }
        }

        /// <summary>
        /// The start's watchdog connects the configured device and plays its camera with no click
        /// (the camera stand-in gets the program's session), then cuts it off: no licence covers
        /// its points.
        /// </summary>
        [Fact]
        public void AConfiguredDeviceIsConnectedWithNoClickThenCutOffWithoutALicence()
        {
            Configure();
            standIn.Configure.Port = port;
            standIn.Open();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.IsType<Quasaren.WatchDog.WatchDog_Engine.WatchDog_Engine>(root.WatchDog);
                var device = (SRtspDev)root.Devices.Devices.Single();

                Assert.True(Streaming(() => !device.Enabled), device.State.ToString());
                Assert.True(standIn.Sessions > 0);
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
