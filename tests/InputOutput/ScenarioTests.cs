using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Devices.LANController;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.Net.SMTP_Engine;
using Quasaren.OutputManagement.AlvoLor;
using Quasaren.Root;
using Quasaren.Tests.Net;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A mail server on 127.0.0.1: it takes any login and keeps the messages it is given.
    /// </summary>
    internal sealed class LoopbackMailServer : IDisposable
    {
        private readonly TcpListener _listener;
        public readonly List<(string To, MimeMessage Message)> Messages = new List<(string, MimeMessage)>();

        public LoopbackMailServer(int port = 0)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = _listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    using (client)
                        try { Serve(client.GetStream()); } catch (IOException) { }
                }
            });
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        void Serve(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 127.0.0.1 ESMTP");
            string to = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string command = line.Split(' ')[0].ToUpperInvariant();
                if (command == "EHLO") { writer.WriteLine("250-127.0.0.1"); writer.WriteLine("250 AUTH PLAIN LOGIN"); }
                else if (line.ToUpperInvariant() == "AUTH PLAIN") { writer.WriteLine("334 "); reader.ReadLine(); writer.WriteLine("235 2.7.0 Accepted"); }
                else if (line.ToUpperInvariant() == "AUTH LOGIN") { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine(); writer.WriteLine("235 2.7.0 Accepted"); }
                else if (command == "AUTH") writer.WriteLine("235 2.7.0 Accepted");
                else if (command == "RCPT") { to = line.Substring(line.IndexOf('<') + 1).TrimEnd('>'); writer.WriteLine("250 OK"); }
                else if (command == "DATA")
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var data = new StringBuilder();
                    while ((line = reader.ReadLine()) != null && line != ".")
                        data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                    lock (Messages)
                        Messages.Add((to, MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(data.ToString())))));
                    writer.WriteLine("250 OK");
                }
                else if (command == "QUIT") { writer.WriteLine("221 Bye"); return; }
                else writer.WriteLine("250 OK");
            }
        }

        public void Dispose() => _listener.Stop();
    }

    /// <summary>
    /// An I/O controller (the newer LAN controller's JSON CGI) on 127.0.0.1: four inputs, six
    /// relays, switched through outs.cgi.
    /// </summary>
    internal sealed class LoopbackController : IDisposable
    {
        private readonly LoopbackDevice _device;
        public volatile int Inputs;
        public volatile int Outputs;

        public LoopbackController()
        {
            _device = new LoopbackDevice(context =>
            {
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/xml/ix.xml": LoopbackDevice.Write(context, "<response><out>" + Outputs + "</out><ind>" + Inputs + "</ind></response>"); break;
                    case "/json/inputs.json": LoopbackDevice.Write(context, "{\"inpdnn\":0}"); break;
                    case "/json/outputs.json": LoopbackDevice.Write(context, "{\"outnn\":0}"); break;
                    case "/json/inputs_per.json": LoopbackDevice.Write(context, "{\"ind\":" + Inputs + "}"); break;
                    case "/json/outputs_per.json": LoopbackDevice.Write(context, "{\"out\":" + Outputs + "}"); break;
                    case "/outs.cgi":
                        string query = context.Request.Url.Query.TrimStart('?');
                        int output = int.Parse(query.Substring(3, query.IndexOf('=') - 3));
                        if (query.EndsWith("=1")) Outputs |= 1 << output; else Outputs &= ~(1 << output);
                        LoopbackDevice.Write(context, "OK");
                        break;
                    default: context.Response.StatusCode = 404; break;
                }
            });
        }

        public int Port => (int)_device.Port;

        public void Dispose() => _device.Dispose();
    }

    [Collection("Root")]
    public class ScenarioTests
    {
        /// <summary>Asks once a pass: a digital input reports On to the first read after it comes on.</summary>
        static bool WaitFor(System.Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
            return false;
        }

        /// <summary>
        /// The user sets the mail server in the settings (as the SMTP page saves it) and a scenario
        /// "system event: login error -> e-mail to the administrator"; closing the program saves it
        /// in the configuration.
        /// </summary>
        static void Configure(string folder, int mailPort)
        {
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                SMTP.Instance = new SMTP { Host = "127.0.0.1", Port = mailPort, User = "vss", Passwd = "secret", From = "vss@site.example", NeedsAuthetication = true };
                Assert.True(Quasaren.Vss.Configuration.Storage.Save("SmtpSettings", SMTP.Instance));

                InputBlock scenario = ((InputOutputEngine)Root.InputOutputEngine).Ior.InputEngine.CreateScenario();
                scenario.BlockName = "Failed login";
                InputsSignal signal = new InputsSignal(root);
                signal.KeyList.Values.OfType<MaskElementInputLoginError>().Single().Enabled = true;
                scenario.InputActionList.Add(signal);
                OutputAction action = new OutputAction(QUASARENEventOutput.message, 0);
                action.Config.EmailList = new List<string> { "admin@site.example" };
                action.Config.Message = "Someone failed to log in";
                scenario.OutputBlock.Add(action);
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }

        [Fact]
        public void ASavedScenarioMailsTheAdministratorWhenALoginFails()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (LoopbackMailServer mail = new LoopbackMailServer())
            {
                try
                {
                    Configure(folder, mail.Port);

                    // Started again, the program runs the scenario it loaded. A new process has no
                    // POS engine yet when the start loads the scenarios (the start sets it), and reads
                    // the mail server from the configuration.
                    Root.PosssEngine = null;
                    SMTP.Instance = null;
                    StartCmd cmd = new StartCmd();
                    SQuasarenRoot root = Program.Open(cmd, folder);
                    try
                    {
                        // A correct login is no login error: nothing is sent.
                        Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                        Thread.Sleep(2500);
                        Assert.Empty(mail.Messages);

                        // A wrong password at the login window.
                        Assert.False(Program.Accept(root.UserManager.GetUser(new Login("root", "wrong", true))));

                        Assert.True(WaitFor(() => mail.Messages.Count > 0, 10000));
                        var (to, message) = mail.Messages.Single();
                        Assert.Equal("admin@site.example", to);
                        Assert.Contains("Someone failed to log in", message.HtmlBody);
                    }
                    finally
                    {
                        Program.Close(root, cmd);
                    }
                }
                finally
                {
                    SMTP.Instance = null;
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// A device's digital inputs as a scenario watches them and its relay as an output action
        /// switches it, on the LAN controller. Not through the start: there the watchdog cuts off
        /// every device whose points no licence covers (see WatchDogTests).
        /// </summary>
        [Fact]
        public void TheControllersInputFiresAScenarioSignalAndTheOutputActionSwitchesItsRelay()
        {
            using (LoopbackController controller = new LoopbackController())
            {
                LanControllerDevice_V35 device = new LanControllerDevice_V35 { Address = new AddressIP("127.0.0.1"), WWWPort = controller.Port };
                try
                {
                    Assert.Equal(Quasaren.Common.Enums.ReturnCode.OK, device.Connect());
                    InputsSignal signal = new InputsSignal(device);
                    MaskElementInputElementList inputs = signal.KeyList.Values.OfType<MaskElementInputElementList>().Single();
                    inputs.KeyList.Values.OfType<MaskElementInputDigitalInput>().Single(i => i.Id == 0).Enabled = true;
                    inputs.Enabled = true;
                    Thread.Sleep(1500);
                    Assert.Empty(signal.GetActiveInputs());

                    controller.Inputs = 1;

                    Assert.True(WaitFor(() => signal.GetActiveInputs().Count == 1, 3000));
                    AlvoLor.SetDeviceOut(device, 0, true);
                    Assert.Equal(1, controller.Outputs);
                    Assert.True(device.DIO.Outputs[0].Value);
                }
                finally
                {
                    device.Disconnect();
                }
            }
        }
    }
}
