using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quasaren.App;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Pos;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Pos
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A cash register ("Default" POS) sending its receipt over UDP to the POS engine, which
    /// the start sets in the root and whose registers it starts: each line shows in the POS text buffer of the camera it is linked to,
    /// and the receipt, closed by its end line, is stored in the POS database, where a search by
    /// date finds its lines.
    /// </summary>
    [Collection("Root")]
    public class PosEngineTests : IDisposable
    {
        // The engine keeps its settings in the program's configuration folder (pos.xml); what the
        // tests write there is taken back afterwards.
        static readonly string[] Settings = { Path.Combine(Paths.ConfigurationDirectory, "pos.xml"), Path.Combine(Paths.ConfigurationDirectory, "pos.xml.tmp") };
        readonly byte[][] saved = Settings.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();

        public void Dispose()
        {
            for (int i = 0; i < Settings.Length; i++)
                if (saved[i] != null)
                    File.WriteAllBytes(Settings[i], saved[i]);
                else if (File.Exists(Settings[i]))
                    File.Delete(Settings[i]);
        }

        class LinkedCamera : CameraChannel, IServerClass
        {
            public LinkedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        static bool WaitFor(System.Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void AReceiptFromTheRegisterShowsOnItsCameraAndIsStored()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            string pdbDirectory = Paths.PdbDirectory;
            int port;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            // The register as the POS window saves it with the engine's settings: UDP on a free
            // local port.
            Pos_engine engine = Pos_engine.Instance;
            engine.AddPos(77, "Till 1", new LanPort(true) { _Port = port }, new ComPort(true), new List<long>(),
                false, true, false, new List<string>(), '\r', "SUMA", "Default", "");
            // The POS database of this run, which the engine of a new program opens at the start.
            Paths.PdbDirectory = Path.Combine(folder, "PDB");
            engine.pdb = null;
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.Same(engine, Root.PosssEngine);
                Assert.Same(engine, Root.IPosText);
                Assert.True(engine.pdb.IsConnected());
                var device = new PlayerDevice { Visible = true };
                var camera = new LinkedCamera(device);
                device.Cameras.Add(camera);
                Root.BaseQuasarenRoot.Devices.Add(device);
                // The register's camera, as the POS window links it.
                engine.PosList.Single(p => p.Id == 77).StreamId = new List<long> { camera.QuasarenId };

                using (UdpClient till = new UdpClient())
                    foreach (string line in new[] { "Bread 1 x 2.50", "Milk 2 x 3.10", "SUMA 8.70" })
                    {
                        Thread.Sleep(300);
                        byte[] data = Encoding.UTF8.GetBytes(line);
                        till.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
                    }

                // The engine's thread adds lines under a lock on the buffer; it is read under the same lock.
                Assert.True(WaitFor(() => { lock (camera.PosBuffer) return camera.PosBuffer.Any(l => l.Line == "SUMA 8.70"); }));
                lock (camera.PosBuffer)
                    Assert.Contains(camera.PosBuffer, l => l.Line == "Bread 1 x 2.50");

                DataTable stored = null;
                Assert.True(WaitFor(() =>
                {
                    DataSet found = engine.SearchingByDate("select raw_line.line from raw_line, receipt where receipt.pos_id = 77 and receipt.id = raw_line.receipt_id order by raw_line.id", DateTime.Now, DateTime.Now);
                    stored = found.Tables.Count > 0 ? found.Tables[0] : null;
                    return stored != null && stored.Rows.Count == 3;
                }));
                Assert.Equal(new[] { "Bread 1 x 2.50", "Milk 2 x 3.10", "SUMA 8.70" }, stored.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            }
            finally
            {
                Program.Close(root, cmd);
                engine.RemovePos(77);
                engine.pdb = null;
                Paths.PdbDirectory = pdbDirectory;
                Directory.Delete(folder, true);
            }
        }
        // A POSNET register whose sale line lacks its amount fields: the item can't be stored, and
        // the system log names the line.
        [Fact]
        public void ASaleLineThatCannotBeStoredIsNamedInTheSystemLog()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            string pdbDirectory = Paths.PdbDirectory;
            string systemLog = Paths.GetLogPath("System.log");
            long logged = File.Exists(systemLog) ? new FileInfo(systemLog).Length : 0;
            int port;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Pos_engine engine = Pos_engine.Instance;
            engine.AddPos(80, "Till 3", new LanPort(true) { _Port = port }, new ComPort(true), new List<long>(),
                false, true, false, new List<string>(), '\n', "SUMA", "POSNET", "");
            Paths.PdbDirectory = Path.Combine(folder, "PDB");
            engine.pdb = null;
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                using (UdpClient till = new UdpClient())
                    foreach (string line in new[] { "SaleBegin\t1", "ReceiptSale\t12\t0\tBread", "ReceiptCompleted\t250" })
                    {
                        Thread.Sleep(300);
                        byte[] data = Encoding.UTF8.GetBytes(line);
                        till.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
                    }

                Assert.True(WaitFor(() =>
                {
                    if (!File.Exists(systemLog))
                        return false;
                    using (FileStream log = new FileStream(systemLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        log.Seek(logged, SeekOrigin.Begin);
                        return new StreamReader(log).ReadToEnd().Contains("Pos:Till 3 operation: Sale line not stored: ReceiptSale\t12\t0\tBread");
                    }
                }));
            }
            finally
            {
                Program.Close(root, cmd);
                engine.RemovePos(80);
                engine.pdb = null;
                Paths.PdbDirectory = pdbDirectory;
                Directory.Delete(folder, true);
            }
        }

        // A NUMBER-OK plate camera: the engine connects to its event port 7700, asks for events
        // and shows each plate on the linked camera, also when TCP delivers the event in pieces.
        [Fact]
        public void APlateEventThatArrivesInTwoPiecesShowsOnItsCamera()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            string pdbDirectory = Paths.PdbDirectory;
            Pos_engine engine = Pos_engine.Instance;
            Paths.PdbDirectory = Path.Combine(folder, "PDB");
            engine.pdb = null;
            var plateCamera = new TcpListener(IPAddress.Loopback, 7700);
            plateCamera.Start();
            TcpClient connection = null;
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var device = new PlayerDevice { Visible = true };
                var camera = new LinkedCamera(device);
                device.Cameras.Add(camera);
                Root.BaseQuasarenRoot.Devices.Add(device);
                // As the POS window saves a new register: added, then the registers restarted.
                engine.AddPos(78, "Gate", new LanPort(true), new ComPort(true), new List<long> { camera.QuasarenId },
                    false, false, true, new List<string>(), '\r', "SUMA", "NUMBER-OK", "");
                engine.StopPosList();
                engine.StartPosList();

                var accepted = plateCamera.AcceptTcpClientAsync();
                Assert.True(accepted.Wait(10000));
                connection = accepted.Result;
                connection.ReceiveTimeout = 10000;
                NetworkStream stream = connection.GetStream();
                byte[] request = new byte[8];
                for (int n = 0; n < 8; )
                    n += stream.Read(request, n, 8 - n);
                // The event: a header (type, payload length) and its text, sent in two pieces.
                byte[] text = Encoding.UTF8.GetBytes("State=Detected\u0005Plate=WX12345\u0005ChannelIndex=0");
                byte[] frame = BitConverter.GetBytes(25).Concat(BitConverter.GetBytes(text.Length)).Concat(text).ToArray();
                stream.Write(frame, 0, 30);
                Thread.Sleep(300);
                stream.Write(frame, 30, frame.Length - 30);

                Assert.True(WaitFor(() => { lock (camera.PosBuffer) return camera.PosBuffer.Any(l => l.Line.Contains("WX12345")); }));
            }
            finally
            {
                connection?.Close();
                plateCamera.Stop();
                Program.Close(root, cmd);
                engine.RemovePos(78);
                engine.pdb = null;
                Paths.PdbDirectory = pdbDirectory;
                Directory.Delete(folder, true);
            }
        }

        // The setup window saves the registers with the engine's settings; the next start loads them.
        [Fact]
        public void TheRegistersSavedWithTheEngineAreLoadedAtTheNextStart()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var engine = new Pos_engine();
                engine.AddPos(5, "Till 2", new LanPort(true), new ComPort(true), new List<long> { 3 },
                    false, false, true, new List<string>(), '\r', "SUMA", "THERMAL", "");
                engine.SavePosList();

                Pos_engine loaded = Pos_engine.LoadConfiguration();

                Assert.NotNull(loaded);
                var till = Assert.Single(loaded.PosList);
                Assert.Equal("Till 2", till.Name);
                Assert.Equal("THERMAL", till.PosType);
                Assert.True(till.IsTCPDevice);
                Assert.Equal(new List<long> { 3 }, till.StreamId);
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
