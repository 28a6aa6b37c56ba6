using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// An audio track: each RTP packet is one frame of samples. A talkback (sendonly) track
    /// receives nothing; the client sends the audio for the camera's speaker on it.
    /// </summary>
    public class RtspTrackAudio : RtspTrack
    {
        private AudioInfo audioInfo = new AudioInfo();

        public RtspTrackAudio(RtspClient owner) : base(owner)
        {
            streamType = TrackType.Audio;
        }

        public AudioInfo AudioInfo
        {
            get { return audioInfo; }
            set { audioInfo = value; }
        }

        /// <summary>
        /// False for the ONVIF back channel, whose SETUP must ask for it.
        /// </summary>
        public bool ReceiveOnly
        {
            get { return audioInfo == null || !audioInfo.Talkback; }
        }

        protected override bool IsLastPacketOfFrame(RtpPacket packet)
        {
            return true;
        }

        protected override RtpFrame CreateFrame()
        {
            if (Codec == Codec.ADPCM && audioInfo != null && audioInfo.Bits > 0 && audioInfo.Bits <= 8)
            {
                G726Frame frame = new G726Frame();
                frame.SampleBits = (byte)audioInfo.Bits;
                return frame;
            }
            return base.CreateFrame();
        }
    }
}
