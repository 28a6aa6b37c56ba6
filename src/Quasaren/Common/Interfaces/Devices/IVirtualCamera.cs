/*
 * A camera that plays back recordings of a BaseCamera for a user. It wraps a reader and a player
 * navigator, initialises and releases itself, and answers record queries by date and time. The
 * reader-related members report the current day and the last shared item stamp.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces.Devices.VirtualCamera;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IVirtualCamera : ICamera, ICameraStream, Vss.Interfaces.IIdentity, IQuasarenObject, IInit, IPlayable,IPlaybackStream
    {
        string CameraName { get; }
        ICamera BaseCamera { get; set; }
        User CurrentUser { get; set; }
        VirtualCameraState VirtualCameraStat { get; set; }

        global::Quasaren.Controller.Interfaces.IControllerPlayerNavigator Player { get; set; }

        void Release();
        void Initialize();
        Interfaces.IReader Reader { get; set; }

        void DestroyVirtualCamera(IRecorder irec);

        /// <summary>
        /// Takes the day and the hour, minute and second within it as separate arguments, plus a
        /// setPosition flag.
        /// </summary>
        void InitializeReader(DateTime selectDay, int hour, int min, int sec, bool setPosition);
        List<DateTimeAndCount> GetRecordedDate();
        DateTime GetTimeBeginRecord();
        DateTime GetTimeEndRecord();

        bool IsRemotePlayer { get; }
        string Info { get; }

        //reader-properties
        DateTime LastSharedItemStamp { get; }
        Base.Time.Day CurrentDay { get; }

        /// <summary>
        /// GetNextRecord and GetPrevRecord both take and return DateTime values, while IsRecord
        /// tests a single time.
        /// </summary>
        DateTime GetNextRecord(DateTime time);
        DateTime GetPrevRecord(DateTime time);
        bool IsRecord(DateTime time);
        bool OverwriteMode { get; set; }
        bool DoesPreviewRecordingExists();
        double Speed { get; set; }
        PlaybackSetup PlaybackConfig { get; }
        int Index { get; set; }
        bool Initialized { get; }
    }
}
