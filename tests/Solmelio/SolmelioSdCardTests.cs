using System.Net;
using System.Reflection;
using Quasaren.Devices.Solmelio;
using Quasaren.Tests.Net;
using Seldelor.Utilities.Ranges;
using Xunit;

namespace Quasaren.Tests.Solmelio
{
    /// <summary>
    /// The SD-card recording period of a Solmelio camera (NVIP_8DN7560HIRH2P.SD_Info), read from the
    /// camera's storagemanagement.cgi list. The camera class waits on its ONVIF base (OnvifDevice), so the
    /// test calls the driver's internal SolmelioHttpCgi.GetDataPeriod that SD_Info calls.
    /// </summary>
    public class SolmelioSdCardTests
    {
        private static bool GetDataPeriod(string url, out Range<DateTime> interval)
        {
            MethodInfo method = typeof(DynaFileMannager).Assembly
                .GetType("Quasaren.Devices.Solmelio.SolmelioHttpCgi", true)
                .GetMethod("GetDataPeriod", BindingFlags.Public | BindingFlags.Static);
            object[] args = { url, new NetworkCredential("admin", "admin"), "", null };
            bool ok = (bool)method.Invoke(null, args);
            interval = (Range<DateTime>)args[3];
            return ok;
        }

        [Fact]
        public void RecordingPeriodSpansTheOldestAndNewestFileOnTheCard()
        {
            string query = null;
            using (var camera = new LoopbackDevice(context =>
            {
                query = context.Request.Url.PathAndQuery;
                LoopbackDevice.Write(context,
                    "20261212_100000.avi\t2026-12-12 10:00:00\t1048576\n" +
                    "20261211_080000.avi\t2026-12-11 08:00:00\t2097152\n" +
                    "20261213_063000.avi\t2026-12-13 06:30:00\t524288\n");
            }))
            {
                Assert.True(GetDataPeriod(camera.Url, out Range<DateTime> interval));

                Assert.Equal("/cgi-bin/admin/storagemanagement.cgi?action=list", query);
                Assert.Equal(new DateTime(2026, 12, 11, 8, 0, 0), interval.From);
                Assert.Equal(new DateTime(2026, 12, 13, 6, 30, 0), interval.To);
            }
        }

        [Fact]
        public void UnreachableCameraGivesAnEmptyPeriod()
        {
            using (var camera = new LoopbackDevice(context => context.Response.StatusCode = 401))
            {
                Assert.False(GetDataPeriod(camera.Url, out Range<DateTime> interval));

                Assert.Equal(DateTime.MinValue, interval.From);
                Assert.Equal(DateTime.MinValue, interval.To);
            }
        }
    }
}
