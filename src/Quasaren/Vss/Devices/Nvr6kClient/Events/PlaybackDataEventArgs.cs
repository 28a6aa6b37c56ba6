/*
 * Turns a recorded-stream message into a typed frame for the ReceivePlaybackData event. It follows
 * the live version, but the codec caches live on the playback stream itself, reached by casting
 * Channel to its core interface. Audio frames here always take their fields from the cache, so one
 * without extension data repeats the last known codec settings. Command frames, direct-display
 * frames and other types give no MediaFrame.
 */
using Seldelor.Utilities.Date;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Events
{
    public class PlaybackDataEventArgs : MediaDataEventArgs
    {
        public PlaybackDataEventArgs(INvr6kPlaybackStream channel, MessageRecOpenStream data) : base(data)
        {
            // CreateMediaFrame reads Channel, so Channel must be assigned before the frame is
            // built.
            Frame = data;
            Channel = channel;
            MediaFrame = CreateMediaFrame(data);
        }

        internal MessageRecOpenStream Frame { get; private set; }
        public INvr6kPlaybackStream Channel { get; private set; }

        protected override MediaData CreateMediaFrame(Message message)
        {
            MediaData ret = null;
            if (message is MessageRecOpenStream)
            {
                var msg = message as Messages.MessageRecOpenStream;
                VideoData video = null;
                AudioData audio = null;
                // This cache belongs to the playback stream and is separate from the live stream
                // caches that LiveDataEventArgs uses.
                var core = Channel as INvr6kPlaybackStreamCore;
                // Video frames and predecoded frames both become VideoData.
                switch(msg.FrameHeaderInfo.byFrameType)
                {
                    case Native.FRAME_TYPE.VIDEO:
                    case Native.FRAME_TYPE.PREDECOD:
                        video = new VideoData();
                        video.IsKeyFrame = msg.StreamHeaderInfo.IsKeyFrame;
                        video.StreamHeaderInfo = msg.StreamHeaderInfo;
                        // Only an extension length equal to one of the two marshalled structure
                        // sizes updates a cache. Any other length keeps the values already stored.
                        if (msg.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO)))
                            core.VideoInfo = msg.FrameExtensionInfo.video_frame_ext_Info;
                        else if (msg.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO_OLD)))
                            core.VideoInfoOld = msg.OLDFrameExtensionInfo.video_frame_ext_Info;
                        // A zero width in VideoInfo switches size and codec to the old-layout
                        // cache.
                        if (core.VideoInfo.swVideoWidth == 0)
                        {
                            video.Resolution = new System.Drawing.Size((int)core.VideoInfoOld.swVideoWidth, (int)core.VideoInfoOld.swVideoHeight);
                            video.Format = TranslateVideoType((Native.VIDEO_CODEC_USE)core.VideoInfoOld.dwVideoEncodeType);
                        }
                        else
                        {
                            video.Resolution = new System.Drawing.Size((int)core.VideoInfo.swVideoWidth, (int)core.VideoInfo.swVideoHeight);
                            video.Format = TranslateVideoType((Native.VIDEO_CODEC_USE)core.VideoInfo.dwVideoEncodeType);
                        }
                        ret = video;
                        break;

                    case Native.FRAME_TYPE.AUDIO:
                        audio = new AudioData();
                        // Audio reads the extension layout that the extension length names; without
                        // one the cached values are reused.
                        if (msg.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO)))
                            core.AudioInfo = msg.FrameExtensionInfo.audio_frame_ext_info;
                        else if (msg.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO_OLD)))
                            core.AudioInfo = msg.OLDFrameExtensionInfo.audio_frame_ext_info;
                        // The byte and ushort casts below drop the higher bits, as in the live
                        // handler.
                        audio.Format = TranslateAudioType(core.AudioInfo.AudioCodec);
                        audio.BitsPerSample = (byte)core.AudioInfo.wBitsPerSample;
                        audio.Channels = core.AudioInfo.byChannels;
                        audio.SamplingRate = (ushort)core.AudioInfo.dwSamplesPerSec;
                        ret = audio;
                        break;

                    case Native.FRAME_TYPE.CMD_FRAME:
                        break;
                    case Native.FRAME_TYPE.DIRECT_DISPLAY:
                        break;
                }

                // Null means the frame type had no mapping, so timestamps and payload are skipped
                // and MediaFrame stays null.
                if (ret != null)
                {
                    ret.TimestampMedia = msg.FrameHeaderInfo.ftDevTime.Time;
                    // A recording time that IsMinValue flags stays DateTime.MinValue, and other
                    // recording times become local time. The device frame time is stored
                    // unconverted.
                    ret.Timestamp = msg.StreamHeaderInfo.ftRecTime.Time.IsMinValue() ? DateTime.MinValue : msg.StreamHeaderInfo.ftRecTime.Time.ToLocalTime();
                    ret.Data = msg.FrameData;
                }
            }

            return ret;
        }

    }
}
