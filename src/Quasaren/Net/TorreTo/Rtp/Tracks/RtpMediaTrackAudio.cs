/*
 * Shared base for audio tracks. It holds sample rate and bit depth and calls a subclass hook only
 * when a setter actually changes a value. It also converts each frame's network time into an RTP
 * timestamp counted in samples at the current rate.
 */
using Quasaren.Net.TorreTo.Rtp;
using System;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public abstract class RtpMediaTrackAudio : RtpMediaTrack
    {
        private int frequency = 16000;
        private int bits = 16;
        public RtpMediaTrackAudio()
        {
            streamType = "audio";
        }

        public override bool IsAudio
        {
            get
            {
                return true;
            }
        }

        public int Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                var freqChanged = (frequency != value);
                frequency = value;
                if (freqChanged)
                    OnFrequencyChanged();
            }
        }

        public int Bits
        {
            get
            {
                return bits;
            }
            set
            {
                var bitsChanged = (bits != value);
                bits = value;
                if (bitsChanged)
                    OnBitsChanged();
            }
        }

        protected virtual void OnFrequencyChanged()
        {

        }

        protected virtual void OnBitsChanged()
        {

        }

        protected override void OnRtpFrameCreated(RtpFrame frame)
        {
            base.OnRtpFrameCreated(frame);

            TimeSpan time = frame.TimestampNet - DateTime.MinValue;
            long ms = (long)time.TotalMilliseconds;
            // Seconds and the millisecond remainder are scaled separately to keep products small;
            // for example, 1500 ms at 8000 Hz gives 1*8000 + 500*8000/1000 = 12000. The unchecked
            // cast keeps only the low 32 bits.
            uint rtpTimeStamp = unchecked((uint)((ms / 1000) * Frequency + (ms % 1000) * Frequency / 1000));
            frame.SetTimestamp(rtpTimeStamp);
        }
    }
}
