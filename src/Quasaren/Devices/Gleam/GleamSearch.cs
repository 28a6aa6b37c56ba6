/*
 * Finds Gleam devices on the local network through the native RSNet search. Start hands a managed
 * callback to the native search and then starts the base search. For each reply the callback reads
 * the native structure, keeps only devices whose name contains NVIP and not AHD or D98, and fills
 * a DeviceFound record. It raises the found and info-update events only for a Calsavex MAC or in
 * test mode.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.DvrHD.rsNet;
using Quasaren.Vss.Devices;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;
using Quasaren.Net;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.Gleam
{
    public class GleamSearch : DeviceSearch
    {
        /// <summary>
        /// Kept in a field so the callback delegate stays reachable while native code may still
        /// call it.
        /// </summary>
        private RSNetSearchDevParam SearchDevParam;
        /// <summary>
        /// The name of the last device handled by the callback.
        /// </summary>
        public string Name;
        public override string DeviceSeriesInfo => string.Empty;
        public override bool Start()
        {
            SearchDevParam = new RSNetSearchDevParam();
            // The native search reports each device by calling RSSearchDevCallback with a pointer
            // to its reply.
            SearchDevParam.Callback = RSSearchDevCallback;
            SearchDevParam.UserParam = 0;
            NativeMethods.RSNetSearchDev(ref SearchDevParam);
            return base.Start();
        }

        private int RSSearchDevCallback(IntPtr PtrDev, IntPtr userParam)
        {
            // Null replies and devices whose name lacks NVIP return 0 before any event.
            if (PtrDev == IntPtr.Zero) return 0;
            // The native reply is copied into a managed SearchDevRsp. IPAddress.Parse throws
            // FormatException on an IP string that does not parse.
            var devRsp = (SearchDevRsp)Marshal.PtrToStructure(PtrDev, typeof(SearchDevRsp));
            var IPAdrr = System.Net.IPAddress.Parse(devRsp.IP);

            if (!devRsp.DeviceName.Contains("NVIP"))
                return 0;

            var deviceFound = new DeviceFound(IPAdrr);
            deviceFound.Address = AddressIP.Create(devRsp.IP).GetIP();
            // The device type is derived from the reported device name.
            deviceFound.DevType = OnvifDevice.CalsavexDevice.IsCalsavexOnvifDevice(devRsp.DeviceName);
            deviceFound.Mask = devRsp.NetMask;
            deviceFound.IP_address_string = devRsp.IP;
            // The MAC is stored with colons, e.g. "aa-bb" becomes "aa:bb". The raw dashed form is
            // still used for the MAC check below.
            deviceFound.MacAddress = devRsp.MacAddr.Replace('-', ':');
            deviceFound.Gate = devRsp.GateWay;
            deviceFound.Dns = devRsp.DNS1;
            deviceFound.Model = devRsp.DeviceName;
            deviceFound.FirmwareVersion = devRsp.DevVer.ToString();
            deviceFound.Name = devRsp.DeviceName;
            deviceFound.Port = (int)devRsp.IEPort;
            deviceFound.QUASAREN_WWW_Port = devRsp.IEPort.ToString();
            deviceFound.DevULL = devRsp.DevTypeULL;
            deviceFound.WHATCAM = 'L';
            Name = deviceFound.Name;
            deviceFound.Channels = (int)devRsp.ChannelNum;
            // Network mode 2 is shown as a fixed IP, and any other value as dynamic.
            if (devRsp.NetworkMode == 2)
            {   deviceFound.DHCP = "Fixed IP";
                deviceFound.Dhcp = "Fixed IP";
            }
            else
            {
                deviceFound.DHCP = "Dynamic IP";
                deviceFound.Dhcp = "Dynamic IP";
            }

            // AHD and D98 names are dropped with 0 even though their record was already built.
            if (deviceFound.Name.Contains("AHD") || deviceFound.Name.Contains("D98"))
                return 0;
            // The found event is raised first. The same record is then marked DEV_UPDATE and
            // raised again as an info update. Devices failing the MAC check raise nothing but
            // still return 1.
            if (CalsavexMACs.IsCalsavexMAC(devRsp.MacAddr) || Quasaren.Common.Static.Version.TestMode)
            {
                OnDeviceFound(new DeviceSearchEventArgs(deviceFound));
                // Update WWW port + Image 
                deviceFound.State = DetectigState.DEV_UPDATE;
                OnDeviceUpdateInfo(new DeviceSearchEventArgs(deviceFound));
            }

            return 1;
        }

        public GleamSearch(){}

    }
}
