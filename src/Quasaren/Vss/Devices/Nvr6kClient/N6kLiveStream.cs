/*
 * Manages one channel's live video, live audio and talkback sessions on the NVR, for either the
 * main or the sub stream. Each session is open while its Guid field is non-empty. Every request
 * carries that Guid together with a shared routeGuid and goes through the client session taken
 * from the channel's device. The open methods first create a Guid and send a request that waits
 * for a reply. On a success reply they keep the Guid; on an error reply or an undelivered request
 * they clear it. When the request was delivered but no reply came back, they send a stop to undo
 * the server-side open. Busy and offline are timestamped flags that expire after the 30000
 * timeout.
 */
using System;
using System.Diagnostics;
using System.Linq;

using Seldelor.Utilities.Interfaces.Logging;
using Seldelor.Utilities.Date;

using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Common;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    class N6kLiveStream : INvr6kLiveStreamCore, INvr6kLiveStream
    {
        private Guid TaskGuid_Live; // Guid for Live stream from server
        private ILogger _logger;

        public N6kLiveStream(N6kChannel channel, ILogger logger, bool substream)
        {
            _logger = logger;
            Channel = channel;
            IsSubStream = substream;
        }

        public INvr6kChannel Channel { get; init; }
        public bool IsSubStream { get; init; }

        /// <summary>
        /// Setting true stores DateTime.Now and setting false stores MinValue. The getter reports
        /// busy until IsTimeout(30000) says the stamp has expired, so the flag clears on its own
        /// without a reset.
        /// </summary>
        private DateTime timestampStreamBusy = DateTime.MinValue;
        public bool IsBusy
        {
            get => !timestampStreamBusy.IsTimeout(30000);
            private set => timestampStreamBusy = value ? DateTime.Now : DateTime.MinValue;
        }

        /// <summary>
        /// Same timestamp scheme as IsBusy. While this reads true, the close methods drop their
        /// Guids locally and send no stop request.
        /// </summary>
        private DateTime timestampStreamOffline = DateTime.MinValue;
        public bool IsOffline
        {
            get => !timestampStreamOffline.IsTimeout(30000);
            private set => timestampStreamOffline = value ? DateTime.Now : DateTime.MinValue;
        }

        public bool IsLiveOpen => IsLiveVideoOpen;
        /// <summary>
        /// Live video counts as open exactly when TaskGuid_Live is non-empty; the open and close
        /// methods rely on this instead of a separate flag.
        /// </summary>
        public bool IsLiveVideoOpen => TaskGuid_Live.Equals(Guid.Empty) ? false : true;
        Guid _talkBackGuid = Guid.Empty;

        Guid liveAudioGuid = Guid.Empty;
        public bool IsLiveAudioOpen { get => liveAudioGuid.Equals(Guid.Empty) ? false : true; set { } }

        /// <summary>
        /// Sent with every play, stop and talkback request on this stream; ClearConnectionResources
        /// replaces it with a fresh value.
        /// </summary>
        internal Guid routeGuid = Guid.NewGuid();

        DateTime talkBakcTimeStamp = DateTime.Now;

        /// <summary>
        /// Yields null if the channel's device does not implement INvr6kClientCore, in which case
        /// every request method would fail on first use.
        /// </summary>
        public INvr6kClientCore ClientSession => Channel.Device as INvr6kClientCore;

        public ChannelList ChannelDetails => ((N6kChannel)Channel).ChannelDetails;

        public VIDEO_FRAME_EXT_INFO VideoInfo { get; set; }
        public AUDIO_FRAME_EXT_INFO AudioInfo { get; set; }
        public VIDEO_FRAME_EXT_INFO_OLD VideoInfoOld { get; set; }

        /// <summary>
        /// Audio is attempted only after video opens, and a failed audio open does not change the
        /// true result.
        /// </summary>
        public bool OpenLive(bool withAudio)
        {
            if (OpenLiveVideo())
            {
                if (withAudio)
                    OpenLiveAudio();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forgets all session Guids without sending stop requests and takes a new routeGuid, so
        /// later opens start from scratch.
        /// </summary>
        public void ClearConnectionResources()
        {
            TaskGuid_Live = Guid.Empty;
            liveAudioGuid = Guid.Empty;
            _talkBackGuid = Guid.Empty;
            routeGuid = Guid.NewGuid();
        }

        public INvr6kPlaybackStream CreatePlaybackStream()
        {
            return new N6kPlaybackStream(this, _logger);
        }

        /// <summary>
        /// Returns at once if audio is already open; a repeated call sends nothing.
        /// </summary>
        public bool OpenLiveAudio()
        {
            if (IsLiveAudioOpen)
                return true;

            // New Camera
            ECMS_STREAM_TYPE streamType = ECMS_STREAM_TYPE.LIVE_AUDIO_STREAM;
            // The Guid is set before sending so it can identify the session in a follow-up stop if
            // the reply is lost.
            liveAudioGuid = Guid.NewGuid();
            var request = new RequestPlayLive(ChannelDetails, ClientSession.LoginInfo, liveAudioGuid, routeGuid, streamType);

            var msg = ClientSession.SendQuestion(request) as MessageLiveStreamStart;

            if((msg != null && !msg.Result.IsError)) return true;

            // Error reply or undelivered request: the server holds nothing, so the Guid is
            // dropped. Delivered with no reply: the server may have opened audio, so a stop is
            // sent; if that stop also fails, the Guid stays set and IsLiveAudioOpen still reads
            // true.
            if ((msg != null && msg.Result.IsError) || !request.IsDelivered) liveAudioGuid = Guid.Empty;
            else if (request.IsDelivered)
            {
                // lost ack response. server has already opened audio. need to close.
                var stopRequest = new RequestStopLive(ChannelDetails, ClientSession.LoginInfo, liveAudioGuid, routeGuid, streamType);

                if (ClientSession.SendRequest(stopRequest, true))
                    liveAudioGuid = Guid.Empty;
                else
                    _logger.Debug($"Failed to send live audio stop request {this}");
            }
            _logger.Warning("Nvr6k can't play audio " + ToString());
            return false;
        }

        public bool CloseLiveAudio()
        {
            if (!IsLiveAudioOpen)
                return true;

            // With no authorized session, or with the stream marked offline, no stop can be sent,
            // so audio is only marked closed locally and the call counts as success.
            if (!ClientSession.IsAuthorized || IsOffline)
            {
                liveAudioGuid = Guid.Empty;
                return true;
            }

            ECMS_STREAM_TYPE streamType = ECMS_STREAM_TYPE.LIVE_AUDIO_STREAM;

            var request = new RequestStopLive(ChannelDetails, ClientSession.LoginInfo, liveAudioGuid, routeGuid, streamType);

            var msg = ClientSession.SendQuestion(request) as MessageStopStream;

            if (msg != null && !msg.Result.IsError)
            {
                liveAudioGuid = Guid.Empty;
                return true;
            }

            _logger.Warning("Nvr6k can't stop audio " + ToString());

            return false;
        }

        /// <summary>
        /// If the start request fails, the Guid stays set, so a repeat call returns true without
        /// resending.
        /// </summary>
        public bool OpenTalkBack()
        {
            if (!_talkBackGuid.Equals(Guid.Empty))
                return true;
            _talkBackGuid = Guid.NewGuid();
            var request = new RequestTalkBackStart(ChannelDetails, ClientSession.LoginInfo, _talkBackGuid, routeGuid, ECMS_STREAM_TYPE.TALKBACK_STREAM);
            return ClientSession.SendRequest(request,false);
        }

        public bool CloseTalkBack()
        {
            // The Guid is cleared before sending, so talkback counts as closed even if the stop
            // request is not sent.
            if (!_talkBackGuid.Equals(Guid.Empty))
            {
                var request = new RequestTalkBackStop(ChannelDetails, ClientSession.LoginInfo, _talkBackGuid, routeGuid, ECMS_STREAM_TYPE.TALKBACK_STREAM);
                _talkBackGuid = Guid.Empty;
                return ClientSession.SendRequest(request, true);
            }
            return true;
        }

        /// <summary>
        /// Sends only while talkback is open and returns false otherwise, without queuing the data.
        /// </summary>
        public bool TalkToCamera(byte[] encodedData)
        {
            if (!_talkBackGuid.Equals(Guid.Empty))
            {
                var request = new RequestTalkToDevice(ChannelDetails, ClientSession.LoginInfo, _talkBackGuid, routeGuid, ECMS_STREAM_TYPE.TALKBACK_STREAM, encodedData);
                return ClientSession.SendRequest(request, false);
            }
            return false;
        }

        public bool OpenLiveVideo()
        {
            if (IsLiveVideoOpen)
                return true;

            // New Camera
            TaskGuid_Live = Guid.NewGuid();
            // Sub stream uses the second live stream type; otherwise the first.
            ECMS_STREAM_TYPE streamType = IsSubStream ? ECMS_STREAM_TYPE.LIVE_SECOND_STREAM : ECMS_STREAM_TYPE.LIVE_FIRST_STREAM;
            var request = new RequestPlayLive(ChannelDetails, ClientSession.LoginInfo, TaskGuid_Live, routeGuid, streamType);

            var msg = ClientSession.SendQuestion(request) as MessageLiveStreamStart;

            if ((msg != null && !msg.Result.IsError))
            {
                _logger.Information("Nvr6k: live opend " + ToString());
                return true;
            }

            if ((msg != null && msg.Result.IsError) || !request.IsDelivered)
            {
                // Marks the stream as well as failing the call. For example, a
                // USER_ERROR_SYSTEM_BUSY reply sets IsBusy for the 30000 window, clears the Guid
                // and returns false; other error codes only clear the Guid.
                if (msg != null && msg.Result.Error == ErrorCode.USER_ERROR_SYSTEM_BUSY) IsBusy = true;
                else if (msg != null && msg.Result.Error == ErrorCode.USER_ERROR_NODE_NET_OFFLINE) IsOffline = true;
                TaskGuid_Live = Guid.Empty;
            }
            else if (request.IsDelivered)
            {
                // lost ack response. server has already opened live. need to close.
                var stopRequest = new RequestStopLive(ChannelDetails, ClientSession.LoginInfo, TaskGuid_Live, routeGuid, streamType);

                if (ClientSession.SendRequest(stopRequest, true))
                    TaskGuid_Live = Guid.Empty;
                else
                    _logger.Debug($"Failed to send live video stop request {this}");
            }
            _logger.Warning("Nvr6k can't play video time " + ToString() + " stream Type:" + streamType.ToString());
            return false;
        }

        public bool CloseLiveVideo()
        {
            var ret = false;

            if (!IsLiveVideoOpen)
                return true;

            // Drops the Guid locally as CloseLiveAudio does, but returns false, so callers can
            // tell that no stop was sent.
            if (!ClientSession.IsAuthorized || IsOffline)
            {
                TaskGuid_Live = Guid.Empty;
                return false;
            }

            ECMS_STREAM_TYPE streamType = IsSubStream ? ECMS_STREAM_TYPE.LIVE_SECOND_STREAM : ECMS_STREAM_TYPE.LIVE_FIRST_STREAM;
            
            var request = new RequestStopLive(ChannelDetails, ClientSession.LoginInfo, TaskGuid_Live, routeGuid, streamType);

            var msg = ClientSession.SendQuestion(request) as MessageStopStream;
            
            if (msg != null && !msg.Result.IsError)
            {
                TaskGuid_Live = Guid.Empty;
                _logger.Debug("Nvr6k: live closed " + ToString());
                ret = true;
            }
            else
            {
                _logger.Warning("Nvr6k can't stop video " + ToString());
            }

            return ret;
        }

        /// <summary>
        /// Busy and offline are reset only after the closes. While offline is still set, the closes
        /// drop their Guids locally instead of sending stops to an unreachable server.
        /// </summary>
        public void CloseLive()
        {
            CloseLiveVideo();
            CloseLiveAudio();
            CloseTalkBack();
            IsBusy = false;
            IsOffline = false;
        }

        /// <summary>
        /// IsOffline is set before the closes, so both take their local-only path and send no stop
        /// requests. Talkback is left open.
        /// </summary>
        public void SetOffline(bool offline)
        {
            IsOffline = offline;
            if (offline)
            {
                CloseLiveVideo();
                CloseLiveAudio();
            }
            
        }

        /// <summary>
        /// For example, a sub stream on "IPCamera 010" gives "IPCamera 010 (sub)".
        /// </summary>
        public override string ToString()
        {
            return ChannelDetails.cameraName + " (" + (IsSubStream ? "sub" : "main") +")";
        }

        private bool isMotionAlarm = false;
        private bool isSensorAlarm = false;
    }
}
