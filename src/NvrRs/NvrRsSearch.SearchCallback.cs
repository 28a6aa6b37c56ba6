using Quasaren.Common.Base.Devices;
using Quasaren.Common.Static;
using Quasaren.Common.Base;
using Quasaren.Vss.Devices;
using static BelvoRix.JsonModels.JsonModels;
using System;

namespace NvrRs
{
    public partial class NvrRsSearch
    {
        /// <summary>
        /// Called by the SDK search for each recorder that answers; reported like GleamSearch
        /// reports its devices, for vendor MACs or in test mode.
        /// </summary>
        private void RSSearchDevCallback(search_device_cb_json dev)
        {
            if (dev == null || dev.ip == null)
                return;
            var deviceFound = new DeviceFound(System.Net.IPAddress.Parse(dev.ip));
            deviceFound.Address = AddressIP.Create(dev.ip).GetIP();
            deviceFound.Mask = dev.netmask;
            deviceFound.IP_address_string = dev.ip;
            deviceFound.MacAddress = dev.macAddr?.Replace('-', ':');
            deviceFound.Gate = dev.gateway;
            deviceFound.Dns = dev.dns1;
            deviceFound.Model = dev.deviceType;
            deviceFound.FirmwareVersion = dev.deviceVersion;
            deviceFound.Name = dev.deviceName;
            deviceFound.Port = dev.mediaPort;
            deviceFound.QUASAREN_WWW_Port = dev.WebPort.ToString();
            deviceFound.DevULL = dev.deviceTypeULL;
            deviceFound.Channels = dev.channelNumber;
            if (CalsavexMACs.IsCalsavexMAC(dev.macAddr) || Quasaren.Common.Static.Version.TestMode)
            {
                OnDeviceFound(new DeviceSearchEventArgs(deviceFound));
                deviceFound.State = DetectigState.DEV_UPDATE;
                OnDeviceUpdateInfo(new DeviceSearchEventArgs(deviceFound));
            }
        }
    }
}
