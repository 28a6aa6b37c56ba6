// Stands in for the RsApi library (RsApi.Core, RsApiClient): the NVR vendor's HTTP event API client
// that NvrRs uses for analytics and storage events. Its assembly and its protocol are not in the
// tree, so the client never reaches a device: Start subscribes to nothing and the event callback is
// never called, as when the device does not answer the API. Only the members NvrRs uses are declared.
using System;
using RsApi.Core.Abstractions;
using RsApi.Core.Enums;

namespace RsApi.Core.Enums
{
    public enum LogType
    {
        Info,
        Warning,
        Error
    }

    /// <summary>The API's event kinds that NvrRs maps to analysis types.</summary>
    public enum ApiEventType
    {
        VideoMotionDetect,
        SmartMotionDetect,
        VideoLostDetect,
        FaceListDetectionDetect,
        LeftDetect,
        InvasionDetect,
        InterdictionDetect,
        PictureBlindDetect,
        ExceptionDetect,
        ERYDetect,
        FaceRecognizedDetect,
        FaceNotRecognizedDetect,
        PedestrianDetect,
        VehicleExist,
        TollgateInfoDetect,
        FaceDetect,
        StorageChanged
    }
}

namespace RsApi.Core.Abstractions
{
    public interface IApiLogger
    {
        void Log(string message, Exception ex, LogType level);
    }
}

namespace RsApiClient
{
    public class RSApiClient
    {
        readonly Action<int, bool, ApiEventType, string> callback;
        readonly IApiLogger logger;

        public RSApiClient(Action<int, bool, ApiEventType, string> callback, IApiLogger logger, object options)
        {
            this.callback = callback;
            this.logger = logger;
        }

        public void Start(string ip, string login, string password)
        {
            logger?.Log("RsApi client is not available here: no events from " + ip, null, LogType.Warning);
        }

        public void Stop()
        {
        }
    }
}
