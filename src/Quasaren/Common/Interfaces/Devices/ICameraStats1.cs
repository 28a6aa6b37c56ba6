/*
 * Holds runtime statistics for a camera stream: time stamps of the last play, stop, motion,
 * communication and recorded frame; bandwidth split into video, audio, events and unknown data,
 * each with an average; frame rates; GOP and VirtualGOP; the buffer level; and the last video and
 * audio frame headers. The five stamps, VideoFPS and TotalFPS have setters, while
 * TimeStampSettingsChanged, bandwidth, the averages, GOP and Buffer are read-only.
 */
using Quasaren.Common.Base.DataStream;
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ICameraStats1
    {
        DateTime TimeStampLastPlayStart { get; set; }
        DateTime TimeStampLastStopPlaying { get; set; }
        DateTime TimeStampLastMotion { get; set; }
        DateTime TimeStampLastComunicate { get; set; }
        DateTime TimeStampLastFrameRecorded { get; set; }

        DateTime TimeStampSettingsChanged { get; }

        Int32 BandwidthVideo { get; }
        Int32 BandwidthAudio { get; }
        Int32 BandwidthEvents { get; }
        Int32 BandwidthUnknown { get; }
        Int32 Bandwidth { get; }
        Int32 BandwidthVideoAverage { get; }
        Int32 BandwidthAudioAverage { get; }
        Int32 BandwidthEventsAverage { get; }
        Int32 BandwidthUnknownAverage { get; }
        Int32 BandwidthAverage { get; }

        Int32 VideoFPS { get; set; }
        Double VideoFPSAverage { get; }
        Double AudioFPSAverage { get; }
        Int32 TotalFPS { get; set; }

        Int32 GOP { get; }
        Int32 VirtualGOP { get; }

        Double Buffer { get; }

        HeadFrameVideo VideoInfo { get; }
        HeadFrameAudio AudioInfo { get; }
    }
}
