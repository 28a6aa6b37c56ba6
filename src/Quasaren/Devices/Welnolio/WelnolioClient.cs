/*
 * RTSP client that handles a metadata event track alongside the base client's tracks. Each
 * override lets the base act first and falls back to the event track. During SETUP it builds the
 * metadata request when the base returns none and records its CSeq; the response with that CSeq
 * then prepares the event transport, and interleaved frames on the track's RTP or RTCP channels
 * are fed to its participant. InitTracks gives the track UDP ports before setup, and Close and
 * Dispose also release it.
 */
using System;
using System.Net.Sockets;
using Quasaren.Net.RtspClient;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.Welnolio
{
    public class WelnolioClient : RtspClient
    {
        RtspTrackEvent eventTrack = null;
        /// <summary>
        /// Requests video and metadata from the base; the event track is created once here and
        /// reused for every connection of this client.
        /// </summary>
        public WelnolioClient() :
            base(null, RtspClientSetup.Video | RtspClientSetup.MetaData)
        {
            this.eventTrack = new RtspTrackEvent(this);
        }
        public RtspTrackEvent EventTrack
        {
            get { return eventTrack; }
            set { eventTrack = value; }
        }
        /// <summary>
        /// Returns the first track whose SDP media type is "metadata", or null if there is none.
        /// </summary>
        protected TrackInfo GetEventTrackInfo()
        {
            uint cnt = this.RtspSession.GetTrackCount();
            for (uint i=0;i<cnt;i++)
            {
                TrackInfo ti = this.RtspSession.GetTrackInfo(i);
                if (ti.MediaAttribute.Media == "metadata")
                {
                    return ti;
                }
            }
            return null;
        }
        protected override CmdSetup CreateSetupTrack(TrackInfo ti)
        {
            CmdSetup cmdseup = base.CreateSetupTrack(ti);
            // The base returns null for tracks it does not set up itself; only then is a metadata
            // track set up here on the event track's RTP port.
            if (cmdseup== null)
            {
                if (ti.MediaAttribute.Media == "metadata")
                {
                    cmdseup = this.RtspSession.CreateSetup(ti, (uint)this.eventTrack.MediaPorts.rtp, false);
                    // Stored so that PrepareStream can recognise the reply to this SETUP by its
                    // CSeq.
                    eventTrack.cSeqSetupReq = cmdseup.GetCSeq().SequenceNumber;
                }
            }
            return cmdseup;
        }
        protected override bool PrepareStream(int cseq, HFTransport trans)
        {
            // Replies the base does not claim are matched by CSeq against the event track's SETUP;
            // any other CSeq returns false.
            if (base.PrepareStream(cseq, trans))
                return true;
            else if (cseq == this.eventTrack.cSeqSetupReq)
                return this.eventTrack.PrepareStream(trans);
            else
                return false;
        }
        protected override void InitTracks()
        {
            base.InitTracks();
            // A free port pair is needed only for UDP; in other modes the event track's ports are
            // left as they were.
            if (this.ConnectionType == StreamingMode.Udp)
                this.eventTrack.MediaPorts = this.GetFreePortPair(SocketType.Dgram, ProtocolType.Udp);
            // Cleared on every initialisation so that data from an earlier session is not carried
            // into the new one.
            this.eventTrack.ClearBuffer();
        }
        protected override bool RtspInterleavedFrameReceived(RtspInterleaved interleaved)
        {
            // The base checks its own channels first; the event track's channels are compared only
            // once it is initialised.
            if (base.RtspInterleavedFrameReceived(interleaved))
                return true;
            else if (this.eventTrack.IsInitialized && interleaved.Channel == this.eventTrack.mediaStream.interleavedRTP)
            {
                // The frame counts as handled even when there is no participant to take it.
                if (this.eventTrack.mediaStream.Participiant != null)
                    this.eventTrack.mediaStream.Participiant.AddRtpData(interleaved.Data);
                return true;
            }
            else if (this.eventTrack.IsInitialized && interleaved.Channel == this.eventTrack.mediaStream.InterleavedRTCP)
            {
                if (this.eventTrack.mediaStream.Participiant != null)
                    this.eventTrack.mediaStream.Participiant.AddRtcpData(interleaved.Data);
                return true;
            }
            return false;
        }
        protected override void RtspResponseReceivedCallback(RtspResponse response)
        {
            base.RtspResponseReceivedCallback(response);
        }
        protected override void ParseMediaDescribe(TrackInfo ti)
        {
            base.ParseMediaDescribe(ti);
            // Metadata tracks are flagged as supported after the base has parsed their SDP
            // description.
            if (ti.MediaAttribute.Media == "metadata")
            {
                ti.IsSupported = true;
                Quasaren.Net.TorreTo.Sdp.SdpMedia md = ti.MediaAttribute;
                if (md != null)
                {
                    if (md.MediaFormats != null)
                    {
                        foreach (string i in md.MediaFormats)
                        {
                            Quasaren.Net.TorreTo.Sdp.SdpAttribute attr = md.FindRtpMap(i);
                            if (attr != null)
                            {
                                if (attr.KeyValueList.Count>0)
                                {
                                    Quasaren.Net.TorreTo.Sdp.AttributeKeyValue kv = attr.KeyValueList[0];
                                    string key = kv.Key;
                                    if (key.IndexOf("METADATA") != -1)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        public override void Close(bool stopConnection = true)
        {
            base.Close(stopConnection);
            // The event track is closed after the base connection; Dispose disposes it only when
            // disposing is true.
            this.eventTrack.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.eventTrack.Dispose();
            base.Dispose(disposing);
        }
    }
}
