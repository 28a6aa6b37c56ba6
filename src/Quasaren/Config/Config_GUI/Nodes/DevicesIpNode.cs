/*
 * Tree node for the device IP list that shows a fixed caption and exposes its bound IDevicesIP
 * through BaseObject. The setter uses an as-cast, so any value that is not an IDevicesIP leaves
 * DevicesIP null.
 */
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class DevicesIpNode : BaseNode
    {

        private IDevicesIP devicesIP;
        string text_DeviceList = "Device IP list.";
        public DevicesIpNode()
        {
            BaseObject = text_DeviceList;
            Text = text_DeviceList;
        }
        public IDevicesIP DevicesIP
        {
            get { return devicesIP; }
            set { devicesIP = value; }
        }
        public override object BaseObject
        {
            get { return DevicesIP; }
            set { DevicesIP = value as IDevicesIP; }
        }
    }
}
