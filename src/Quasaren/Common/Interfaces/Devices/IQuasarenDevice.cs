using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Net;

namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Connection to a remote QUASAREN server, seen as an IP device with streams, I/O points, playback
    /// and POS commands.
    /// </summary>
    public interface IQuasarenDevice : IDeviceIP, IInit, IDIOControl, WatchDog.IWatchDogElement, IPointsProvider, IVssDeviceIP, IWebAddress, IRemoteQuasarenObject
    {
        /// <summary>
        /// Updates the QUASAREN.
        /// </summary>
        /// <returns></returns>
        ReturnCode Update();
        /// <summary>
        /// Gets the version of the server that is connected.
        /// </summary>
        /// <value>
        /// The Version of the Server.
        /// </value>
        System.Version ServerVersion { get; }
        /// <summary>
        /// Gets or sets the ports.
        /// </summary>
        /// <value>
        /// The ports.
        /// </value>
        int QuasarenPort { get; set; }

        /// <summary>
        /// Port used for playback connections, kept apart from QuasarenPort.
        /// </summary>
        int QuasarenPlaybackPort { get; set; }
        /// <summary>
        /// Gets or sets the rtsp port.
        /// </summary>
        /// <value>
        /// The rtsp port.
        /// </value>
        int RtspPort { get; set; }
        /// <summary>
        /// Gets the time server.
        /// </summary>
        /// <value>
        /// The time server.
        /// </value>
        System.DateTime TimeServer { get; }
        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        string Message { get; }
        /// <summary>
        /// Tells whether TimeServer carries time zone information, so callers know how to compare
        /// it with local time.
        /// </summary>
        bool IsTimeZoneAware { get; }

        //commands to server

        /// <summary>
        /// Adds the new stream.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <returns></returns>
        bool AddNewStream(global::Quasaren.Common.Net.ServerStreamInfo info);

        /// <summary>
        /// Removes the stream.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="removeRecordSpace">if set to <c>true</c> [remove record space].</param>
        /// <returns></returns>
        bool RemoveStream(string path, bool removeRecordSpace);

        /// <summary>
        /// Removes the stream.
        /// </summary>
        /// <param name="camera">The camera.</param>
        void RemoveStream(ICamera camera);

        /// <summary>
        /// Orders to repaint.
        /// </summary>
        void OrderToRepaint();
        /// <summary>
        /// Gets the stream list from server.
        /// </summary>
        /// <value>
        /// The stream list from server.
        /// </value>
        ServerDeviceList StreamListFromServer { get; }
        /// <summary>
        /// Gets or sets the recived server io list.
        /// </summary>
        /// <value>
        /// The recived server io list.
        /// </value>
        ServerIOList RecivedServerIOList { get; set; }
        /// <summary>
        /// Sends the ask chanell list.
        /// </summary>
        /// <returns></returns>
        bool SendAskChannellList();

        //helpers method

        /// <summary>
        /// Determines whether [is stream exist] [the specified stream name].
        /// </summary>
        /// <param name="streamName">Name of the stream.</param>
        /// <returns></returns>
        bool IsStreamExist(string streamName);
        /// <summary>
        /// Gets the stream by path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        ICameraStream GetStreamByPath(string path);
        /// <summary>
        /// Determines whether [is IO exist] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        bool IsIOExist(string path);
        /// <summary>
        /// Sets the panic request.
        /// </summary>
        void PanicRequest();
        /// <summary>
        /// Gets a value indicating whether this instance is panic.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is panic; otherwise, <c>false</c>.
        /// </value>
        bool IsPanic { get; }

        /// <summary>
        /// Converts to server.
        /// </summary>
        /// <returns></returns>
        IQuasarenDevice ConvertToServer();
        /// <summary>
        /// Converts to client.
        /// </summary>
        /// <returns></returns>
        IQuasarenDevice ConvertToClient();

        /// <summary>
        /// Gets or sets the remote desktop login.
        /// </summary>
        /// <value>
        /// The remote desktop login.
        /// </value>
        string RemoteDesktopLogin { get; set; }
        /// <summary>
        /// Gets or sets the remote desktop password.
        /// </summary>
        /// <value>
        /// The remote desktop password.
        /// </value>
        string RemoteDesktopPassword { get; set; }

        //playback

        /// <summary>
        /// Records the exists.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        bool RecordExists(string path, System.DateTime time);

        /// <summary>
        /// Sends the pos command.
        /// </summary>
        /// <param name="pos">The position.</param>
        /// <returns></returns>
        bool SendPosCommand(object pos);

        /// <summary>
        /// Unlike SendPosCommand, this waits up to the given timeout for a reply object.
        /// </summary>
        object SendPosRequest(object pos,int timeout);
    }
}
