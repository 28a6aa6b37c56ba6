using System;
using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// A frame received on an RTSP track: its RTP frame (packets still to be assembled), the
    /// codec of the track and the custom header (for H.264/H.265 the parameter sets from the SDP)
    /// to put in front of a key frame that lacks them.
    /// </summary>
    public class MediaFrame : IDisposable
    {
        private RtpFrame frame;
        private byte[] header;
        private Codec codec;

        public MediaFrame(RtpFrame frame, Codec codec, byte[] header)
        {
            this.frame = frame;
            this.codec = codec;
            this.header = header;
        }

        public RtpFrame Frame
        {
            get { return frame; }
        }

        public Codec Codec
        {
            get { return codec; }
        }

        public byte[] Header
        {
            get { return header; }
        }

        /// <summary>
        /// The RTP timestamp of the frame, in the clock of its codec.
        /// </summary>
        public uint Timestamp
        {
            get { return frame != null ? frame.Timestamp : 0; }
        }

        public bool IsVideo
        {
            get
            {
                switch (codec)
                {
                    case Codec.MJPEG:
                    case Codec.MPEG4:
                    case Codec.H264:
                    case Codec.H265:
                    case Codec.MPEG2:
                    case Codec.H263P:
                        return true;
                }
                return false;
            }
        }

        public bool IsAudio
        {
            get
            {
                switch (codec)
                {
                    case Codec.PCM:
                    case Codec.L16:
                    case Codec.L8:
                    case Codec.G711A:
                    case Codec.G711U:
                    case Codec.ADPCM:
                    case Codec.G726:
                    case Codec.AAC:
                    case Codec.MP4A_LATM:
                    case Codec.MP3:
                    case Codec.AMR:
                        return true;
                }
                return false;
            }
        }

        public void Dispose()
        {
            if (frame != null)
                frame.Dispose();
        }
    }
}
