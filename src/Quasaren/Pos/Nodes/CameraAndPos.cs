/*
 * Finds a camera among the root device list by the remote id of its channels, optionally only on
 * the device with a given IP address. It also turns a list of camera ids into the cameras that
 * implement IPos. The public overloads read BaseQuasarenRoot.Devices.Devices and pass it to the
 * scanning overloads, which return the first matching channel.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using static Quasaren.Common.Root;
using System.Collections.Generic;


namespace Quasaren.Pos.Nodes
{
    public static class CameraAndPos
    {
        public static ICamera FindaLocalCam(int StreamId, string IpAddress)
        {
            List<IDevice> iDeviceIPlist = BaseQuasarenRoot.Devices.Devices;
            ICamera remoteChannel = FindaLocalCam(StreamId, iDeviceIPlist, IpAddress);
            return remoteChannel;
        }

        /// <summary>
        /// An id of -1 skips the scan and returns null. Only devices that are IDeviceIP with an
        /// address string equal to DeviceIp, and are also IQuasarenDevice, are searched. Every
        /// channel of such a device must implement IRemoteQuasarenObject, or the cast throws.
        /// </summary>
        private static ICamera FindaLocalCam(int remoteChnQuasarenId, List<IDevice> iDeviceIPlist, string DeviceIp)
        {
            if (remoteChnQuasarenId != -1)
            {
                foreach (IDevice device in iDeviceIPlist)
                {
                    var deviceIP = device as IDeviceIP;
                    if (deviceIP != null && deviceIP.Address.GetAddress() == DeviceIp)
                        if (device is IQuasarenDevice)
                        {
                            foreach (ICameraStream iAlertChannel in device.Channels)
                            {
                                IRemoteQuasarenObject RemoteObject = (IRemoteQuasarenObject)iAlertChannel;
                                // The first channel whose RemoteNMSid matches ends the search. If
                                // that channel is not an ICamera, the method returns null without
                                // looking further.
                                if (RemoteObject.RemoteNMSid == remoteChnQuasarenId)
                                    return RemoteObject as ICamera;
                            }
                        }
                }
            }
            return null;
        }

        [System.Obsolete]
        public static ICamera FindaLocalCam(int StreamId)
        {
            List<IDevice> iDeviceIPlist = BaseQuasarenRoot.Devices.Devices;
            ICamera remoteChannel = FindaLocalCam(StreamId, iDeviceIPlist);
            return remoteChannel;
        }

        [System.Obsolete]
        public static ICamera FindaLocalCam(int remoteChnQuasarenId, List<IDevice> iDeviceIPlist)
        {
            if (remoteChnQuasarenId != -1)
            {
                foreach (IDevice device in iDeviceIPlist)
                {
                    if (device is IQuasarenDevice)
                    {
                        foreach (ICameraStream iAlertChannel in device.Channels)
                        {
                            IRemoteQuasarenObject RemoteObject = (IRemoteQuasarenObject)iAlertChannel;
                            if (RemoteObject.RemoteNMSid == remoteChnQuasarenId)
                                return RemoteObject as ICamera;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A null list gives an empty result. Ids are resolved one by one in input order, and any
        /// id whose lookup gives null or a camera that is not an IPos is dropped, so the result can
        /// be shorter than the input.
        /// </summary>
        public static List<IPos> BuildIPos(List<int> StreamId)
        {
            List<IPos> pos_devices = new List<IPos>();
            if (StreamId != null)
            {
                ICamera cc;
                foreach (int t in StreamId)
                {
                    cc = BaseQuasarenRoot.Devices.GetCameraById(t);
                    if (cc is IPos)
                        pos_devices.Add((IPos)cc);
                }
            }
            return pos_devices;
        }
    }
}
