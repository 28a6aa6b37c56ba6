/*
 * Finds recorders on the network through the native SDK search. Start registers
 * RSSearchDevCallback in a parameter struct and launches the native search before deferring to the
 * base DeviceSearch. The callback turns each response into a DeviceFound, drops some names,
 * retypes and renames certain models, and derives the addressing mode. It raises the found and
 * update events only under the condition noted at the check. Name follows the last processed
 * device.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Quasaren.Devices.DvrHD.rsNet;

namespace Quasaren.Devices.DvrHD
{
    public class DvrHDSearch : DeviceSearch
    {

        /// <summary>
        /// Reported by DeviceSeriesInfo; starts as the series text and is overwritten with each
        /// processed device's name.
        /// </summary>
        string Name = StaticTexts.text_DvrHd;


        /// <summary>
        /// Held in a field so the callback delegate stored in it stays referenced after Start
        /// returns.
        /// </summary>
        RSNetSearchDevParam SearchDevParam;

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public override bool Start()
        {
            try
            {
                SearchDevParam = new RSNetSearchDevParam();
                SearchDevParam.Callback = RSSearchDevCallback;
                SearchDevParam.UserParam = 0;

                // A failed native search is only logged; base.Start runs either way.
                NativeMethods.RSNetSearchDev(ref SearchDevParam);

            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException(e.Message + " " + e.StackTrace);
            }

            return base.Start();
        }

        public override string DeviceSeriesInfo
        {
            get
            {
                return Name;
            }
        }


        /// <summary>
        /// Returns 0 for a null pointer or a dropped name, and 1 for every other device, whether it
        /// is reported or not.
        /// </summary>
        private int RSSearchDevCallback(IntPtr PtrDev, IntPtr userParam)
        {
            if (PtrDev == IntPtr.Zero)
                return 0;

            SearchDevRsp devRsp = (SearchDevRsp)Marshal.PtrToStructure(PtrDev, typeof(SearchDevRsp));

            DeviceFound newDevice = new DeviceFound();

            newDevice.Address = AddressIP.Create(devRsp.IP).GetIP();
            newDevice.DevType = DeviceType.DvrHD;
            newDevice.Mask = devRsp.NetMask;
            newDevice.IP_address_string = devRsp.IP;
            // Dash-separated MAC text becomes colon-separated.
            newDevice.MacAddress = devRsp.MacAddr.Replace('-', ':');

            newDevice.Model = devRsp.DevType;
            newDevice.FirmwareVersion = devRsp.DevVer.ToString();
            newDevice.Name = devRsp.DeviceName;
            newDevice.Port = (int)devRsp.Port;
            newDevice.QUASAREN_WWW_Port = devRsp.IEPort.ToString();


            newDevice.DevULL = devRsp.DevTypeULL;



            // Names containing this marker are dropped before any event is raised.
            if (newDevice.Name.Contains("NVIP")) return 0;

            // Either marker in the model string selects the DvrHD4116 device type.
            if (devRsp.DevType.Contains("NVR-4") || devRsp.DevType.Contains("N4016"))
                    newDevice.DevType = DeviceType.DvrHD4116;

            // Only exact name matches are renamed, and pairs of names that differ only by a suffix
            // map to the same display name.
            if (newDevice.Name == "N4016")
                newDevice.Name = "NVR-4116-H1";

            if (newDevice.Name == "D9804AHD")
            {
                newDevice.Name = "NHDR-5004AHD";
            }

            if (newDevice.Name == "D9808AHD")
            {
                newDevice.Name = "NHDR-5008AHD";
            }

            if (newDevice.Name == "D9816AHD")
            {
                newDevice.Name = "NHDR-5016AHD";
            }

            if (newDevice.Name == "D9804")
            {
                newDevice.Name = "NHDR-5004AHD";
            }

            if (newDevice.Name == "D9808")
            {
                newDevice.Name = "NHDR-5008AHD";
            }

            if (newDevice.Name == "D9816")
            {
                newDevice.Name = "NHDR-5016AHD";
            }

            // Set before the MAC check, so DeviceSeriesInfo also picks up the names of devices
            // that are not reported.
            Name = newDevice.Name;
            newDevice.Channels = (int)devRsp.ChannelNum;
            newDevice.Gate = devRsp.GateWay;
            newDevice.Dns = devRsp.DNS1;

            // NetworkMode 2 counts as a fixed address; any other value counts as dynamic.
            if (devRsp.NetworkMode == 2)
            {
                newDevice.DHCP = "Fixed IP";
                newDevice.Dhcp = "Fixed IP";
            }
            else
            {
                newDevice.DHCP = "Dynamic IP";
                newDevice.Dhcp = "Dynamic IP";
            }

            // A device is only reported when its MAC passes IsCalsavexMAC or test mode is on;
            // otherwise it is not reported.
            if (Quasaren.Vss.Devices.CalsavexMACs.IsCalsavexMAC(devRsp.MacAddr) || Quasaren.Common.Static.Version.TestMode)
            {
                OnDeviceFound(new DeviceSearchEventArgs(newDevice));

                // Both events carry the same object; its state becomes Identified between the
                // found event and the update event.
                newDevice.State = DetectigState.Identified;
                OnDeviceUpdateInfo(new DeviceSearchEventArgs(newDevice));
            }
            return 1;
        }
    }
}
