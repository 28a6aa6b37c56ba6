using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace WebServer.Video
{
    /// <summary>
    /// Player of a playback session without a window: it drives its streams (IPlayable) and moves their
    /// play time on with the clock, at the streams' speed, forward or back.
    /// </summary>
    public class StreamPlayer : IPlayer, IDisposable
    {
        private const int TickMs = 40;

        private readonly List<IPlaybackStream> streams = new List<IPlaybackStream>();
        private readonly Stopwatch clock = new Stopwatch();
        private Timer timer;
        private PlayState state = PlayState.Init;
        private bool isForward = true;
        private DateTime playTime;

        public StreamPlayer(IPlaybackStream stream)
        {
            streams.Add(stream);
            stream.Player = this;
        }

        public double Speed
        {
            get
            {
                lock (streams)
                    return streams.Count > 0 ? streams[0].Speed : 1;
            }
        }

        public bool PreviewMode { get; set; }

        public bool IsForwardDirection => isForward;

        public PlayState State => state;

        public bool Initialize(DateTime timeStart)
        {
            lock (streams)
            {
                playTime = timeStart;
                foreach (IPlaybackStream s in streams)
                {
                    s.CurrentTime = timeStart;
                    s.InitializeReader(timeStart, true);
                }
            }
            return Pause();
        }

        public bool PlayForward()
        {
            return Play(true);
        }

        public bool PlayReverse()
        {
            return Play(false);
        }

        public bool Pause()
        {
            lock (streams)
            {
                StopClock();
                ForEachPlayable(p => { if (isForward) p.PlayablePauseForward(); else p.PlayablePauseBack(); });
                state = PlayState.Paused;
            }
            return true;
        }

        public bool NextFrame()
        {
            return Step(true);
        }

        public bool PrevFrame()
        {
            return Step(false);
        }

        /// <summary>
        /// Lets the streams go; the clock stops when none is left.
        /// </summary>
        public void ReleaseStreams(IEnumerable<IPlaybackStream> released)
        {
            lock (streams)
            {
                foreach (IPlaybackStream s in released)
                {
                    streams.Remove(s);
                    if (s.Player == this)
                        s.Player = null;
                }
                if (streams.Count == 0)
                {
                    StopClock();
                    state = PlayState.Stopped;
                }
            }
        }

        public void Dispose()
        {
            ReleaseStreams(streams.ToArray());
        }

        private bool Play(bool forward)
        {
            lock (streams)
            {
                if (streams.Count == 0)
                    return false;
                isForward = forward;
                ForEachPlayable(p => { if (forward) p.PlayablePlay(); else p.PlayableBack(); });
                state = forward ? PlayState.Forward : PlayState.Reverse;
                clock.Restart();
                if (timer == null)
                    timer = new Timer(OnTick, null, TickMs, TickMs);
            }
            return true;
        }

        /// <summary>
        /// One frame on or back while paused; the play time follows the frame shown.
        /// </summary>
        private bool Step(bool forward)
        {
            lock (streams)
            {
                if (streams.Count == 0)
                    return false;
                StopClock();
                isForward = forward;
                ForEachPlayable(p => { if (forward) p.PlayableNextFrame(false); else p.PlayableBackFrame(); });
                state = PlayState.Paused;
                playTime = streams[0].GetSharedItemStamp() != DateTime.MinValue ? streams[0].GetSharedItemStamp() : playTime;
            }
            return true;
        }

        private void OnTick(object o)
        {
            lock (streams)
            {
                if (state != PlayState.Forward && state != PlayState.Reverse)
                    return;
                double ms = clock.Elapsed.TotalMilliseconds * Speed;
                clock.Restart();
                playTime = playTime.AddMilliseconds(isForward ? ms : -ms);
                foreach (IPlaybackStream s in streams)
                    s.CurrentTime = playTime;
            }
        }

        private void StopClock()
        {
            timer?.Dispose();
            timer = null;
            clock.Reset();
        }

        private void ForEachPlayable(Action<IPlayable> action)
        {
            foreach (IPlaybackStream s in streams)
                if (s is IPlayable p)
                    action(p);
        }
    }
}
