/*
 * Base for live and playback frame events: subclasses build MediaFrame from their message, and the
 * typed accessors cast it. The two translators map the device's codec codes onto the client's
 * format enums, with None for anything unmapped.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;

namespace Quasaren.Vss.Devices.Nvr6kClient.Events
{
    public abstract class MediaDataEventArgs : EventArgs
    {
        /// <summary>
        /// Subclass constructors call this after they set their own fields. Returning null leaves
        /// MediaFrame, AudioFrame and VideoFrame all null.
        /// </summary>
        protected abstract MediaData CreateMediaFrame(Message data);

        /// <summary>
        /// Both accessors use as, so the one that does not match the frame's type returns null.
        /// </summary>
        public AudioData AudioFrame { get => MediaFrame as AudioData; }

        public VideoData VideoFrame { get => MediaFrame as VideoData; }

        public MediaData MediaFrame { get; protected set; }

        /// <summary>
        /// The message is ignored here; subclasses set MediaFrame themselves.
        /// </summary>
        public MediaDataEventArgs(Message data) { }

        protected VideoFormat TranslateVideoType(VIDEO_CODEC_USE dvrCodec)
        {
            VideoFormat format;
            switch (dvrCodec)
            {
                case VIDEO_CODEC_USE.ECMS_VIDEO_ENCODE_TYPE_H264:
                    format = VideoFormat.H264;
                    break;
                case VIDEO_CODEC_USE.ECMS_VIDEO_ENCODE_TYPE_H265:
                    format = VideoFormat.H265;
                    break;
                case VIDEO_CODEC_USE.ECMS_VIDEO_ENCODE_TYPE_MJPEG:
                    format = VideoFormat.MJPEG;
                    break;
                default:
                    format = VideoFormat.None;
                    break;
            }
            return format;
        }

        /// <summary>
        /// HK711, HK722 and any unknown code give None, and AAC is never returned.
        /// </summary>
        protected AudioFormat TranslateAudioType(AUDIO_FORMAT dvrCodec)
        {
            AudioFormat format;
            switch (dvrCodec)
            {
                case AUDIO_FORMAT.AUDIO_FORMAT_ALAW:
                // The high and plain variants share one format.
                case AUDIO_FORMAT.AUDIO_FORMAT_HI_ALAW:
                    format = AudioFormat.Alaw;
                    break;

                case AUDIO_FORMAT.AUDIO_FORMAT_ULAW:
                case AUDIO_FORMAT.AUDIO_FORMAT_HI_ULAW:
                    format = AudioFormat.ULaw;
                    break;

                case AUDIO_FORMAT.AUDIO_FORMAT_HI_ADPCM:
                    format = AudioFormat.ADPCM;
                    break;

                case AUDIO_FORMAT.AUDIO_FORMAT_PCM:
                    format = AudioFormat.PCM;
                    break;

                default:
                    format = AudioFormat.None;
                    break;
            }
            return format;
        }
    }
}
