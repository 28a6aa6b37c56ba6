/*
 * Base for video tracks: it marks the stream as video and rewrites each frame's timestamp in units
 * of the clock field.
 */
using System;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackVideo.
    /// </summary>
    public abstract class RtpMediaTrackVideo : RtpMediaTrack
    {
        protected int clock = 90000;

        public RtpMediaTrackVideo()
        {
            streamType = "video";
        }

        public override bool IsVideo { get { return true; } }

        protected override void OnRtpFrameCreated(RtpFrame frame)
        {
            // adjust the timestamp based on the clock
            base.OnRtpFrameCreated(frame);
            TimeSpan ts = frame.TimestampNet - DateTime.MinValue;
            long ms = (long)ts.TotalMilliseconds;
            // Splits milliseconds into seconds and remainder to keep the product small, then wraps
            // to 32 bits. Example: 1500 ms at 90000 gives 90000 + 45000 = 135000.
            uint ticks = unchecked((uint)((ms / 1000) * clock + (ms % 1000) * clock / 1000));
            frame.SetTimestamp(ticks);
        }
    }
}
