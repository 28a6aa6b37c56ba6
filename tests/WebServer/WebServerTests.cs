using System;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Threading;
using Quasaren.App;
using Microsoft.Extensions.DependencyInjection;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Services;
using Quasaren.Common.WebServer;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.WebServer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The web application server (WebServerModule, IWebServer from the ServiceLocator) and the
    /// HTTP server (Root.HttpServer) as the start opens them.
    /// </summary>
    [Collection("Root")]
    public class WebServerTests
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

        static HttpStatusCode Get(int port, string path, string user)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + path);
            request.Timeout = 5000;
            if (user != null)
                request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(user));
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode;
            }
            catch (WebException e) when (e.Response != null)
            {
                return ((HttpWebResponse)e.Response).StatusCode;
            }
        }

        static IWebServer WaitRunning()
        {
            IWebServer server = Root.ServiceLocator.GetService<IWebServer>();
            for (int i = 0; i < 500 && !server.AppIsRunning; i++)
                Thread.Sleep(10);
            return server;
        }

        [Fact]
        public void TheStartRunsTheWebServerOnItsPort()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            IWebServer server = null;
            try
            {
                server = WaitRunning();
                Assert.True(server.AppIsRunning);

                // It answers on the port of its settings and asks who is there.
                Assert.Equal(HttpStatusCode.Unauthorized, Get(Root.ApplicationSettingsManager.Configuration.ApiPort, "/live/1", null));
            }
            finally
            {
                server?.Stop().Wait();
                Program.Close(root, cmd);
                Delete(folder);
            }
        }

        [Fact]
        public void WithoutALicenceForWebClientsAUserIsRefused()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            IWebServer server = null;
            try
            {
                server = WaitRunning();
                int port = Root.ApplicationSettingsManager.Configuration.ApiPort;

                Assert.Equal(HttpStatusCode.Unauthorized, Get(port, "/live/1", "root:wrong"));
                // The licence server grants no web clients, so the right password gets no session.
                Assert.Equal(HttpStatusCode.Forbidden, Get(port, "/live/1", "root:pass"));
                Assert.Empty(Root.ServiceLocator.GetService<global::Quasaren.Common.WebServer.Abstractions.Sessions.IWebAppSessionManager>().GetSessions());
            }
            finally
            {
                server?.Stop().Wait();
                Program.Close(root, cmd);
                Delete(folder);
            }
        }

        [Fact]
        public void RemovingAnOperatorsIdRemovesItsWebSession()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var sessions = Root.ServiceLocator.GetService<global::Quasaren.Common.WebServer.Abstractions.Sessions.IWebAppSessionManager>();
                string token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[] { new Claim("unique_name", "root") }));
                sessions.Register(token, "127.0.0.1", 5000, UAParser.Parser.GetDefault().Parse(""));
                sessions.Remove(Root.BaseQuasarenRoot.UserManager.GetUserByName("root").ID);
                Assert.Empty(sessions.GetSessions());
            }
            finally
            {
                Program.Close(root, cmd);
                Delete(folder);
            }
        }

        [Fact]
        public void HttpServerIsTheFunctionServerAndItsControlsStopAndStartIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            int savedPort = Root.HttpServer.GetPort();
            try
            {
                Assert.Same(Root.WWWFunctionServer, Root.HttpServer);
                Assert.Equal(((global::Quasaren.Net.WWWFunctionServer.WWWFunctionServer)Root.WWWFunctionServer).Configure.Port, Root.HttpServer.GetPort());

                // As its settings page restarts it on another port (a free one of this machine).
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Root.HttpServer.SetPort(port);
                Root.HttpServer.Stop();
                Root.HttpServer.Start();
                for (int i = 0; i < 200 && Root.HttpServer.GetServerStatus() != ServerState.ServerStatusRunning; i++)
                    Thread.Sleep(10);
                Assert.Equal(ServerState.ServerStatusRunning, Root.HttpServer.GetServerStatus());
                using (var client = new TcpClient())
                    client.Connect(IPAddress.Loopback, port);

                Root.HttpServer.Stop();
                Assert.Equal(ServerState.ServerStatusNotRunning, Root.HttpServer.GetServerStatus());
                using (var client = new TcpClient())
                    Assert.Throws<SocketException>(() => client.Connect(IPAddress.Loopback, port));
            }
            finally
            {
                // The program saves the server's settings when it closes.
                Root.HttpServer.SetPort(savedPort);
                Program.Close(root, cmd);
                Delete(folder);
            }
        }

        /// <summary>
        /// A session of the function server (WWWSession) whose browser is connected but has
        /// sent nothing yet closes when the server closes it, as the server's Close does for each.
        /// </summary>
        [Fact]
        public void AnIdleFunctionServerSessionCloses()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var browser = new TcpClient())
            {
                browser.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                var session = new global::Quasaren.Net.WWWFunctionServer.WWWSession(listener.AcceptTcpClient());
                Thread.Sleep(300);
                var close = new Thread(session.CloseSession) { IsBackground = true };
                close.Start();
                Assert.True(close.Join(10000));
            }
            listener.Stop();
        }
    }
}
