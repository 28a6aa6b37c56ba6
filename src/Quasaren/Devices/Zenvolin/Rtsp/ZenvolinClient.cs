/*
 * An RTSP client that carries a camera's "event" media track next to its video and audio tracks,
 * and sends vendor configuration commands over the session. During DESCRIBE, ParseMediaDescribe
 * marks the event media as supported. CreateSetupTrack then builds a SETUP for it and stores the
 * request's CSeq, and PrepareStream uses that CSeq to pick the reply that sets the event track's
 * transport. InitTracks reserves ports for the track in multicast mode and clears its buffer.
 * Interleaved packets that the base client does not claim are passed to the event track's
 * participant. The SendCommand overloads wrap configuration objects in CmdExt or CmdExtSub
 * requests and can wait for a ZenvolinResponse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Net;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.Net.RtspClient;
using Quasaren.Net.TorreTo;
using System.Net.Sockets;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class ZenvolinClient : RtspClient
    {
        #region members

        /// <summary>
        /// This one event track object belongs to the client for its whole life. InitTracks clears
        /// it, Close closes it and Dispose disposes it, so replacing it through the property also
        /// changes what those calls act on.
        /// </summary>
        RtspTrackEventZenvolin eventZenvolinTrack;

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenvolinClient"/> class.
        /// </summary>
        public ZenvolinClient()
            :
            base(null, RtspClientSetup.NeedVideo | RtspClientSetup.NeedAudio)
        {
            // The base client is asked only for video and audio. The event track is built here,
            // holding a reference to this client, and every step it takes goes through the
            // overrides below.
            eventZenvolinTrack = new RtspTrackEventZenvolin(this);
        }

        #endregion constructor

        #region properties

        public RtspTrackEventZenvolin EventZenvolinTrack
        {
            get { return eventZenvolinTrack; }
            set { eventZenvolinTrack = value; }
        }

        #endregion properties

        protected TrackInfo GetEventTrackInfo()
        {
            // The track count is read once, and indexes run from 0 to count - 1. If the session
            // has no tracks, the loop is skipped and null is returned.
            uint trackCount = RtspSession.GetTrackCount();

            for (uint i = 0; i < trackCount; ++i)
            {
                TrackInfo ti = RtspSession.GetTrackInfo(i);

                // The ZENVOLIN event stream is found by its SDP media name "event". The first match is
                // returned, or null if there is none.
                if (ti.MediaAttribute.Media == "event")
                {                    
                        return ti;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the rtsp session.
        /// </summary>
        /// <value>The rtsp session.</value>
        public new ZenvolinSession RtspSession
        {
            // The 'as' cast gives null when the base session is not a ZenvolinSession;
            // CreateRtspSession below supplies one for this client.
            get { return base.RtspSession as ZenvolinSession; }
        }

        #region Create Session

        /// <summary>
        /// Creates the rtsp session.
        /// </summary>
        /// <returns></returns>
        protected override ClientSession CreateRtspSession()
        {
            // The Zenvolin session type supplies CreateExt, CreateExtSub and CreateSetup, which
            // the command and setup code in this class relies on.
            return new ZenvolinSession();
        }
        #endregion Create Session

        #region Create Command

        /// <summary>
        /// Creates the setup track.
        /// </summary>
        /// <param name="ti">The ti.</param>
        /// <returns></returns>
        protected override CmdSetup CreateSetupTrack(TrackInfo ti)
        {
            // The base builds SETUP for the tracks it supports. Only when it returns null is the
            // event track checked, so the base keeps priority for any track it knows.
            CmdSetup cmdSetup = base.CreateSetupTrack(ti);

            // The base client only sets up the tracks it knows, so a null result for an "event"
            // track is handled here. The CSeq is kept so that PrepareStream can match the SETUP
            // reply to this track.
            if (cmdSetup == null && ti.MediaAttribute.Media == "event")
            {
                // The event track's RTP port goes into the SETUP request. In multicast mode this
                // is the pair InitTracks reserved; in other modes the track keeps whatever ports
                // it already had.
                cmdSetup = RtspSession.CreateSetup(ti, (uint)eventZenvolinTrack.MediaPorts.rtp, false);            

                eventZenvolinTrack.cSeqSetupReq = cmdSetup.GetCSeq().SequenceNumber;
            }

            return cmdSetup;
        }

        #endregion Create Commands

        #region Send For All 2

        #region Events

        protected override bool PrepareStream(int cseq, HFTransport trans)
        {
            // Base tracks get the first chance to claim the reply, and only a CSeq none of them
            // claims is compared with the event track's stored one.
            if (base.PrepareStream(cseq, trans))
                return true;

            // Only the SETUP reply whose CSeq was recorded for the event track prepares that
            // track's transport.
            if (cseq == eventZenvolinTrack.cSeqSetupReq)
                return eventZenvolinTrack.PrepareStream(trans);

            return false;
        }

        #endregion Events
        #endregion Send For All 2

        #region Process Tracks

        protected override void InitTracks()
        {
            // Base tracks are set up first, and the event track is then prepared the same way for
            // each new session.
            base.InitTracks();

            // ---- setup event
            if (ConnectionType == StreamingMode.RtpUdpMulticast)
            {
                // For UDP multicast a free UDP port pair is reserved for the event track. In other
                // streaming modes its ports are not changed here.
                eventZenvolinTrack.MediaPorts = GetFreePortPair(SocketType.Dgram, ProtocolType.Udp);
            }
            // The buffer is cleared on each init, so events left from an earlier session are not
            // delivered after a reconnect.
            eventZenvolinTrack.ClearBuffer();
        }
        
        #region Receive Events

        protected override bool RtspInterleavedFrameReceived(RtspInterleaved interleaved)
        {
            // The base client handles the video and audio channels first. The event track is
            // checked only when the base returns false.
            if (base.RtspInterleavedFrameReceived(interleaved))
                return true;

            // Interleaved packets the base client does not claim are checked against the event
            // track's RTP and RTCP channels. If no participant exists yet, the data is dropped but
            // still counted as handled.
            if (eventZenvolinTrack.IsInitialized && interleaved.Channel == eventZenvolinTrack.mediaStream.interleavedRTP)
            {
                if (eventZenvolinTrack.mediaStream.Participiant != null)
                    eventZenvolinTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            else
                if (eventZenvolinTrack.IsInitialized && interleaved.Channel == eventZenvolinTrack.mediaStream.InterleavedRTCP)
                {
                    if (eventZenvolinTrack.mediaStream.Participiant != null)
                        eventZenvolinTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                    return true;
                }                

            return false;
        }

        protected override void RtspResponseReceivedCallback(RtspResponse response)
        {
            base.RtspResponseReceivedCallback(response);
        }

        #endregion Receive Events

        protected override void ParseMediaDescribe(TrackInfo ti)
        {
            // The base parses the media first; the event media is then handled on top of that
            // result.
            base.ParseMediaDescribe(ti);

            SdpMedia media = ti.MediaAttribute;

            if (media.Media == "event")
            {
                // The event media is marked supported so that SETUP is requested for it.
                ti.IsSupported = true;                                

                if (media != null && media.MediaFormats != null)
                {
                    foreach (String fmt in media.MediaFormats)
                    {
                        // находим ключ в секции
                        SdpAttribute attrKey = media.FindRtpMap(fmt);

                        if (attrKey != null && attrKey.KeyValueList.Count > 0)
                        {
                            int ind = attrKey.KeyValueList[0].Key.IndexOf("EVENT-ZENVOLIN");
                        }
                    }
                }
            }
        }
        #endregion Process Tracks       

        protected override void OnResponseReceived(RtspResponse response)
        {
            if (response is ZenvolinResponse)
            {                                
                var cmdResponse = ((ZenvolinResponse)response).HeaderZenvolinCommand;
            }

            base.OnResponseReceived(response);
        }

        #region Send Commands

        /// <summary>
        /// The SendCommandToDevice overloads send CmdExt, while SendCommandToCamera sends
        /// CmdExtSub. Overloads without a timeout wait 2000 ms, and any reply that is not an
        /// ZenvolinResponse counts as failure.
        /// </summary>
        public bool SendCommandToDevice(IZenvolinConfig[] config)
        {
            // The overloads without a response report only whether the request was sent, without
            // waiting for a reply.
            CmdExt cmd = RtspSession.CreateExt();
            cmd.HeaderCommand.Commands.AddRange(config);            
            
            return RtspSession.Send(cmd);
        }

        public bool SendCommandToDevice(IZenvolinConfig config)
        {
            CmdExt cmd = RtspSession.CreateExt();            
            cmd.HeaderCommand.Commands.Add(config);
            return RtspSession.Send(cmd);
        }
        
        public bool SendCommandToDevice(IZenvolinConfig[] config, out ZenvolinResponse response)
        {            
            return SendCommandToDevice(config, out response, 2000);
        }

        public bool SendCommandToDevice(IZenvolinConfig[] config, out ZenvolinResponse response, int timeout)
        {
            if (this != null)
            {
                CmdExt cmd = RtspSession.CreateExt();
                cmd.HeaderCommand.Commands.AddRange(config);

                // SendAndGetResponse waits up to timeout milliseconds. A null result, or a reply
                // of another type, leaves response null and the method returns false.
                response = SendAndGetResponse(cmd, timeout) as ZenvolinResponse;
            }
            else
                response = null;

            if (response == null)
                return false;

            return true;
        }

        public bool SendCommandToDevice(IZenvolinConfig config, out ZenvolinResponse response)
        {
            return SendCommandToDevice(config, out response, 2000);
        }

        public bool SendCommandToDevice(IZenvolinConfig config, out ZenvolinResponse response, int timeout)
        {
            CmdExt cmd = RtspSession.CreateExt();
            cmd.HeaderCommand.Commands.Add(config);

            response = SendAndGetResponse(cmd, timeout) as ZenvolinResponse;

            if (response == null)
                return false;

            return true;
        }
        
        public bool SendCommandToCamera(IZenvolinConfig[] config)
        {
            CmdExtSub cmd = RtspSession.CreateExtSub();
            cmd.HeaderCommand.Commands.AddRange(config);

            return RtspSession.Send(cmd);
        }

        public bool SendCommandToCamera(IZenvolinConfig config)
        {
            CmdExtSub cmd = RtspSession.CreateExtSub();
            cmd.HeaderCommand.Commands.Add(config);
            return RtspSession.Send(cmd);
        }

        public bool SendCommandToCamera(IZenvolinConfig[] config, out ZenvolinResponse response)
        {
            return SendCommandToCamera(config, out response, 2000);
        }

        public bool SendCommandToCamera(IZenvolinConfig[] config, out ZenvolinResponse response, int timeout)
        {
            // The camera class reads its audio, motion and video format settings through these
            // CmdExtSub overloads, using the two-second default timeout.
            CmdExtSub cmd = RtspSession.CreateExtSub();
            cmd.HeaderCommand.Commands.AddRange(config);

            response = SendAndGetResponse(cmd, timeout) as ZenvolinResponse;

            if (response == null)
                return false;

            return true;
        }

        public bool SendCommandToCamera(IZenvolinConfig config, out ZenvolinResponse response)
        {
            return SendCommandToCamera(config, out response, 2000);
        }

        public bool SendCommandToCamera(IZenvolinConfig config, out ZenvolinResponse response, int timeout)
        {
            CmdExtSub cmd = RtspSession.CreateExtSub();
            cmd.HeaderCommand.Commands.Add(config);

            response = SendAndGetResponse(cmd, timeout) as ZenvolinResponse;

            if (response == null)
                return false;

            return true;
        }
        #endregion Send Commands

        #region IDisposable Members

        public override void Close(bool stopConnection = true)
        {
            // The base session is closed first. The event track is then closed, so its buffers are
            // not fed after the connection stops.
            base.Close(stopConnection);
            // The event track is owned by this client and is closed and disposed along with it.
            eventZenvolinTrack.Close();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The event track is disposed only on an explicit Dispose and not from a
                // finalizer, and this happens before the base client releases its own resources.
                eventZenvolinTrack.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion IDisposable Members
    }
}
