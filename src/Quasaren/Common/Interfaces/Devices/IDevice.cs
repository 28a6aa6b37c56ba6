/*
 * Describes one device that combines the IVssDevice, digital I/O, watchdog and object identity
 * contracts. A device keeps a list of ICameraStream channels, which ChannelAdd, ChannelRemove and
 * GetChannelId manage, and it looks cameras up by channel number, id or path. InitDevice and
 * RunAllCameras return a ReturnCode, and the two events carry DeviceEventHandler for
 * initialization and name changes.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.WatchDog;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDevice : IVssDevice, IDIOControl, IWatchDogElement, IQuasarenObject
    {
        String Name { get; set; }

        /// <summary>
        /// Owner of the device; the devices container sets itself here when the device is added.
        /// </summary>
        object Parent { get; set; }

        DeviceType Type { get; }

        IDecoder Decoder { get; }

        int ChannelsCount { get; }

        bool IsChannelManagementAllowed { get; }

        List<ICameraStream> Channels { get; }

        ReturnCode InitDevice();

        event DeviceEventHandler InitializeCompleted;
        event DeviceEventHandler NameChanged;

        DateTime ConfigStamp { get; set; }
        bool IsOnBoardPTZ { get; }
        bool IsOnBoardSerial { get; }
        bool IsCameraCanSpeak { get; }

        ICamera GetCamera(int chn);
        ICamera GetCameraById(int id);
        ICamera GetCameraByPath(String path);

        ReturnCode RunAllCameras();
        /// <summary>
        /// Takes a sender and DataFlowEventArgs in the shape of an event handler, but returns a
        /// ReturnCode, so callers can check the outcome of each frame.
        /// </summary>
        ReturnCode ProcessEventFrame(object sender, Quasaren.Common.Base.DataStream.DataFlowEventArgs e);
        void ChannelAdd(ICameraStream chn);
        /// <summary>
        /// Returns a bool, unlike ChannelAdd, which returns nothing.
        /// </summary>
        bool ChannelRemove(ICameraStream chn);
        int GetChannelId(ICameraStream chn);

        bool IsInFilter { get; set; }

        bool RemotePAKEnabled { get; }
        void SetDeviceInUseTimeStamp();
        bool IsDeviceInUse();
    }
}
