using System.Net;
using Seldelor.Utilities.Communication;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class HttpCommunicationTests
    {
        // A device CGI call: GET on the device's base address with a preset Basic header.
        [Fact]
        public void GetSendsBasicCredentialsAndReturnsTheBody()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            string authorization = null, path = null;
            var server = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                authorization = ctx.Request.Headers["Authorization"];
                path = ctx.Request.Url.PathAndQuery;
                byte[] body = System.Text.Encoding.UTF8.GetBytes("state=1");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            try
            {
                var device = new HttpUrl { Uri = new Uri($"http://127.0.0.1:{port}/"), Credential = new NetworkCredential("admin", "secret") };

                var response = new HttpCommunication(device).Get("cgi-bin/io.cgi?action=get");

                Assert.True(server.Wait(5000));
                Assert.False(response.HasError);
                Assert.Equal("state=1", response.DataAsString);
                Assert.Equal("/cgi-bin/io.cgi?action=get", path);
                Assert.Equal("Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("admin:secret")), authorization);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
