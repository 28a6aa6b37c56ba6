using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Quasaren.Common.Base;
using Quasaren.Common.Devices.CameraApi.TV;
using Quasaren.VssCommon.Base.Configurations;
using Xunit;

namespace Quasaren.Tests.TV
{
    // TvAPI talks to a stand-in camera on the loopback that answers its stream configuration CGI.
    public class TvAPITests
    {
        [Fact]
        public void SetStreamConfigurationSwitchesAnH265StreamToH264()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            string posted = null;
            var camera = Task.Run(() =>
            {
                // The read of the current configuration, then the POST of the edited one.
                for (int i = 0; i < 2; i++)
                {
                    var ctx = listener.GetContext();
                    string answer = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config version=\"1.0\" xmlns=\"http://www.ipc.com/ver10\"><streams type=\"list\" count=\"1\"><item id=\"1\"><bitRateType type=\"bitRateType\">VBR</bitRateType><encodeType type=\"videoEncodeType\">h265</encodeType></item></streams></config>";
                    if (ctx.Request.HttpMethod == "POST")
                    {
                        using (var reader = new StreamReader(ctx.Request.InputStream))
                            posted = reader.ReadToEnd();
                        answer = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config version=\"1.0\" xmlns=\"http://www.ipc.com/ver10\" status=\"success\"/>";
                    }
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                var api = new TvAPI(new AddressIP("127.0.0.1"), new NetworkCredential("admin", "123456"), null) { WwwPort = port };
                var configuration = new StreamConfiguration { CurrentSettings = new StreamSettings { EncodingName = "H264", BitRateType = "CBR" } };

                Assert.True(api.SetStreamConfiguration(configuration, 0));
                Assert.True(camera.Wait(5000));
                Assert.Contains(">h264</encodeType>", posted);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
