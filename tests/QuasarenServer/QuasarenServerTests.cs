using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Counters;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.InputOutputCommon.Counters;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.WsDiscovery.Server;
using Quasaren.Root;
using Xunit;
using QuasarenServerEngine = Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer;

namespace Quasaren.Tests.QuasarenServer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The remote-client server the start opens: another copy of the program adds this one as
    /// a QUASAREN device and logs in over the session protocol.
    /// </summary>
    [Collection("Root")]
    public class QuasarenServerTests
    {
        /// <summary>
        /// Removes the test's configuration folder; an open video window of an earlier test saves
        /// its layout there on a worker thread when the program closes, so a first try may meet it.
        /// </summary>
        static void Delete(string folder)
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
                Thread.Sleep(500);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A connected IP device of this server with one camera.</summary>
        class ConnectedDevice : DeviceIP
        {
            public readonly List<ICameraStream> Streams = new List<ICameraStream>();
            public override List<ICameraStream> Channels => Streams;
            public override ReturnCode InitDevice() { return ReturnCode.Ok; }
            public override bool IsConnected => true;
        }

        class Camera : CameraChannel
        {
            public Camera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        static int savedPort;
        static bool savedDisableDiscovery;
        static bool savedACountersSend;

        /// <summary>
        /// Closes the program as it ends; the server's settings, which it saves with the program's
        /// own, are put back first.
        /// </summary>
        static void Stop(SQuasarenRoot root, StartCmd cmd)
        {
            var server = (QuasarenServerEngine)Root.QuasarenServer;
            server.Configure.Port = savedPort;
            server.Configure.DisableDiscovery = savedDisableDiscovery;
            server.Configure.ACountersSend = savedACountersSend;
            Program.Close(root, cmd);
        }

        /// <summary>
        /// Opens the program as it starts, with one camera, and moves the server the start opened to
        /// a free port of 127.0.0.1; gives the client device pointed at it.
        /// </summary>
        static QuasarenDevice Start(string folder, StartCmd cmd, out SQuasarenRoot root, out Camera camera)
        {
            root = Program.Open(cmd, folder);
            var server = Assert.IsType<QuasarenServerEngine>(Root.QuasarenServer);
            savedPort = server.Configure.Port;
            savedDisableDiscovery = server.Configure.DisableDiscovery;
            savedACountersSend = server.Configure.ACountersSend;

            var device = new ConnectedDevice();
            camera = new Camera(device);
            device.Streams.Add(camera);
            // The camera's setting "share through the servers".
            ((IRtpMediaSource)camera).Enable = true;
            Assert.True(Root.BaseQuasarenRoot.Devices.Add(device, -1, false), "add");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server.Configure.Port = port;
            server.Configure.DisableDiscovery = true;
            server.Open();
            for (int i = 0; i < 200 && !server.IsServerRunning(); i++)
                Thread.Sleep(10);

            return new QuasarenDevice { Address = new AddressIP("127.0.0.1"), QuasarenPort = port, Login = "root" };
        }

        [Fact]
        public void ClientDeviceLogsInAndGetsTheServersCameras()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = null;
            QuasarenDevice client = null;
            try
            {
                client = Start(folder, cmd, out root, out Camera camera);
                client.Password = "pass";

                ReturnCode connected = client.Connect();
                Assert.True(connected == ReturnCode.OK, connected + ", " + client.State + ", " + client.Message);
                for (int i = 0; i < 500 && client.StreamListFromServer == null; i++)
                    Thread.Sleep(10);

                Assert.NotNull(client.StreamListFromServer);
                Assert.Contains(client.StreamListFromServer.StreamsInfo, s => s.Path == camera.RtspServerPath);
            }
            finally
            {
                client?.Disconnect();
                if (root != null)
                    Stop(root, cmd);
                Delete(folder);
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = null;
            QuasarenDevice client = null;
            try
            {
                client = Start(folder, cmd, out root, out Camera camera);
                client.Password = "wrong";

                Assert.NotEqual(ReturnCode.OK, client.Connect());
                Assert.Null(client.StreamListFromServer);
            }
            finally
            {
                client?.Disconnect();
                if (root != null)
                    Stop(root, cmd);
                Delete(folder);
            }
        }

        /// <summary>
        /// With the WS-Discovery port held by another program, opening the server writes the
        /// discovery's failure to the exception log.
        /// </summary>
        [Fact]
        public void DiscoveryThatCannotOpenIsLogged()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = null;
            try
            {
                Start(folder, cmd, out root, out Camera camera);
                var server = (QuasarenServerEngine)Root.QuasarenServer;
                string log = Paths.GetLogPath("System.log");
                string before = File.Exists(log) ? File.ReadAllText(log) : "";
                using (var other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    other.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    other.Bind(new IPEndPoint(IPAddress.Any, DeviceDiscoveryServer.DiscoveryPort));
                    server.Configure.DisableDiscovery = false;
                    server.Open();
                }

                Assert.Contains("SocketException", File.ReadAllText(log).Substring(before.Length));
            }
            finally
            {
                if (root != null)
                    Stop(root, cmd);
                Delete(folder);
            }
        }

        /// <summary>
        /// "Counters: send to clients" (Servers > Settings): off, a connected client gets neither
        /// the counters' list (it asks for it as it connects) nor a changed value; on, it gets both
        /// (a client keeps its servers' counters in its counters engine, here the same as the server's).
        /// </summary>
        [Fact]
        public void ClientsGetTheCountersOnlyWhileTheServerSendsThem()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = null;
            QuasarenDevice client = null;
            FieldInfo singleton = typeof(ActionCountersEngine).GetField("singleton", BindingFlags.NonPublic | BindingFlags.Static);
            singleton.SetValue(null, null);
            try
            {
                client = Start(folder, cmd, out root, out Camera camera);
                client.Password = "pass";
                var server = (QuasarenServerEngine)Root.QuasarenServer;
                var counters = (ActionCountersEngine)Root.CountersEngine;
                counters.RebuiltList(new List<ActionCounter> { new ActionCounter { Name = "Entries" } });
                int id = counters.Counters.List.Single().Id;
                Func<ActionCounter> copy = () => counters.Counters.List.SingleOrDefault(c => c.ServerIp == "127.0.0.1");

                server.Configure.ACountersSend = false;
                Assert.Equal(ReturnCode.OK, client.Connect());
                Assert.True(counters.SetCounterValue(id, 5));
                Thread.Sleep(1000);
                Assert.Null(copy());
                Assert.Null(client.RecivedServerActionCounterValue);

                server.Configure.ACountersSend = true;
                client.Disconnect();
                Assert.Equal(ReturnCode.OK, client.Connect());
                for (int i = 0; i < 500 && copy() == null; i++)
                    Thread.Sleep(10);
                Assert.NotNull(copy());
                Assert.True(counters.SetCounterValue(id, 7));
                for (int i = 0; i < 500 && copy().CounterValue != 7; i++)
                    Thread.Sleep(10);
                Assert.Equal(7, copy().CounterValue);
            }
            finally
            {
                client?.Disconnect();
                if (root != null)
                    Stop(root, cmd);
                singleton.SetValue(null, null);
                Delete(folder);
            }
        }
    }
}
