using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Quasaren.Common.Devices.CameraApi.WELRINIX;
using Quasaren.Common.Net;
using Xunit;

namespace Quasaren.Tests.Net
{
    /// <summary>
    /// A device web interface on 127.0.0.1 that answers every request with handle.
    /// </summary>
    internal sealed class LoopbackDevice : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public LoopbackDevice(Action<HttpListenerContext> handle, AuthenticationSchemes auth = AuthenticationSchemes.Anonymous)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = (uint)((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.AuthenticationSchemes = auth;
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    handle(context);
                    context.Response.Close();
                }
            });
        }

        public uint Port { get; }

        public string Url => HttpAPI.MakeAddressUrl(IPAddress.Loopback, Port);

        public static void Write(HttpListenerContext context, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        public void Dispose() => _listener.Close();
    }

    public class HttpAPITests
    {
        [Fact]
        public void SendRequestLogsInAndReturnsTheCgiAnswer()
        {
            string user = null;
            using (var device = new LoopbackDevice(context =>
            {
                user = context.User?.Identity.Name;
                LoopbackDevice.Write(context, "root.Network.eth0.MACAddress=00:11:22:33:44:55\r\nroot.Network.eth0.IPAddress=127.0.0.1\r\n");
            }, AuthenticationSchemes.Basic))
            {
                string answer = HttpAPI.SendRequest(device.Url + "/cgi-bin/admin/param.cgi?action=list&group=Network.eth0.MACAddress",
                    new NetworkCredential("admin", "secret"), 5000);

                Assert.Equal("admin", user);
                Assert.Equal("00:11:22:33:44:55\r", HttpAPI.ParseValue("MACAddress", answer));
            }
        }

        [Fact]
        public void ErrorStatusGivesNullButGetResponseShowsTheStatus()
        {
            using (var device = new LoopbackDevice(context => context.Response.StatusCode = 404))
            {
                Assert.Null(HttpAPI.SendRequest(device.Url + "/cgi-bin/missing.cgi", null, 5000));
                using (var response = HttpAPI.GetResponse(device.Url + "/cgi-bin/missing.cgi", null, 5000))
                    Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            }
        }

        [Fact]
        public void SendRequestExtendedPostsTheFormToActionFcgi()
        {
            string path = null, body = null;
            using (var device = new LoopbackDevice(context =>
            {
                path = context.Request.Url.AbsolutePath;
                body = new StreamReader(context.Request.InputStream).ReadToEnd();
                LoopbackDevice.Write(context, "OK");
            }))
            {
                string answer = HttpAPI.SendRequestExtended(device.Url, new NetworkCredential("admin", "secret"), 5000, "api=set_ptz.move&dir=left");

                Assert.Equal("OK", answer);
                Assert.Equal("/cgi-bin/action.fcgi", path);
                Assert.Equal("api=set_ptz.move&dir=left", body);
            }
        }

        [Fact]
        public void ParseValueMatchesWholeNamesOnly()
        {
            string answer = "Video_Mode=PAL\nMode = H264\nmac = 00:11:22:33:44:55\n";

            Assert.Equal("H264", HttpAPI.ParseValue("Mode", answer));
            Assert.Equal("00:11:22:33:44:55", HttpAPI.ParseValue("mac ", answer));
            Assert.Equal("", HttpAPI.ParseValue("Bitrate", answer));
            Assert.Equal("", HttpAPI.ParseValue("Mode", null));

            int value = 7;
            Assert.False(HttpAPI.ParseIntValue("Mode", answer, ref value));
            Assert.Equal(7, value);
        }

        [Fact]
        public void WelrinixDeviceInfoIsReadFromTheDeviceAnswer()
        {
            var info = WelrinixDeviceInfo.TryCreateFromString(
                "deviceID=88\r\ndeviceName=Gate\r\ndeviceType=17\r\nproductModel=TC-9\r\nchannelNum=2\r\nalarmInNum=x\r\n");

            Assert.Equal("TC-9\r", info.ProductModel);
            Assert.True(info.IsThermalCamera);
            Assert.Equal(2, info.ChannelNum);
            Assert.Equal(0, info.AlarmInNum);
        }
    }
}
