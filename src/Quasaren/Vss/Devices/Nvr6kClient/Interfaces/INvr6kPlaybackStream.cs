/*
 * Public contract for reading a live stream's recordings: finding days and records, initializing
 * for a day, buffering, and stepping through frames. The internal core adds the codec caches that
 * PlaybackDataEventArgs fills.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;

namespace Quasaren.Vss.Devices.Nvr6kClient.Interfaces
{
    public interface INvr6kPlaybackStream
    {
        INvr6kLiveStream LiveChannel { get; }

        bool IsForward { get; }

        int BufferLoad { get; }

        int BufferSize { get; }

        bool DataReady { get; }

        bool IsLimitConnectionsExceeded { get; }

        List<DateTime> GetAvailableDays();

        /// <summary>
        /// The overloads differ only in whether a RECORD_TYPE filter is passed.
        /// </summary>
        MessageEventSearch GetDayRecordInfo(DateTime date);

        MessageEventSearch GetDayRecordInfo(DateTime date, RECORD_TYPE recordTypes);

        List<RECORD_EVENT_LOG> GetSingleDayDetails(DateTime date);

        List<RECORD_EVENT_LOG> GetSingleDayDetails(DateTime date, RECORD_TYPE recordTypes);

        /// <summary>
        /// Forward reads take a lower time bound, and GetPrevFullFrame has an overload with an
        /// upper bound.
        /// </summary>
        MediaData GetNextFrame(DateTime minDateTime);

        MediaData GetNextFullVideo(DateTime minDateTime);

        MediaData GetPrevFullFrame();

        MediaData GetPrevFullFrame(DateTime timeMax);

        bool Initialize(DateTime selectDay);

        /// <summary>
        /// Initialize also has an overload with a timeout.
        /// </summary>
        bool Initialize(DateTime selectDay, int timeout);

        void LoadBuffer();

        void Release();

        void SetKeyFrameMode(bool enabled);
    }

    internal interface INvr6kPlaybackStreamCore: INvr6kPlaybackStream
    {
        VIDEO_FRAME_EXT_INFO VideoInfo { get; set; }
        AUDIO_FRAME_EXT_INFO AudioInfo { get; set; }
        VIDEO_FRAME_EXT_INFO_OLD VideoInfoOld { get; set; }

    }
}
