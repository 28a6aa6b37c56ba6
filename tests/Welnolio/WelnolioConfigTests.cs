using System.Net;
using Quasaren.Common.Base;
using Quasaren.Devices.Welnolio;
using Quasaren.Devices.Welnolio.IPN;
using Quasaren.Tests.Net;
using Xunit;

namespace Quasaren.Tests.Welnolio
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The RTSP stream names of an encoder (WelnolioConfig.Init), read from the encoder's
    /// param.fcgi on 127.0.0.1, which WelnolioCamera builds its stream paths from.
    /// </summary>
    [Collection("Root")]
    public class WelnolioConfigTests
    {
        [Fact]
        public void StreamNamesAreReadFromTheEncodersRtspSettings()
        {
            using (var encoder = new LoopbackDevice(context =>
            {
                string group = context.Request.QueryString["group"];
                if (group != null && group.EndsWith(".name"))
                    LoopbackDevice.Write(context, group + "=live" + group[group.Length - 6] + "\r\n");
                else
                    context.Response.StatusCode = 404;
            }))
            {
                // A device made before it is in the device list: no program root here (another
                // test's root would look the new device up in its list).
                var oldRoot = Root.BaseQuasarenRoot;
                Root.BaseQuasarenRoot = null;
                WelnolioDevice device;
                try { device = new WelnolioDevice(); }
                finally { Root.BaseQuasarenRoot = oldRoot; }
                device.Address = AddressIP.Create("127.0.0.1");
                device.WWWPort = (int)encoder.Port;
                device.Login = "admin";
                device.Password = "admin";

                Assert.True(device.Config.Init());
                Assert.Equal("live0", device.Config.rtspNameStream0);
                Assert.Equal("live1", device.Config.rtspNameStream1);
            }
        }

        [Fact]
        public void TheSamplingOfEachCounterTableIsTheValueItsKeyIsSetTo()
        {
            // Each table answers with the usual key=value line, e.g. "...Db.Tb2.sampling=60".
            using (var counter = new LoopbackDevice(context =>
                LoopbackDevice.Write(context, context.Request.QueryString["group"] + "=60\r\n")))
            {
                string[] sampling = IPN_CGI_COMM.GetDatabaseSamling("127.0.0.1:" + counter.Port, "admin", "admin");

                Assert.Equal(new[] { "60", "60", "60", "60" }, sampling);
            }
        }
    }
}
