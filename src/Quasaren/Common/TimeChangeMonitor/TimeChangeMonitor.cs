/*
 * Detects jumps of the wall clock by comparing the clock's UTC reading with the time a monotonic
 * Stopwatch predicts since the last check. It writes an application log entry when the two differ
 * by the threshold or more. Start takes both anchors, runs a background loop that checks every
 * interval, and subscribes to the system time-changed event, which forces an entry; Stop undoes
 * both. Checks from the loop and from the event share the anchors under one lock.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Seldelor.Utilities.Logger;
using Microsoft.Win32;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;

namespace Quasaren.Common.TimeChangeMonitor
{
    /// <summary>
    /// Abstracts the wall-clock reading so the monitor can be given a clock other than the system
    /// one.
    /// </summary>
    public interface IClock
    {
        DateTime UtcNow { get; }
    }

    public class SystemClock : IClock
    {
        public DateTime UtcNow => DateTime.UtcNow;
    }

    public class TimeChangeMonitor
    {
        private DateTime _lastUtcTime;
        private long _lastTimestamp; // from Stopwatch
        private readonly ILogSystem _logSystem;
        private readonly ILogger _logger;
        private readonly IClock _clock;
        private readonly TimeSpan _interval;
        private readonly TimeSpan _threshold;
        private CancellationTokenSource _cts;
        private Task _loopTask;
        
        private object _sync = new object();
        

        public TimeChangeMonitor(IClock clock, ILogSystem logSystem, ILogger logger, TimeSpan? interval = null, TimeSpan? threshold = null)
        {
            _clock = clock;
            _logSystem = logSystem;
            _logger = logger;
            // By default a check runs every 5 seconds, and a reported jump must reach 1 second.
            _interval = interval ?? TimeSpan.FromSeconds(5);
            _threshold = threshold ?? TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// Anchors are set before the loop starts because the first check measures against them.
        /// Errors are logged, not thrown.
        /// </summary>
        public void Start()
        {
            try
            {
                _lastUtcTime = _clock.UtcNow;
                _lastTimestamp = Stopwatch.GetTimestamp();

                _cts = new();
                _loopTask = Task.Run((() => Loop(_cts.Token)));

                SystemEvents.TimeChanged += OnTimeChanged;
            }
            catch (Exception e)
            {
                _logger.Error(e.ToString());
            }
        }

        /// <summary>
        /// Unsubscribes before cancelling, and returns early when Start never created the token
        /// source. Awaiting the loop surfaces the cancelled Task.Delay as an
        /// OperationCanceledException, which is swallowed.
        /// </summary>
        public async Task Stop()
        {
            try
            {
                SystemEvents.TimeChanged -= OnTimeChanged;
                if (_cts == null)
                    return;
                _cts.Cancel();
                try
                {
                    await _loopTask;
                }
                catch (OperationCanceledException)
                {
                    /* ignore */
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Checks after each full delay. A cancellation during the delay ends the loop by exception
        /// rather than through the while condition.
        /// </summary>
        private async Task Loop(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                await Task.Delay(_interval, token);
                CheckForChange();
            }
        }

        /// <summary>
        /// Runs on the system events thread and bypasses the threshold, so every reported time
        /// change produces a log entry even when the measured delta is small.
        /// </summary>
        private void OnTimeChanged(object sender, EventArgs e)
        {
            CheckForChange(true);
        }

        /// <summary>
        /// Example: last reading T, then the stopwatch counts 5 s, so expected is T+5 s. A clock
        /// reading of T+125 s gives a delta of 120 s, at least 1 s, so the change is logged.
        /// </summary>
        private void CheckForChange(bool skipTreshold = false)
        {
            lock (_sync)
            {
                try
                {
                    // Monotonic elapsed (used to extrapolate the "expected" UtcNow)
                    var nowTimestamp = Stopwatch.GetTimestamp();
                    var elapsed = (double)(nowTimestamp - _lastTimestamp) / Stopwatch.Frequency;
                    DateTime expectedUtc = _lastUtcTime.AddSeconds(elapsed);
                    DateTime actualUtc = _clock.UtcNow;
                    TimeSpan delta = actualUtc - expectedUtc;
                    // The non-short-circuit | evaluates both sides. With skipTreshold true the
                    // entry is written whatever the delta.
                    if (Math.Abs(delta.TotalSeconds) >= _threshold.TotalSeconds | skipTreshold)
                    {
                        var log = StaticTexts.text_SystemTimeChanged +
                                  " (UTC) " +
                                  $"{expectedUtc:O} -> {actualUtc:O} | Delta {delta.TotalSeconds:F3}";

                        _logSystem.AddLogApplication(log, Priority.Normal, LogType.LocalTimeChanged);
                    }
                    // Anchors move on every check, logged or not, so each window measures only the
                    // drift since the previous check and a jump is reported once, not on every
                    // later check.
                    _lastUtcTime = actualUtc; // Update anchors for the next window
                    _lastTimestamp = nowTimestamp;
                }
                catch (Exception e)
                {
                    _logger.Error(e.ToString());
                }
            }
        }

        
    }
}
