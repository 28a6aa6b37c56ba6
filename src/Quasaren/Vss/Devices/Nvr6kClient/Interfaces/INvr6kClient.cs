/*
 * Defines a recorder session: connection and login, the channel list, device queries and setters,
 * and events for live data, playback data, alarms, faces and connection changes. The internal core
 * adds the login result, the encryption helper, the open playback streams keyed by Guid, and the
 * calls that send requests to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;
using Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;

namespace Quasaren.Vss.Devices.Nvr6kClient.Interfaces
{
    public interface INvr6kClient
    {
        //info
        string User { get; }

        string Password { get; }

        bool IsEncrypted { get; }

        bool IsConnected { get; }

        bool IsAuthorized { get; }

        string FirmwareVersion { get; }

        string DeviceModel { get; }

        List<INvr6kChannel> Channels { get; }

        bool IsLoginLocked { get; }

        bool IsWaitingForRecordsInfo { get; }

        /// <summary>
        /// Outputs and Sensors share the InOutInfo shape, which is built from a configuration
        /// reply.
        /// </summary>
        InOutInfo Outputs { get; }
        InOutInfo Sensors { get; }

        ClientConfig Configuration { get; }

        event EventHandler<AlarmEventArgs> AlarmStatusChanged;

        event EventHandler<LiveDataEventArgs> ReceiveLiveData;

        event EventHandler<PlaybackDataEventArgs> ReceivePlaybackData;

        event EventHandler ConnectionLost;

        event EventHandler Connected;

        event EventHandler<LoginLockedEventArgs> DeviceLoginLocked;
        event EventHandler<AlarmFaceEventArgs> FaceDetected;

        event EventHandler<ChannelStatusEventArgs> ChannelStatusChanged;

        /// <summary>
        /// Returns a ConnectionState instead of a bool, so callers can tell a failed login from a
        /// locked device.
        /// </summary>
        ConnectionState Connect(string ipAddress, int port, string user, string password);

        void Disconnect();

        /// <summary>
        /// Channels are looked up by Guid, the same kind of id that InOutInfo items and face-match
        /// alarms carry.
        /// </summary>
        INvr6kChannel GetChannel(Guid id);

        string GetDeviceNameFromDevice();

        byte[] GetFaceImage(int id);

        /// <summary>
        /// Unlike GetFaceImage, this returns a FaceData that pairs the image with its id.
        /// </summary>
        FaceData GetFaceImageFromLog(INvr6kChannel channel, DateTime time, string idPicture);

        string GetLogsFromDevice(string dateFrom, string dateTo, string language);

        PhysicalAddress GetMAC();

        NetworkConfigResponse GetNetConfig();

        /// <summary>
        /// Get time from device 
        /// </summary>
        /// <returns></returns>
        DateTime GetTime();

        Content GetTimeInformation();

        bool SetTime(DateTime dateTime);

        bool SetNtp(bool ntpActive);

        List<string> GetStreamNamesFromDevice(string user);

        bool SetAlarmOut(int id, bool val);

        /// <summary>
        /// Update disk info for NVR or for the camera if it contains SD card.
        /// </summary>
        void UpdateDiscInfoFromDevice();

        NetPortConfigResponse GetNetPortConfig();
    }

    internal interface INvr6kClientCore: INvr6kClient
    {
        ECMS_LOGIN_SUCCESS_INFO LoginInfo { get; }
        DataEncrypt Encryption { get; }
        /// <summary>
        /// Holds the open playback streams in a concurrent dictionary keyed by Guid.
        /// </summary>
        System.Collections.Concurrent.ConcurrentDictionary<Guid, INvr6kPlaybackStream> PlaybackTasks { get; }
        /// <summary>
        /// SendQuestion returns the device's MessageResponse and has an overload that takes a
        /// timeout, while SendRequest returns only a bool.
        /// </summary>
        Messages.MessageResponse SendQuestion(Request.Request req);
        Messages.MessageResponse SendQuestion(Request.Request req, int timeout);
        bool SendRequest(Request.Request request, bool nextCmdId = true);
    }
}
