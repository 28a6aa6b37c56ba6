using System.IO;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Devices.Alarm;
using Quasaren.Map.Maps.Elements;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Maps
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// An alarm central placed on a map is bound to the root's alarm systems the way
    /// ViewMapControl.CurrentRoot binds a map it opens (BaseElements.SetQuasarenRoot).
    /// </summary>
    [Collection("Root")]
    public class CentralElementTests
    {
        [Fact]
        public void CentralOfTheFirstOfTwoAlarmSystemsIsBound()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                DeviceSystemSerial first = new DeviceSystemSerial();
                DeviceSystemSerial second = new DeviceSystemSerial();
                Assert.True(first.AddCentral("DSC", "1.0", "Hall", 1, 1, 1, 1));
                DeviceCentral central = (DeviceCentral)first.CentralList[0];
                // Alarm systems come in the configuration's device list, as the configuration is
                // loaded; they have no camera channels for DevicesContainer.Add to name.
                root.Devices.Devices.Add(first);
                root.Devices.Devices.Add(second);

                LevelElement floor = new LevelElement { BaseName = "Floor 1" };
                CentralElement element = new CentralElement { NMSid = central.QuasarenId, DevName = central.Name };
                floor.CalsavexElements.Add(element);
                floor.SetQuasarenRoot(root, null);

                Assert.Same(central, element.Central);
                Assert.True(element.Visible);
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
