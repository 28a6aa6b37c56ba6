/*
 * Sums the points reported by the IP devices in the root device list, either over all of them or,
 * when a flag applies to the current run mode, only over five listed device types.
 */
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Licenses;
using System.Linq;

namespace PointsProvider
{
    public class DevicePointsProvider : IDevicesPointsProvider
    {
        public int GetAllPoints(bool isCalsavexOpen = false, bool isCalsavexOpenClient = false, bool isCalsavexOpenServer = false)
        {
            var ipDevices = Root.BaseQuasarenRoot.Devices.Devices.Where(dev => dev is IDeviceIP).Cast<IDeviceIP>().ToList();

            int currentUsedPoints = 0;


            // The client and server flags count only when the run mode matches; isCalsavexOpen
            // applies in any mode.
            if (isCalsavexOpen || (isCalsavexOpenClient && Root.ModeRun == ApplicationMode.Client) || (isCalsavexOpenServer && Root.ModeRun == ApplicationMode.Server))
                ipDevices.ForEach(dev =>
                {
                    // The negated chain is true exactly when the type is CANOpen, RTU300CANopen,
                    // MACompactCO_MXL or MACompactCO_ML, and MACompactCO_ML_Web is added by the
                    // second test.
                    if (!(dev.Type != Quasaren.Common.Enums.DeviceType.CANOpen && dev.Type != Quasaren.Common.Enums.DeviceType.RTU300CANopen && dev.Type != DeviceType.MACompactCO_MXL && dev.Type != DeviceType.MACompactCO_ML)  ||
                    dev.Type == DeviceType.MACompactCO_ML_Web
                    )
                        currentUsedPoints += dev.GetPoints();
                });
            else
                ipDevices.ForEach(dev => currentUsedPoints += dev.GetPoints());

            // An empty device list gives 0.
            return currentUsedPoints;
        }
    }
}
