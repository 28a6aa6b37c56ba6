/*
 * Base for outgoing media tracks that turn encoded frames into buffered RTP packets and describe
 * themselves in SDP. The timestamped AddFrame has the subclass's CreateFrame packetize the data
 * and assigns a network time smoothed against the measured frame rate. It then lets subclasses
 * turn that time into an RTP timestamp in OnRtpFrameCreated, and hands the frame to the other
 * AddFrame, which numbers each packet, sets its payload type and stores the group in the
 * PacketBuffer. MediaDescription is built lazily and rebuilt on the next read after UpdateSdp.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;
using System;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public abstract class RtpMediaTrack : IRtpMediaTrack
    {
        protected bool isClosed = false;
        protected string name;
        protected SdpMedia sdpMedia;
        protected PacketBuffer packets = new PacketBuffer(30);
        /// <summary>
        /// Counts across all frames, so packet numbers continue from one frame into the next.
        /// </summary>
        protected uint seqNum = 0;
        protected DateTime creationTime = DateTime.Now;
        /// <summary>
        /// Subclasses overwrite this in their constructors; it goes into every packet and into the
        /// SDP format list.
        /// </summary>
        protected int payload = 98;
        protected string mime;
        protected string streamType = "unknown";
        protected long frameId;
        protected bool _clearOldFrames = true;

        private bool needUpdateSdp = true;

        protected DateTime timeCreate = DateTime.Now;

        private Average fpsAverage = new Average(5, 0);
        private FPS fps = new FPS();

        private DateTime timeLast = DateTime.MinValue;
        /// <summary>
        /// Smoothed stream time, held as an offset from DateTime.MinValue; the default MinValue
        /// means zero elapsed.
        /// </summary>
        private DateTime timeStream;
        /// <summary>
        /// Wall-clock time of the first frame since the last reset; MinValue means unset.
        /// </summary>
        private DateTime timeStart;
        public RtpMediaTrack() : this("")
        {
        }

        public RtpMediaTrack(string name)
        {
            this.name = name;
            int bufforSize = 30;
            packets = new PacketBuffer(bufforSize);
        }

        public static RtpMediaTrack CreateMediaTrack(Codec codec)
        {
            switch (codec)
            {
                case Codec.MPEG4:
                    return new RtpMediaTrackMPEG4ES();
                case Codec.MJPEG:
                    return new RtpMediaTrackMJPEG();
                case Codec.H264:
                    return new RtpMediaTrackH264();
                case Codec.H265_HEVC:
                    return new RtpMediaTrackH265();
                case Codec.PCM:
                    return new RtpMediaTrackPCM();
                case Codec.G711A:
                    return new RtpMediaTrackG711A();
                case Codec.G711U:
                    return new RtpMediaTrackG711U();
                case Codec.ADPCM:
                    return new RtpMediaTrackADPCM();
                case Codec.G726:
                    return new RtpMediaTrackG726();
                case Codec.QUASAREN_DATA:
                    return new RtpMediaTrackEvent();
                case Codec.AMRNB:
                    // AMRNB and any codec not listed fall through to null.
                    break;
            }
            return null;
        }

        protected abstract RtpFrame CreateFrame(byte[] data);
        public bool ClearOldFrames { get => _clearOldFrames; set => _clearOldFrames = value; }

        public long FrameCounter
        {
            get { return frameId; }
        }

        public int PacketBufferSize
        {
            get => packets.BufforSize;
            set => packets.Resize(value);
        }

        public DateTime LastFrameTime
        {
            get
            {
                return timeLast;
            }
        }

        public string Name
        {
            get
            {

                return name;
            }
            set
            {
                name = value;
                UpdateSdpControlName();
            }
        }

        public abstract Codec Codec { get; }
        public PacketBuffer Packets
        {
            get
            {
                return packets;
            }
        }

        public virtual bool Initialize()
        {
            frameId = 0;
            return true;
        }

        public bool AddFrame(RtpFrame frame, bool isKeyFrame)
        {
            RtpPacket packet = null;
            // frameId is below 1 only before the first frame after construction or Initialize, so
            // timeCreate marks the stream start.
            if (frameId < 1)
                timeCreate = DateTime.Now;
            var packetizedFrame = new RtpPacketizedFrame(isKeyFrame, frameId++);
            while ((packet = frame.GetNextPacket()) != null)
            {
                packet.SequenceNumber = UpdateSquenceNumber();
                packet.PayloadType = payload;
                packetizedFrame.Packets.Add(packet);
            }

            // If nothing was added within the IsTimeout(2000) period, the buffered frames are
            // dropped before the new one goes in.
            if (ClearOldFrames && Packets.TimestampLastAddFrame.IsTimeout(2000))
                Packets.Clear();

            Packets.AddFrame(packetizedFrame);
            return true;
        }

        public bool AddFrame(byte[] data, DateTime timestamp, bool isKeyFrame)
        {
            var frame = CreateFrame(data);
            if (frame != null)
            {
                if (timeStart == DateTime.MinValue)
                    timeStart = DateTime.Now;
                
                if (fps.Update())
                    fpsAverage.AddValue(fps.Result);

                double timeout = 1000;

                double time = (DateTime.Now - timeStart).TotalMilliseconds;
                
                // With a known rate, stream time advances one frame interval per frame; for
                // example, 25 fps gives 40 ms. Without a rate, timeout stays 1000 and stream time
                // does not move.
                if (fpsAverage.Result > 0)
                { 
                    timeout = 1000d / fpsAverage.Result;
                    timeStream = timeStream.AddMilliseconds(timeout);
                }

                // Positive when stream time lags the wall clock measured from timeStart, negative
                // when it runs ahead.
                double diffTimeout = time - (timeStream - DateTime.MinValue).TotalMilliseconds;

                // Drift within two intervals is left alone. Above 5000 ms, stream time returns to
                // zero and timeStart is cleared so the next frame sets a new reference. Otherwise
                // stream time moves a quarter interval toward the wall clock; at 40 ms intervals,
                // elapsed 1000 ms against stream 900 ms is 100 > 80, so 10 ms is added.
                if (Math.Abs(diffTimeout) > 2 * timeout)
                {
                    if (Math.Abs(diffTimeout) > 5000)
                    {
                        timeStream = DateTime.MinValue;
                        timeStart = DateTime.MinValue;
                    }
                    else if (diffTimeout > 0)
                    {
                        timeStream = timeStream.AddMilliseconds(timeout / 4);
                    }
                    else
                    {
                        timeStream = timeStream.AddMilliseconds(-timeout / 4);
                    }
                }


                // Keeps consecutive frames on distinct times, which matters while stream time is
                // not advancing, as before any frame rate is known.
                if (timeLast == timeStream)
                    timeStream = timeStream.AddMilliseconds(1);
                frame.TimestampNet = timeStream;

                timeLast = timeStream;
                OnRtpFrameCreated(frame);
                // The frame gets its time and passes through OnRtpFrameCreated before its packets
                // are numbered and buffered.
                return AddFrame(frame, isKeyFrame);
            }
            else
                return false;
        }

        protected uint UpdateSquenceNumber()
        {
            return seqNum++;
        }

        /// <summary>
        /// Changes the current description in place; if it has no control attribute, nothing
        /// happens.
        /// </summary>
        protected virtual void UpdateSdpControlName()
        {
            if (MediaDescription != null)
            {
                var sdpAttribute = MediaDescription.FindAttribute("control");
                if (sdpAttribute != null)
                    sdpAttribute.KeyValue.Value = Name;
            }

        }

        public virtual SdpMedia MediaDescription
        {
            get
            {
                // Rebuilds on demand, so any number of UpdateSdp calls between two reads cost one
                // rebuild.
                if (sdpMedia == null || needUpdateSdp)
                    RecreateSdpMedia();
                return sdpMedia;
            }
        }

        protected virtual void OnRtpFrameCreated(RtpFrame frame)
        {
        }

        protected void RecreateSdpMedia()
        {
            sdpMedia = CreateSdpMedia();
            needUpdateSdp = false;
        }

        /// <summary>
        /// Base description: media type from streamType, port "0", RTP/AVP, the payload number as
        /// the only format, and a default connection field; subclasses append rtpmap and control.
        /// </summary>
        protected virtual SdpMedia CreateSdpMedia()
        {
            SdpMedia sdpMedia1 = new SdpMedia();
            sdpMedia1.Media = streamType;
            sdpMedia1.Port = "0";
            sdpMedia1.Transport = "RTP/AVP";
            sdpMedia1.MediaFormats.Add(payload.ToString());
            SdpConnection sdpConnection = new SdpConnection();
            sdpMedia1.SubFields.Add(sdpConnection);
            return sdpMedia1;
        }

        protected void UpdateSdp()
        {
            needUpdateSdp = true;
        }

        public virtual bool IsAudio
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsVideo
        {
            get
            {
                return false;
            }
        }

        public bool IsClosed { get => isClosed; set => isClosed = value; }
    }
}
