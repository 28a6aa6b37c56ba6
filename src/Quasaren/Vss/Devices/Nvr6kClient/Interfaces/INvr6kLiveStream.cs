/*
 * Public view of one live stream of a channel. The internal core holds the stream's session, its
 * channel details, and the codec caches that LiveDataEventArgs reads and fills from frame
 * extensions.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Interfaces
{
    public interface INvr6kLiveStream
    {
        bool IsSubStream { get; }

        INvr6kChannel Channel { get; }

        bool IsBusy { get; }

        bool IsOffline { get; }

        bool IsLiveOpen { get; }

        bool IsLiveVideoOpen { get; }

        /// <summary>
        /// Audio is the only state with a public setter.
        /// </summary>
        bool IsLiveAudioOpen { get; set; }

        INvr6kPlaybackStream CreatePlaybackStream();
    }

    internal interface INvr6kLiveStreamCore: INvr6kLiveStream
    {
        INvr6kClientCore ClientSession { get; }
        ChannelList ChannelDetails { get; }
        /// <summary>
        /// VideoInfo and VideoInfoOld hold the new and old extension layouts, while audio has a
        /// single cache fed from both.
        /// </summary>
        VIDEO_FRAME_EXT_INFO VideoInfo { get; set; }
        AUDIO_FRAME_EXT_INFO AudioInfo { get; set; }
        VIDEO_FRAME_EXT_INFO_OLD VideoInfoOld { get; set; }
        void CloseLive();
        bool OpenLiveAudio();
        bool CloseLiveAudio();
        bool OpenLiveVideo();
        bool CloseLiveVideo();
        bool OpenLive(bool withAudio);
        void ClearConnectionResources();
        bool OpenTalkBack();
        bool CloseTalkBack();
        bool TalkToCamera(byte[] encodedData);
    }
}
