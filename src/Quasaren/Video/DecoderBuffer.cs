/*
 * Queues video, audio and event frames of one stream in separate FrameBuffers and releases them so
 * that playback trails by Delay milliseconds. AddFrame fills the queues, trims them when buffered
 * time grows too far past Delay, and marks the buffer ready once video covers the full delay.
 * UpdateReadyState then steers StreamSpeed between 0.9 and 1.5, or drops readiness to rebuffer,
 * depending on how long the video length has stayed above or below Delay. NextFrame picks the next
 * frame across the three queues and can synthesize video timestamps from the frame rate.
 */
using System;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;

namespace Quasaren.Video
{
    public class DecoderBuffer
    {
        /// <summary>
        /// Moments the buffer first went over or under Delay; MinValue means that phase is not
        /// running.
        /// </summary>
        DateTime timestampSpeedUp;
        DateTime timestampSlowDown;
        /// <summary>
        /// Set by Clear; for 2 s afterwards UpdateReadyState raises the speed to 1.5 while over
        /// target.
        /// </summary>
        DateTime timestampReset;
        DateTime timestampLoad;
        /// <summary>
        /// Running timestamp given to frames when timestamps are synthesized; Clear rewinds it to
        /// startTime.
        /// </summary>
        DateTime streamTime;

        public bool CalculateTimeStamp
        {
            get { return calculateTimeStamp; }
            set { calculateTimeStamp = value; }
        }

        private FrameBuffer videoBuffer = new FrameBuffer();
        private FrameBuffer audioBuffer = new FrameBuffer();
        private FrameBuffer eventBuffer = new FrameBuffer();
        /// <summary>
        /// Fixed base that Clear assigns to streamTime.
        /// </summary>
        private DateTime startTime = new DateTime(2000, 1, 1, 0, 0, 0);

        private bool calculateTimeStamp = false;
        private Average fpsAverage = new Average(3);

        DataFrame lastVideoKey = null;
        int delay = 500;
        public bool UseAudioDelay { get; set; } = false;

        bool isReady = false;
        bool flushOverloadingOn = true;
        double streamSpeed = 1;

        public int Delay
        {
            get { return delay; }
            set
            {
                // Changing the delay forces rebuffering. If video already exceeds the new delay by
                // more than 100 ms, the speed timers reset and speed 2 drains the surplus.
                // Example: with 800 ms buffered and the delay lowered to 500, the buffer is 300 ms
                // over, so speed becomes 2.
                if (delay != value)
                {
                    delay = value;
                    IsReady = false;
                    if (TimeOverload > 100)
                    {
                        timestampSlowDown = DateTime.MinValue;
                        timestampSpeedUp = DateTime.MinValue;
                        StreamSpeed = 2;
                    }
                }
            }
        }

        public double Load
        {
            // Fraction of Delay covered by buffered video, clamped to 0..1; a zero delay counts as
            // full. Example: 250 ms buffered with delay 500 gives 0.5.
            get
            {
                int d = delay;
                double nl = 0;
                if (d > 0)
                {
                    nl = VideoBuffer.TimeLength.TotalMilliseconds / d;
                }
                else nl = 1; // Delay==0
                if (nl < 0) nl = 0;
                else if (nl > 1) nl = 1;
                return nl;
            }
        }

        public int TimeOverload
        {
            // Buffered video time minus Delay; a negative value means the buffer is short of the
            // target.
            get { return TimeLoad - Delay; }
        }

        public int TimeLoad
        {
            get
            {
                int tl = (int)VideoBuffer.TimeLength.TotalMilliseconds;
                if (tl < 0) return 0;
                return tl;
            }
        }

        private int MaxTimeLoad
        {
            get { return Delay + 2000; }
        }
        
        public bool IsOverload
        {
            // Needs more than two video frames and TimeOverload above Delay + 2000, that is, video
            // longer than 2 × Delay + 2000 ms. With delay 500 this trips past 3000 ms, and
            // FlushOverloadBuffer then trims video to 2500 ms.
            get { if (VideoBuffer.Count > 2) if (TimeOverload > MaxTimeLoad) return true; return false; }
        }

        public bool IsFull
        {
            get { if (TimeOverload > 0) return true; else return false; }
        }

        public bool IsReady
        {
            get
            {
                // With no delay, the stored flag is ignored and the property reads true.
                if (delay > 0)
                    return isReady;
                else
                    return true;
            }
            protected set
            {
                isReady = value;
            }
        }

        public FrameBuffer VideoBuffer
        {
            get { return videoBuffer; }
        }

        public FrameBuffer AudioBuffer
        {
            get { return audioBuffer; }
        }

        public FrameBuffer EventBuffer
        {
            get { return eventBuffer; }
        }

        public int Count
        {
            get { return videoBuffer.Count + audioBuffer.Count + eventBuffer.Count; }
        }

        public DateTime LastFrameAdditionTime { get; private set; }

        public DecoderBuffer()
        {
            calculateTimeStamp = VideoSetup.CONFIG.CalculateStreamTime;
        }

        public void AddFrame(Common.Interfaces.NBuffer.IDataItem item)
        {
            // Items that are not a DataFrame are ignored. Frames of other stream types are not
            // queued but still run the overload and ready checks.
            var frame = item as DataFrame;
            if (frame == null)
                return;

            bool isOverload = false;
            switch (frame.head.StreamType)
            {
                case StreamType.MPEG4H264:
                    // Calculate FPS
                    if (CalculateTimeStamp && IsReady)
                    {
                        if (VideoBuffer.TotalFPS > 0)
                        {
                            var cfps = VideoBuffer.CurrentFPS;
                            if (Math.Abs(cfps - VideoBuffer.TotalFPS) > 2)
                                VideoBuffer.ResetFPS();
                        }
                    }

                    videoBuffer.AddFrame(frame);

                    if (frame.IsFullFrame)
                        lastVideoKey = frame;
                    LastFrameAdditionTime = DateTime.Now;
                    break;

                case StreamType.MPEG4audio:
                    // An audio frame older than the queued one discards the queued audio before it
                    // is added.
                    if (audioBuffer.CurrentFrame?.DataTimeStamp > frame.DataTimeStamp)
                        audioBuffer.Clear();
                    audioBuffer.AddFrame(frame);
                    LastFrameAdditionTime = DateTime.Now;
                    // Audio and events are judged by their own length against Delay + 2000 ms;
                    // video is judged through IsOverload.
                    if (audioBuffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                        isOverload = true;
                    break;

                case StreamType.EventRealtime:
                case StreamType.EventArchive:
                    eventBuffer.AddFrame(frame);
                    LastFrameAdditionTime = DateTime.Now;
                    if (eventBuffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                        isOverload = true;
                    break;
            }

            isOverload |= IsOverload;
            // Any overload trims all three queues. Readiness is granted only on a frame that is
            // not overloaded, once Load reaches 1 or there is no delay.
            if (isOverload && FlushOverloadingOn)  // check overload
            {
                int qtyIgnoredV = FlushOverloadBuffer(videoBuffer);
                int qtyIgnoredA = FlushOverloadBuffer(audioBuffer);
                int qtyIgnoredE = FlushOverloadBuffer(eventBuffer);
            }
            else if (Load == 1 || Delay <= 0)
            {
                IsReady = true;
            }

            UpdateReadyState();
        }

        private void UpdateReadyState()
        {
            // Overload starts the speed-up timer; a shortfall starts the slow-down timer and
            // resets speed to 1; an exact match clears both. After 2 s over target, speed rises to
            // at least 1.1, and after 5 s, or within 2 s of Clear, to 1.5. After 3 s under target
            // it drops to 0.9, and after 6 s with Load below 0.8 readiness is dropped to rebuffer.
            if (IsReady)
            {
                var overload = TimeOverload;
                var now = DateTime.Now;
                if (overload > 0)  // if overload
                {
                    if (timestampSpeedUp == DateTime.MinValue)
                    {
                        timestampSpeedUp = now;
                    }
                    timestampSlowDown = DateTime.MinValue;
                }
                else if (overload < 0)   // if wait
                {
                    if (timestampSlowDown == DateTime.MinValue)
                    {
                        timestampSlowDown = now;
                        StreamSpeed = 1;
                    }
                    timestampSpeedUp = DateTime.MinValue;
                }
                else
                {
                    timestampSlowDown = DateTime.MinValue;
                    timestampSpeedUp = DateTime.MinValue;
                    StreamSpeed = 1;
                }

                if (timestampSpeedUp != DateTime.MinValue)
                {
                    if (Time.IsTimeout(5, timestampSpeedUp, now) || !Time.IsTimeout(2, timestampReset, now))
                    {
                        StreamSpeed = 1.5;
                    }
                    else if (Time.IsTimeout(2, timestampSpeedUp, now))
                        if (StreamSpeed < 1.1)
                            StreamSpeed = 1.1;
                }
                else if (timestampSlowDown != DateTime.MinValue)
                {
                    if (Load < 0.8 && Time.IsTimeout(6, timestampSlowDown, now))
                    {
                        IsReady = false;
                    }
                    else if (Time.IsTimeout(3, timestampSlowDown, now))
                    {
                        StreamSpeed = 0.9;
                    }
                }
            }
        }

        public bool FlushOverloadingOn
        {
            get { return flushOverloadingOn; }
            set { flushOverloadingOn = value; }
        }

        private int FlushOverloadBuffer(FrameBuffer buffer)
        {
            // Drops frames from the front until the queue is no longer than Delay + 2000 ms or is
            // empty, and returns how many were dropped.
            int qtyIgnored = 0;
            if (flushOverloadingOn)
                while (buffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                {
                    DataFrame frame = buffer.NextFrame();
                    if (frame == null)
                        break;
                    qtyIgnored++;
                }
            return qtyIgnored;
        }

        public DataFrame NextFrame()
        {
            // Audio goes first when no video is queued, or when its time is earlier than the
            // current video time plus Delay (with UseAudioDelay), so audio runs up to Delay ms
            // ahead of video. Events go next when there is no video, no delay, or they lie less
            // than 50 ms after the video time; otherwise video is taken. Example: video at 10.000
            // s, delay 500, audio at 10.300 s, so audio goes first.
            DataFrame d = null;
            // Starts from the setting, so with timestamp calculation on, audio and event frames
            // are also stamped with the current streamTime.
            bool addCalcualtedTimeStamp = calculateTimeStamp;

            if (AudioBuffer.DataAvailable && (!VideoBuffer.DataAvailable || AudioBuffer.CurrentTime < VideoBuffer.CurrentTime.AddMilliseconds(UseAudioDelay ? Delay : 0)))
                d = AudioBuffer.NextFrame();
            else
                if (EventBuffer.DataAvailable && (!(VideoBuffer.DataAvailable && Delay >= 1) || EventBuffer.CurrentTime < VideoBuffer.CurrentTime.AddMilliseconds(50)))
                    d = EventBuffer.NextFrame();
                else
                {
                    d = VideoBuffer.NextFrame();
                    if (d != null)
                    {
                        // Frame rate fallbacks: FPS; then TotalFPS if FPS is not positive; then
                        // CurrentFPS if that is under 1. A positive FPS under 1 becomes 25, and
                        // anything still not positive becomes 1. At 25 fps, streamTime moves 40 ms
                        // per frame.
                        if (calculateTimeStamp || d.head.TimeStamp == DateTime.MinValue)
                        {
                            var afps = VideoBuffer.FPS;

                            if (afps <= 0)
                            {
                                afps = VideoBuffer.TotalFPS;
                                if (afps < 1)
                                    afps = VideoBuffer.CurrentFPS;
                            }
                            else if (afps < 1)
                                afps = 25;
                            if (afps <= 0)
                                afps = 1;

                            streamTime = streamTime.AddMilliseconds(1000 / afps);
                            addCalcualtedTimeStamp = true;
                        }
                        else
                            streamTime = d.DataTimeStamp;
                    }
                }
            if (d != null)
            {
                // The header always takes streamTime; the data timestamp takes it only when it has
                // none.
                if (addCalcualtedTimeStamp)
                {
                    if (d.DataTimeStamp == DateTime.MinValue)
                        d.DataTimeStamp = streamTime;
                    d.head.TimeStamp = streamTime;
                }
            }

            return d;
        }

        public double StreamSpeed
        {
            get { return streamSpeed; }

            private set
            {
                if (streamSpeed != value)
                {
                    streamSpeed = value;
                }
            }
        }

        public void Clear()
        {
            // Empties the video and audio queues, clears the speed timers, rewinds streamTime and
            // records the reset time used for the 1.5 speed boost; readiness must be earned again.
            IsReady = false;
            videoBuffer.Clear();
            audioBuffer.Clear();
            timestampSlowDown = DateTime.MinValue;
            timestampSpeedUp = DateTime.MinValue;
            streamTime = startTime;

            timestampReset = DateTime.Now; // mark of latest reset buffer
        }
    }
}
