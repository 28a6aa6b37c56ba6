using System;
using System.Collections.Generic;
using System.Threading;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// One track of an RTSP session on the receiving side. SETUP gives it a stream
    /// (PrepareStream); the RTP packets of that stream are gathered into frames by their
    /// timestamp, a frame ending at the packet with the marker bit (or when a packet of the next
    /// frame comes first). Each finished frame is queued as a MediaFrame with the track's codec
    /// and custom header and announced by NewFrameAdded; GetNextFrame takes them in order.
    /// </summary>
    public class RtspTrack : IDisposable
    {
        /// <summary>
        /// UDP ports handed out to tracks of all clients of the process; a track gives its pair
        /// back when it closes.
        /// </summary>
        public static readonly HashSet<int> RESEVERD_UDP_PORTS = new HashSet<int>();

        /// <summary>
        /// Frames nobody takes are dropped from the oldest on above this count.
        /// </summary>
        private const int MAX_QUEUED_FRAMES = 100;

        protected RtspClient owner;
        protected TrackType streamType = TrackType.Unknown;
        public RtpStream mediaStream;
        public int cSeqSetupReq = 0;
        public PortPair MediaPorts;

        private Codec codec = Codec.None;
        private byte[] customHeader;
        private long countReceivedPackets;
        private readonly object sync = new object();
        private readonly Queue<MediaFrame> frames = new Queue<MediaFrame>();
        private RtpFrame currentFrame;
        private bool frameDone;
        private uint lastFrameTimestamp;
        private uint lastFrameSequence;

        public event EventHandler NewFrameAdded;

        public RtspTrack(RtspClient owner)
        {
            this.owner = owner;
        }

        public RtspClient Owner
        {
            get { return owner; }
        }

        public TrackType StreamType
        {
            get { return streamType; }
        }

        public Codec Codec
        {
            get { return codec; }
            set { codec = value; }
        }

        /// <summary>
        /// For H.264/H.265 the parameter sets (with start codes) to put in front of a key frame
        /// that comes without them.
        /// </summary>
        public byte[] CustomHeader
        {
            get { return customHeader; }
            set { customHeader = value; }
        }

        public bool IsInitialized
        {
            get { return mediaStream != null; }
        }

        public long CountReceivedPackets
        {
            get { return Interlocked.Read(ref countReceivedPackets); }
        }

        /// <summary>
        /// Takes the transport of the SETUP reply and opens the track's stream on it.
        /// </summary>
        public virtual bool PrepareStream(HFTransport trans)
        {
            if (trans == null)
                return false;
            CloseStream();
            ClearBuffer();
            mediaStream = new RtpStream(this, trans);
            return true;
        }

        /// <summary>
        /// The frame the next packets of a new timestamp are gathered in; it knows how to undo
        /// the codec's packetization.
        /// </summary>
        protected virtual RtpFrame CreateFrame()
        {
            return new RtpFrame();
        }

        /// <summary>
        /// Whether the packet is the last one of its frame.
        /// </summary>
        protected virtual bool IsLastPacketOfFrame(RtpPacket packet)
        {
            return packet.Marker;
        }

        internal void AddPacket(RtpPacket packet)
        {
            Interlocked.Increment(ref countReceivedPackets);
            bool added = false;
            lock (sync)
            {
                // A late packet of the frame already handed on is dropped.
                if (currentFrame == null && frameDone && packet.Timestamp == lastFrameTimestamp)
                    return;
                if (currentFrame != null && currentFrame.Timestamp != packet.Timestamp)
                {
                    // The next frame began before this one got its last packet.
                    currentFrame.FrameComplete = false;
                    EnqueueFrame();
                    added = true;
                }
                if (currentFrame == null)
                    currentFrame = CreateFrame();
                currentFrame.AddPacket(packet);
                if (IsLastPacketOfFrame(packet) && currentFrame.PacketCount > 0)
                {
                    currentFrame.FrameComplete = IsSequenceWhole(currentFrame);
                    EnqueueFrame();
                    added = true;
                }
            }
            if (added)
                OnNewFrameAdded(EventArgs.Empty);
        }

        /// <summary>
        /// A frame is whole when its sequence numbers have no gap and it starts right after the
        /// last packet of the frame before it.
        /// </summary>
        private bool IsSequenceWhole(RtpFrame frame)
        {
            IList<RtpPacket> packets = frame.Packets;
            uint first = packets[0].SequenceNumber;
            uint last = packets[packets.Count - 1].SequenceNumber;
            if (last - first + 1 != frame.PacketCount)
                return false;
            if (frameDone && ((lastFrameSequence + 1) & 0xFFFF) != first)
                return false;
            return true;
        }

        private void EnqueueFrame()
        {
            IList<RtpPacket> packets = currentFrame.Packets;
            if (packets.Count > 0)
                lastFrameSequence = packets[packets.Count - 1].SequenceNumber;
            lastFrameTimestamp = currentFrame.Timestamp;
            frameDone = true;
            frames.Enqueue(new MediaFrame(currentFrame, codec, customHeader));
            currentFrame = null;
            while (frames.Count > MAX_QUEUED_FRAMES)
                frames.Dequeue().Dispose();
        }

        /// <summary>
        /// The oldest frame received and not yet taken, or null.
        /// </summary>
        public MediaFrame GetNextFrame()
        {
            lock (sync)
            {
                if (frames.Count == 0)
                    return null;
                return frames.Dequeue();
            }
        }

        protected virtual void OnNewFrameAdded(EventArgs e)
        {
            if (NewFrameAdded != null)
                NewFrameAdded(this, e);
        }

        /// <summary>
        /// Drops the frames received and the one being gathered, and restarts the count of packets.
        /// </summary>
        public void ClearBuffer()
        {
            lock (sync)
            {
                while (frames.Count > 0)
                    frames.Dequeue().Dispose();
                if (currentFrame != null)
                    currentFrame.Dispose();
                currentFrame = null;
                frameDone = false;
                Interlocked.Exchange(ref countReceivedPackets, 0);
            }
        }

        private void CloseStream()
        {
            RtpStream stream = mediaStream;
            mediaStream = null;
            if (stream != null)
                stream.Dispose();
        }

        /// <summary>
        /// Ends the track's stream and gives its UDP ports back; the track can be set up again.
        /// </summary>
        public virtual void Close()
        {
            CloseStream();
            cSeqSetupReq = 0;
            lock (RESEVERD_UDP_PORTS)
            {
                if (MediaPorts.rtp > 0)
                    RESEVERD_UDP_PORTS.Remove(MediaPorts.rtp);
                if (MediaPorts.rtcp > 0)
                    RESEVERD_UDP_PORTS.Remove(MediaPorts.rtcp);
            }
            MediaPorts = new PortPair();
            ClearBuffer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }
}
