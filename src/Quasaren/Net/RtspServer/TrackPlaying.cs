/*
 * Reads one client's stream of RTP packets from a media track's packet buffer, starting from the
 * most recently added frame. GetNextPacket goes through a frame one packet at a time and then
 * fetches the next frame. After the start, after a gap in frame IDs or after resuming from a
 * pause, it skips frames until a key frame arrives. Each packet it hands out is stamped with this
 * track's SSRC, and the counters record how many frames and packets were produced.
 */
using System;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtp.Tracks;

namespace Quasaren.Net.RtspServer
{
    public class TrackPlaying
    {
        private IRtpMediaTrack track = null;
        private RtpPacketizedFrame packetizedFrame = null;
        private int bufferPos = 0;
        private int buffBegin = 0;


        private uint packetsGenerated = 0;
        private int interleaved = 0;

        private bool isBegin = true;
        private int pktId = 0;
        private long lastFrameId = 0;
        /// <summary>
        /// Starts as true so that output begins on a key frame. It is set again when frame IDs are
        /// not consecutive and when the track is resumed.
        /// </summary>
        private bool bWaitForKeyFrame = true;
        private int framesGet = 0;
        private bool isPause = false;
        private uint lastRtpTime = 0;
        public uint LastRtpTime { get { return lastRtpTime; } }
        /// <summary>
        /// A random SSRC between 100 and int.MaxValue. It is written into every packet that
        /// GetNextPacket returns.
        /// </summary>
        private uint ssrc = (uint)new Random().Next(100, int.MaxValue);
        public uint Ssrc
        {
            get
            {
                return this.ssrc;
            }
            set
            {
                this.ssrc = value;
            }
        }

        public TrackPlaying(IRtpMediaTrack track, int id)
        {
            this.track = track;
            this.interleaved = id;
        }
        internal bool IsPaused
        {
            get
            {
                return isPause;
            }
            set
            {
                // Resuming sets the key-frame wait, so the first packets after a pause come from a
                // key frame.
                if (!value)
                    bWaitForKeyFrame = true;
                isPause = value;
            }
        }
        public int FramesGet { get { return framesGet; } }
        public int InterleavedChannel
        {
            get
            {
                return this.interleaved;
            }
        }
        public IRtpMediaTrack Track
        {
            get
            {
                return track;
            }
        }

        public uint TotalPacketsGenerated
        {
            get
            {
                return this.packetsGenerated;
            }
        }

        public bool IsVideo
        {
            get
            {
                return this.Track is RtpMediaTrackVideo;
            }
        }

        public bool IsAudio
        {
            get
            {
                return this.Track is RtpMediaTrackAudio;
            }
        }

        /// <summary>
        /// Passes the current read position to track.Packets.IsFreeProcent and returns its result.
        /// </summary>
        public double Position
        {
            get
            {
                return track.Packets.IsFreeProcent(bufferPos);
            }
        }
        /// <summary>
        /// Gets next available  RTP packet from track.
        /// </summary>
        /// <returns>Next packet or <see langword="null"/> if there's no available data at the time.</returns>
        public RtpPacket GetNextPacket()
        {
            // On the first call, reading starts one before LastAddFrame, which puts this client at
            // the newest data rather than the start of the buffer.
            if(isBegin)
            {
                bufferPos = track.Packets.LastAddFrame - 1;
                buffBegin = bufferPos;
                isBegin = false;
            }
            // A new frame is fetched while waiting for a key frame, before any frame has been
            // read, or once every packet of the current frame has been handed out.
            if(bWaitForKeyFrame || packetizedFrame == null || pktId >= packetizedFrame.Packets.Count)
            {
                pktId = 0;
                // bufferPos is passed by ref, so GetFrame can move this track's read position.
                packetizedFrame = track.Packets.GetFrame(ref bufferPos);
                var length = Position;
                
                // With no frame available the call returns null. Because packetizedFrame is then
                // null, the next call tries to fetch again.
                if (packetizedFrame == null)
                {
                    return null;
                }
                if (!bWaitForKeyFrame)
                    framesGet++;
                // A break in frame IDs, for example frame 43 following frame 41, means a frame was
                // missed, so frames are skipped until the next key frame.
                if (lastFrameId!=0 && lastFrameId + 1 != packetizedFrame.Id)
                    bWaitForKeyFrame = true;
            }
            // A frame that is not a key frame is dropped while waiting. The next call then fetches
            // another frame, because the wait flag forces a fetch.
            if (bWaitForKeyFrame)
            {

                if (packetizedFrame.IsKeyFrame)
                {
                    bWaitForKeyFrame = false;
                    framesGet++;
                }
                else
                    return null;
            }
            int pktI = pktId;
            if(packetizedFrame.Packets.Count > pktI)
            {
                var rtPacket = packetizedFrame.Packets[pktI];
                pktId++;
                // A null entry is returned as it is but still moves pktId forward. lastFrameId and
                // the counters change only for real packets.
                if (rtPacket != null)
                {
                    lastFrameId = packetizedFrame.Id;
                    packetsGenerated++;
                    rtPacket.SSRC = Ssrc;
                    lastRtpTime = rtPacket.Timestamp;
                }
                return rtPacket;
            }
            return null;
        }
    }
}
