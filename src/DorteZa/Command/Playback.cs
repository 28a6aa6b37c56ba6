using System;
using System.Collections.Generic;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;

namespace DorteZa.Command
{
    /// <summary>
    /// Live frames of one stream, asked for a while (Timeout, seconds) at most FPS frames a second.
    /// </summary>
    [Serializable]
    public class LiveDataRequest
    {
        public string Path { get; set; }
        public int Timeout { get; set; }
        public int FPS { get; set; }
        public bool EnableAudio { get; set; }
    }

    /// <summary>
    /// A request about the recordings of one stream (or a playback session opened on it).
    /// </summary>
    [Serializable]
    public class PlaybackRequest
    {
        public string Path { get; set; }
        public bool IsVideoExport { get; set; }
    }

    /// <summary>
    /// Count frames forward or backward from Time; State Close ends the playback stream.
    /// </summary>
    [Serializable]
    public class PlaybackDataRequest : PlaybackRequest
    {
        public ECameraState State { get; set; }
        public DateTime Time { get; set; }
        public int Count { get; set; }
        public bool EnableAudio { get; set; }
        public int Speed { get; set; }
        public bool FullFrameOnly { get; set; }
    }

    [Serializable]
    public class PlaybackPictureRequest : PlaybackRequest
    {
        public DateTime Time { get; set; }
    }

    [Serializable]
    public class PlaybackRecordsListRequest : PlaybackRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    [Serializable]
    public class PlaybackRecordExistsRequest : PlaybackRequest
    {
        public DateTime Time { get; set; }

        public PlaybackRecordExistsRequest() { }

        public PlaybackRecordExistsRequest(string path, DateTime time)
        {
            Path = path;
            Time = time;
        }
    }

    public enum PlaybackResponseCode
    {
        Ok = 0,
        Error = 1,
        NoData = 2,
        AccessDenied = 3,
        LimitExceeded = 4,

        OK = Ok,
        Suceeded = Ok,
        Failed = Error,
    }

    [Serializable]
    public class PlaybackResponse
    {
        public string Path { get; set; }
        public PlaybackResponseCode Code { get; set; }
        public ECameraState State { get; set; }
    }

    [Serializable]
    public class PlaybackDaysListResponse
    {
        public string Path { get; set; }
        public List<DateTime> RecordsDays { get; set; }
    }

    [Serializable]
    public class PlaybackRecordsListResponse
    {
        public string Path { get; set; }
        public RecRange RecordsRange { get; set; }
    }

    /// <summary>
    /// A picture of a live stream, answered with a DataRespond carrying a DataPackage.
    /// </summary>
    [Serializable]
    public class PictureRequest
    {
        public string Path { get; set; }
        public ImageSize Size { get; set; }
    }

    /// <summary>
    /// One frame of a stream: its header fields and its payload.
    /// </summary>
    [Serializable]
    public class DataPackage
    {
        public string StreamPath { get; set; }
        public StreamType StreamType { get; set; }
        public FrameType FrameType { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool InMotion { get; set; }
        public bool InPanic { get; set; }
        public byte[] Data { get; set; }

        protected void CopyFrom(DataFrame df)
        {
            StreamType = df.head.StreamType;
            FrameType = df.head.FrameType;
            TimeStamp = df.head.TimeStamp;
            InMotion = df.IsInMotion;
            InPanic = df.IsInPanic;
            Data = df.data;
        }
    }

    [Serializable]
    public class LiveDataPackage : DataPackage
    {
        public static LiveDataPackage Create(DataFrame df)
        {
            var pkg = new LiveDataPackage();
            pkg.CopyFrom(df);
            return pkg;
        }
    }

    [Serializable]
    public class PlaybackDataPackage : DataPackage
    {
        public static PlaybackDataPackage Create(DataFrame df)
        {
            var pkg = new PlaybackDataPackage();
            pkg.CopyFrom(df);
            return pkg;
        }
    }

    /// <summary>
    /// Back-channel audio for the camera at Path.
    /// </summary>
    [Serializable]
    public class AudioBackQuestionPackage
    {
        public string Path { get; set; }
        public short[] data { get; set; }
    }
}
