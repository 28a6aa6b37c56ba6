using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Net;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Root;
using Xunit;
using QuasarenServerEngine = Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer;

namespace Quasaren.Tests.QuasarenServer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The remote-client server the start opens shares a device's digital input (its
    /// servers page makes it remote, with a path): a client that has the input among its
    /// remote inputs gets its state when it connects, and each change of it.
    /// </summary>
    [Collection("Root")]
    public class RemoteIOStatesTests
    {
        class ConnectedDevice : DeviceIP
        {
            public override System.Collections.Generic.List<Quasaren.Common.Interfaces.Devices.ICameraStream> Channels { get; } = new System.Collections.Generic.List<Quasaren.Common.Interfaces.Devices.ICameraStream>();
            public override ReturnCode InitDevice() { return ReturnCode.Ok; }
            public override bool IsConnected => true;
        }

        static bool WaitFor(System.Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
                Thread.Sleep(20);
            return condition();
        }

        [Fact]
        public void AClientGetsTheInputsStateAndItsChange()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            var server = (QuasarenServerEngine)Root.QuasarenServer;
            int savedPort = server.Configure.Port;
            bool savedDisableDiscovery = server.Configure.DisableDiscovery;
            QuasarenDevice client = null;
            try
            {
                var device = new ConnectedDevice();
                DI input = new DI(device, 0) { Path = device.QuasarenId + "/I1", RemoteEnable = true };
                device.DIO.Inputs.Add(input);
                Assert.True(root.Devices.Add(device, -1, false));
                root.UserManager.GetUser(new Login("root", "pass", true)).OwnerGroup.DevicesSaver.AddDevice(device.QuasarenId);

                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                server.Configure.Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                server.Configure.DisableDiscovery = true;
                server.Open();
                Assert.True(WaitFor(server.IsServerRunning));

                // The client's remote input, as its device window adds it from the server's list.
                client = new QuasarenDevice { Address = new AddressIP("127.0.0.1"), QuasarenPort = server.Configure.Port, Login = "root", Password = "pass" };
                client.AddIO(new ServerIOInfo(input));
                RemoteDI remote = (RemoteDI)client.DIO.Inputs[0];
                input.Value = true;

                Assert.Equal(ReturnCode.OK, client.Connect());
                Assert.True(WaitFor(() => remote.Value));
                // Sending the state left the input's rising edge to the scenarios.
                Assert.Equal(InputOutputState.On, input.IsOn);

                input.Value = false;
                Assert.True(WaitFor(() => !remote.Value));
            }
            finally
            {
                client?.Disconnect();
                server.Configure.Port = savedPort;
                server.Configure.DisableDiscovery = savedDisableDiscovery;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
