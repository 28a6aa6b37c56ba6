/*
 * Turns a live-stream message into a typed frame for the ReceiveLiveData event. The constructor
 * stores the message and channel, then builds the frame using the main or sub stream chosen by the
 * message's stream type. That stream's core caches the last video and audio extension info it saw.
 * Command frames, direct-display frames and other types give no MediaFrame.
 */
using Seldelor.Utilities.Date;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;

namespace Quasaren.Vss.Devices.Nvr6kClient.Events
{
    public class LiveDataEventArgs : MediaDataEventArgs
    {
        public LiveDataEventArgs(INvr6kChannel channel, MessageLiveStream data) : base(data)
        {
            // Frame and Channel are set before CreateMediaFrame runs because it reads both,
            // through IsSubstream and the stream choice. The base constructor cannot build the
            // frame, since neither is set yet.
            Frame = data;
            Channel = channel;
            MediaFrame = CreateMediaFrame(data);
        }

        internal MessageLiveStream Frame { get; private set; }

        public INvr6kChannel Channel { get; private set; }

        public bool IsSubstream => Frame.StreamHeaderInfo.StreamType == Native.ECMS_STREAM_TYPE.LIVE_SECOND_STREAM;

        protected override MediaData CreateMediaFrame(Message message)
        {
            MediaData ret = null;
            if (message is MessageLiveStream)
            {
                var msg = message as Messages.MessageLiveStream;
                VideoData video = null;
                AudioData audio = null;
                // The core is looked up for every frame, so a change of stream type picks the
                // other stream's cache.
                var core = (IsSubstream ? Channel.SubStream : Channel.MainStream) as INvr6kLiveStreamCore;
                switch (msg.FrameHeaderInfo.byFrameType)
                {
                    case Native.FRAME_TYPE.VIDEO:
                    case Native.FRAME_TYPE.PREDECOD:
                        video = new VideoData();
                        video.IsKeyFrame = msg.StreamHeaderInfo.IsKeyFrame;
                        video.StreamHeaderInfo = msg.StreamHeaderInfo;
                        // The extension length tells the layout. A length equal to the new
                        // structure's marshalled size updates VideoInfo, one equal to the old size
                        // updates VideoInfoOld, and any other length leaves both caches as they
                        // were.
                        if (msg.FrameHeaderInfo.byExtInfoLen == System.Runtime.InteropServices.Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO)))
                            core.VideoInfo = msg.FrameExtensionInfo.video_frame_ext_Info;
                        else if (msg.FrameHeaderInfo.byExtInfoLen == System.Runtime.InteropServices.Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO_OLD)))
                            core.VideoInfoOld = msg.OLDFrameExtensionInfo.video_frame_ext_Info;
                        // While VideoInfo has a zero width, size and codec come from VideoInfoOld
                        // instead.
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
                        // Audio fields are set only when this frame carries an extension.
                        // Otherwise the AudioData keeps its default values, Format None and zero
                        // numbers, even if the core has cached info.
                        if (msg.FrameHeaderInfo.byExtInfoLen == System.Runtime.InteropServices.Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO)))
                        {
                            core.AudioInfo = msg.FrameExtensionInfo.audio_frame_ext_info;
                            audio.Format = TranslateAudioType(core.AudioInfo.AudioCodec);
                            // The casts keep the low 8 and 16 bits in an unchecked context: a rate
                            // of 48000 passes unchanged, but 96000 would become 30464.
                            audio.BitsPerSample = (byte)core.AudioInfo.wBitsPerSample;
                            audio.Channels = core.AudioInfo.byChannels;
                            audio.SamplingRate = (ushort)core.AudioInfo.dwSamplesPerSec;
                        }
                        else if (msg.FrameHeaderInfo.byExtInfoLen == System.Runtime.InteropServices.Marshal.SizeOf(typeof(Native.FRAME_EXTENSION_INFO_OLD)))
                        {
                            core.AudioInfo = msg.OLDFrameExtensionInfo.audio_frame_ext_info;
                            audio.Format = TranslateAudioType(core.AudioInfo.AudioCodec);
                            audio.BitsPerSample = (byte)core.AudioInfo.wBitsPerSample;
                            audio.Channels = core.AudioInfo.byChannels;
                            audio.SamplingRate = (ushort)core.AudioInfo.dwSamplesPerSec;
                        }
                        ret = audio;
                        break;

                    case Native.FRAME_TYPE.CMD_FRAME:
                        break;
                    case Native.FRAME_TYPE.DIRECT_DISPLAY:
                        break;
                }

                if (ret != null)
                {
                    ret.TimestampMedia = msg.FrameHeaderInfo.ftDevTime.Time;
                    // A recording time that IsMinValue flags stays DateTime.MinValue rather than
                    // being converted. Other recording times are converted to local time, while
                    // TimestampMedia keeps the device time as given.
                    ret.Timestamp = msg.StreamHeaderInfo.ftRecTime.Time.IsMinValue() ? DateTime.MinValue : msg.StreamHeaderInfo.ftRecTime.Time.ToLocalTime();
                    ret.Data = msg.FrameData;
                }
            }

            return ret;
        }
    }
}
