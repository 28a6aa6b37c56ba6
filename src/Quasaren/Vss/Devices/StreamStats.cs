/*
 * Turns the frames of one stream into live statistics: frame counts and byte totals per stream
 * type, video and audio frames per second, bandwidth, and key-frame spacing.
 * UpdateStreamStatistics is the entry point. Each call that carries a frame adds it to the
 * StreamStatsCounters totals, passes it through the LastFrame setter to advance the GOP counters,
 * and updates the FPS counter of its stream. When timeUpdate.IsTimeout(1000) reports true, the
 * same call copies the running byte totals into the Bandwidth objects, raises change notifications
 * and zeroes any FPS counter that has expired.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Vss.DataStream;
using System;
using System.Linq;

namespace Quasaren.Vss.Devices
{
    public class StreamStats : Stats
    {

        /// <summary>
        /// One Bandwidth per stream type; each receives the cumulative byte total of its type, not
        /// the bytes of the last second, so turning totals into a rate is left to Bandwidth.
        /// </summary>
        Bandwidth bandwidthVideo = new Bandwidth();
        Bandwidth bandwidthAudio = new Bandwidth();
        Bandwidth bandwidthEvents = new Bandwidth();
        Bandwidth bandwidthUnknown = new();

        FPS videoFPS = new FPS();
        FPS audioFPS = new FPS();

        /// <summary>
        /// An FPS result goes into these averages each time the FPS counter reports an update, and
        /// a zero goes in when that counter expires.
        /// </summary>
        Average videoFPSAverage = new(3);
        Average audioFPSAverage = new(3);

        /// <summary>
        /// Starts as default(DateTime) and is set to now each time the timed block runs.
        /// </summary>
        DateTime timeUpdate;

        StreamStatsCounters stats = new();

        /// <summary>
        /// gop and gopVirtual hold the last completed spacing; the two counters count the video
        /// frames since the last full key frame and since the last virtual key frame.
        /// </summary>
        int gop;
        int gopVirtual;
        int videoGOPCounter;
        int gopVirtualCounter;

        Quasaren.Common.Base.DataStream.DataFrame lastFrame;



        #region *** Public stats properti ***

        public double AudioFPS
        {
            get
            {
                return audioFPS.Result;
            }
        }
        public double AudioFPSAverage
        {
            get
            {
                return audioFPSAverage.Result;
            }
        }
        public double VideoFPS
        {
            get
            {
                return videoFPS.Result;
            }
        }
        public double VideoFPSAverage
        {
            get
            {
                return videoFPSAverage.Result;
            }
        }
        public double TotalFPS 
        {
            get
            {
                return VideoFPS + AudioFPS;
            }
        }

        public int BandwidthVideo
        {
            get
            {
                return bandwidthVideo.BitsPerSec;
            }
        }
        public int BandwidthVideoAverage
        {
            get
            {
                return bandwidthVideo.BitsPerSecAverage;
            }
        }

        public int BandwidthAudio
        {
            get
            {
                return bandwidthAudio.BitsPerSec;
            }
        }

        public int BandwidthAudioAverage
        {
            get
            {
                return bandwidthAudio.BitsPerSecAverage;
            }
        }

        public int BandwidthEvents
        {
            get
            {
                return bandwidthEvents.BitsPerSec;
            }
        }
        public int BandwidthEventsAverage
        {
            get
            {
                return bandwidthEvents.BitsPerSecAverage;
            }
        }

        public int BandwidthUnknown
        {
            get
            {
                return bandwidthUnknown.BitsPerSec;
            }
        }

        public int BandwidthUnknownAverage
        {
            get
            {
                return bandwidthUnknown.BitsPerSecAverage;
            }
        }

        /// <summary>
        /// Sums the four per-type rates; bytes of stream types other than Video, Audio, Events and
        /// Unknown are never counted, so they do not appear here.
        /// </summary>
        public int Bandwidth
        {
            get
            {
                return BandwidthAudio + BandwidthEvents + BandwidthUnknown + BandwidthVideo;
            }
        }
        public int BandwidthAverage
        {
            get
            {
                return BandwidthAudioAverage + BandwidthEventsAverage + BandwidthUnknownAverage + BandwidthVideoAverage;
            }
        }

        public int GOP
        {
            get
            {
                return gop;
            }
        }
        public int VirtualGOP
        {
            get
            {
                return gopVirtual;
            }
        }

        public Quasaren.Common.Base.DataStream.DataFrame LastFrame
        {
            get
            {
                return lastFrame;
            }
            private set
            {
                // A null value leaves the previous frame and all GOP counters unchanged.
                if (value == null)
                    return;

                lastFrame = value;

                if (lastFrame.IsVideoFrame)
                {
                    videoGOPCounter ++;
                    gopVirtualCounter ++;

                    if(lastFrame.IsFullFrame)
                    {
                        gop = videoGOPCounter;
                        videoGOPCounter = 0;

                        OnPropertyChanged(nameof(GOP));
                    }
                    else if (lastFrame.IsVirtualKeyFrame)
                    {
                        gopVirtual = gopVirtualCounter;
                        gopVirtualCounter = 0;

                        OnPropertyChanged(nameof(VirtualGOP));
                    }
                }
            }
        }

        #endregion *** Public stats properti ***

        /// <summary>
        /// frame is optional; a call with null skips counting and runs only the timed bandwidth and
        /// expiry step.
        /// </summary>
        public virtual void UpdateStreamStatistics(DataFrame frame = null)
        {
            // Check for unprocessed frame.
            if (frame != null)
            {
                // A frame whose data is null counts as one frame of zero bytes.
                stats.AddStatistic(frame.head.StreamType, frame.data?.Length ?? 0);
                LastFrame = frame;

                // Only Audio and Video update an FPS counter; an alias such as StreamType.Media
                // equals Video and lands in that case.
                switch (frame.head.StreamType)
                {
                    case StreamType.Audio:
                        UpdateFpsAudio();
                        break;

                    case StreamType.Video:
                        UpdateFpsVideo();
                        break;
                }
            }

            // Measure bandwidth every second.
            if (timeUpdate.IsTimeout(1000))
            {
                DateTime now = DateTime.Now;
                int timeSpan=(int)TimeSpan.FromTicks(now.Ticks-timeUpdate.Ticks).TotalMilliseconds;
                // Resetting to now, rather than to the previous value plus one second, measures
                // each window from when this block actually ran.
                timeUpdate = now;

                bandwidthVideo.TotalBytes = stats.BytesVideo;
                OnPropertyChanged(nameof(BandwidthVideo));
                OnPropertyChanged(nameof(BandwidthVideoAverage));

                bandwidthAudio.TotalBytes = stats.BytesAudio;
                OnPropertyChanged(nameof(BandwidthAudio));
                OnPropertyChanged(nameof(BandwidthAudioAverage));

                bandwidthEvents.TotalBytes = stats.BytesEvents;
                OnPropertyChanged(nameof(BandwidthEvents));
                OnPropertyChanged(nameof(BandwidthEventsAverage));

                bandwidthUnknown.TotalBytes = stats.BytesUnknown;
                OnPropertyChanged(nameof(BandwidthUnknown));
                OnPropertyChanged(nameof(BandwidthUnknownAverage));

                OnPropertyChanged(nameof(Bandwidth));

                // Reset Fps if there was a freeze delay exceeded timeout.
                UpdateFpsIfExpired();
            }
        }

        private void UpdateFpsVideo()
        {
            // The average and the notifications change only when Update returns true; frames in
            // between only feed the FPS counter.
            if (videoFPS.Update())
            {
                AddVideoFpsValue(videoFPS.Result);
            }
        }
        
        private void AddVideoFpsValue(double fps)
        {
            videoFPSAverage.AddValue(fps);
            OnPropertyChanged(nameof(VideoFPS));
            OnPropertyChanged(nameof(VideoFPSAverage));
            OnPropertyChanged(nameof(TotalFPS));
        }

        private void UpdateFpsAudio()
        {
            if (audioFPS.Update())
            {
                AddAudioFpsValue(audioFPS.Result);
            }
        }

        private void AddAudioFpsValue(double fps)
        {
            audioFPSAverage.AddValue(fps);
            OnPropertyChanged(nameof(AudioFPS));
            OnPropertyChanged(nameof(AudioFPSAverage));
            OnPropertyChanged(nameof(TotalFPS));
        }

        /// <summary>
        /// Runs only inside the timed block of UpdateStreamStatistics, so a stalled stream's rate
        /// drops at the first timed run after IsExpired turns true.
        /// </summary>
        private void UpdateFpsIfExpired()
        {
            if (videoFPS.IsExpired())
            {
                videoFPS.Reset();
                // Feeding 0 pulls the average down and notifies VideoFPS, VideoFPSAverage and
                // TotalFPS, so a frozen stream shows a falling rate instead of its last one.
                AddVideoFpsValue(0);
            }

            if (audioFPS.IsExpired())
            {
                audioFPS.Reset();
                AddAudioFpsValue(0);
            }

        }

        /// <summary>
        /// Clears only the video average, then calls both update methods, which add a value to each
        /// average when Update returns true.
        /// </summary>
        public virtual void Reset()
        {
            // Reset fps counter to prevent stream freezing after device reconect.
            videoFPSAverage.Reset();
            UpdateFpsVideo();
            UpdateFpsAudio();
        }
    }

    /// <summary>
    /// Counters of camera connection. <c>Cameras</c>
    /// </summary>
    [Serializable]
    public class StreamStatsCounters
    {
        /// <summary>
        /// All readed farames.
        /// </summary>
        public long Farames = 0;
        /// <summary>
        /// Number of received video frames from device.
        /// </summary>
        public long VideoFarames = 0;
        /// <summary>
        /// Number of video bytes.
        /// </summary>
        public long BytesVideo = 0;
        /// <summary>
        /// Number of audio bytes.
        /// </summary>
        public long BytesAudio = 0;
        /// <summary>
        ///  Number of received audio frames from device.
        /// </summary>
        public long AudioFarames = 0;
        /// <summary>
        /// Number of bytes send to event buffer.
        /// </summary>
        public long BytesEvents = 0; //motion detection , alarm, serial, ...
        /// <summary>
        /// Number of unknown bytes.
        /// </summary>
        public long BytesUnknown = 0;

        /// <summary>
        /// Farames counts every call, but only Video and Audio have frame counters of their own;
        /// Events and Unknown add bytes only, and any other type adds to Farames alone. One
        /// 1000-byte video frame and one 200-byte Controls frame leave Farames 2, VideoFarames 1,
        /// BytesVideo 1000 and no other bytes.
        /// </summary>
        public void AddStatistic(StreamType type, int DataLength)
        {
            Farames++;

            switch (type)
            {
                case StreamType.Video:
                    VideoFarames++;
                    BytesVideo += DataLength;
                    break;
                case StreamType.Audio:
                    AudioFarames++;
                    BytesAudio += DataLength;
                    break;
                case StreamType.Events:
                    BytesEvents += DataLength;
                    break;
                case StreamType.Unknown:
                    BytesUnknown += DataLength;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Zeroes every counter; StreamStats itself never calls this, so its totals keep growing.
        /// </summary>
        public void Clear()
        {
            Farames = 0;
            VideoFarames = 0;
            BytesVideo = 0;
            BytesAudio = 0;
            AudioFarames = 0;
            BytesEvents = 0;
            BytesUnknown = 0;
        }
    }
}
