using System.Net;
using System.Reflection;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.Solmelio;
using Quasaren.Tests.Net;
using Seldelor.Utilities.Ranges;
using Xunit;

namespace Quasaren.Tests.Solmelio
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The SD-card recording period of a Solmelio camera (NVIP_8DN7560HIRH2P.SD_Info), read from the
    /// camera's storagemanagement.cgi list. The camera class waits on its ONVIF base (OnvifDevice), so the
    /// test calls the driver's internal SolmelioHttpCgi.GetDataPeriod that SD_Info calls. The download of
    /// the card's files (SD_DownloadUpdate) is run on the camera itself.
    /// </summary>
    [Collection("Root")]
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

        // A file gone from the card (the camera answers 404 for it) is passed over and the download
        // ends, whether the camera's web root answers the check before it or not.
        [Theory]
        [InlineData(HttpStatusCode.OK)]
        [InlineData(HttpStatusCode.NotFound)]
        public void AFileNoLongerOnTheCardIsPassedOverAndTheDownloadEnds(HttpStatusCode webRoot)
        {
            using (var camera = new LoopbackDevice(context =>
            {
                string action = context.Request.QueryString["action"];
                if (action == "list")
                    LoopbackDevice.Write(context, "20261212_100000.avi\t2026-12-12 10:00:00\t1048576\n");
                else
                    context.Response.StatusCode = (int)(action == null ? webRoot : HttpStatusCode.NotFound);
            }))
            {
                // A device made before it is in the device list: no program root here.
                var oldRoot = Root.BaseQuasarenRoot;
                Root.BaseQuasarenRoot = null;
                NVIP_8DN7560HIRH2P device;
                try { device = new NVIP_8DN7560HIRH2P(); }
                finally { Root.BaseQuasarenRoot = oldRoot; }
                device.Address = AddressIP.Create("127.0.0.1");
                device.WWWPort = (int)camera.Port;
                device.State = DeviceIPState.connected;
                var progress = new TaskProgress { Prm = new Range<DateTime>(new DateTime(2026, 12, 12), new DateTime(2026, 12, 13)) };
                try
                {
                    Assert.True(Task.Run(() => device.SD_DownloadUpdate(progress)).Wait(10000));
                    Assert.Equal(100, progress.ProgressValue);
                }
                finally
                {
                    Directory.Delete(Paths.Camera_SdDirectory(device.ToString()), true);
                }
            }
        }
    }
}
