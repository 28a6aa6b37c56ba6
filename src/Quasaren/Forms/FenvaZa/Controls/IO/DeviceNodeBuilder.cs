using System.Collections.Generic;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    /// <summary>
    /// Fills the check trees of the device and camera pickers (<see cref="CtrlCfgCamera"/>,
    /// <see cref="CtrlCameraStream"/>, CtrlDevices, the connection settings) with the devices of the
    /// root: a <see cref="DeviceNode"/> for each device and, unless the tree shows devices only, a
    /// <see cref="CameraNode"/> for each of its streams. SetParameters is called before each rebuild.
    /// </summary>
    public static class DeviceNodeBuilder
    {
        private static TreeDeviceMode mode = TreeDeviceMode.DeviceAndStream;
        private static bool deviceCheckDisabled = false;

        /// <summary>
        /// deviceCheckDisabled leaves the device rows above cameras without a check box (one-pick
        /// pickers, pickers where a device tick must not pick all its cameras). In a tree of devices
        /// only, the devices are what is picked and keep their boxes.
        /// </summary>
        public static void SetParameters(TreeDeviceMode treeMode, bool deviceCheckDisabled)
        {
            mode = treeMode;
            DeviceNodeBuilder.deviceCheckDisabled = deviceCheckDisabled;
        }

        public static void RebuildDevicesFromRoot(TreeGridView view)
        {
            view.Rows.Clear();
            view.Nodes.Clear();

            List<IDevice> devices = global::Quasaren.Common.Root.BaseQuasarenRoot?.Devices?.Devices;
            if (devices == null)
                return;

            lock (devices)
            {
                foreach (IDevice dev in devices)
                    AddDeviceNode(dev, view);
            }
        }

        private static void AddDeviceNode(IDevice dev, TreeGridView view)
        {
            bool devicesOnly = mode == TreeDeviceMode.DevicesOnly || mode == TreeDeviceMode.CONNECT_DISCONNECT;

            // Connecting and disconnecting is for network devices; a camera tree needs devices
            // with streams.
            if (mode == TreeDeviceMode.CONNECT_DISCONNECT && !(dev is IDeviceIP))
                return;
            if (!devicesOnly && !(dev is IDeviceVideo))
                return;

            DeviceNode devNode = new DeviceNode(dev, view);
            if (deviceCheckDisabled && !devicesOnly)
                devNode.Cells[0] = new CheckBoxEmptyCell();
            view.Nodes.Add(devNode);

            if (devicesOnly)
                return;

            foreach (ICamera cam in ((IDeviceVideo)dev).Cameras)
            {
                // A stream set to carry nothing has nothing to pick.
                if (cam.CameraStreamMode != CameraStreamMode.NoStream)
                    devNode.Nodes.Add(new CameraNode(cam, view));
            }
        }
    }
}
