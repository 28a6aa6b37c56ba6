using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Devices;
using Quasaren.Root;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.WatchDog
{
    /// <summary>
    /// The watchdog without a licence: it cuts off the IP devices that are still on and asks
    /// for the devices to be saved; a device already off (disabled, the state a disconnect leaves,
    /// as a device saved disabled opens) is left alone, so no save is asked every 5 s.
    /// </summary>
    [Collection("Root")]
    public class WatchDogLicenceTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly StartCmd cmd = new StartCmd();

        public WatchDogLicenceTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>The device save asked and not yet done (Configuration), MinValue when none.</summary>
        static DateTime SaveRequest()
        {
            return (DateTime)typeof(Quasaren.Save.Configuration)
                .GetField("TimeDeviceSaveRequest", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void ADisabledDeviceIsNotSavedAgainAndAgain()
        {
            SQuasarenRoot root = Program.Open(cmd, folder);
            root.CurrentLogin = null;
            Program.Close(root, cmd);
            // an RTSP device saved disabled, as the program saves a device cut off
            var device = new SRtspDev();
            device.Address = AddressIP.Create("rtsp://127.0.0.1:1/cam1");
            device.Enabled = false;
            device.OpenInit(null);
            Assert.True(Quasaren.Vss.Configuration.Storage.Save("Devices", new DevicesConfiguration(new List<Device> { device }),
                SerializationMethod.Xml, false));

            root = Program.Open(cmd, folder);
            try
            {
                Assert.False(root.Devices.Devices.Single().Enabled);
                // the save the load asks is done within 5 s; then none is asked
                bool none = false;
                for (int i = 0; i < 150 && !none; i++)
                {
                    Thread.Sleep(100);
                    none = SaveRequest() == DateTime.MinValue;
                }
                Thread.Sleep(6000);
                Assert.True(none && SaveRequest() == DateTime.MinValue, SaveRequest().ToString("HH:mm:ss.fff"));
            }
            finally
            {
                Program.Close(root, cmd);
            }
        }
    }
}
