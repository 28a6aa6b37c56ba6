using BelvoRix.Enums;
using BelvoRix.Logger;
using System;
using System.Collections.Generic;
using System.Threading;
using static BelvoRix.Helpers.Helpers;

namespace BelvoRix.Helpers
{
    /// <summary>
    /// Runs registered periodic actions on one background thread, only while the connection state
    /// is connected.
    /// </summary>
    public class SafeWorker
    {
        private Thread mainWorker;
        private ILoggerRs logger;
        /// <summary>
        /// Starts at the enum default, connected, until UpdateConnectionState is called.
        /// </summary>
        private RsConnectionState connectionState;
        private string Name;
        private List<PeriodicalAction> actionList { get; set; }
        public void UpdateConnectionState(RsConnectionState connectionState) => this.connectionState = connectionState;

        private bool mainWorkerStopped = true;
        private bool mainWorkerIsRunning = false;


        public SafeWorker(string name, ILoggerRs myLogger)
        {
            logger = myLogger;
            Name = name;

            actionList = new List<PeriodicalAction>();
        }

        private SafeWorker() { }

        public SafeWorker Add(PeriodicalAction action)
        {
            actionList.Add(action);
            return this;
        }

        /// <summary>
        /// A second call while running does nothing, so only one worker thread exists.
        /// </summary>
        public void Run()
        {
            if (mainWorkerIsRunning)
                return;

            mainWorkerIsRunning = true;
            mainWorker = new Thread(new ThreadStart(workerMethod));
            // Background so a running worker never keeps the process alive.
            mainWorker.IsBackground = true;
            mainWorker.Start();
        }

        /// <summary>
        /// Blocks until the worker finishes its current pass, which may include retries of a
        /// failing action.
        /// </summary>
        public void Stop()
        {
            // Returns at once if the thread has not yet set mainWorkerStopped to false, so a Stop
            // right after Run may not wait.
            if (mainWorkerStopped)
                return;
            mainWorkerIsRunning = false;

            while (!mainWorkerStopped)
                Thread.Sleep(50);
        }

        private void workerMethod()
        {
            // Cleared on the worker thread itself, not in Run.
            mainWorkerStopped = false;

            while (mainWorkerIsRunning)
            {
                // Each pass waits 100 ms, so actions fire up to about 100 ms after their period
                // ends.
                Thread.Sleep(100);
                actionList?.ForEach(element =>
                {
                    // Actions are skipped, not queued, while disconnected; once connected each
                    // overdue action runs once.
                    if (element.Stamp.AddSeconds(element.Period) < DateTime.Now
                        && connectionState == RsConnectionState.connected)
                    {
                        // A failing action is retried up to five times with 500 ms pauses,
                        // delaying every later action in the list.
                        var rslt = TryToRunSafely(() => element.Method(), logger: logger);
                        logger?.Log("Action rslt: " + rslt.Result.ToString() + " status: " + rslt.Status.ToString(), null, RsLogCategory.Info);
                        // The stamp is set after the run, so the period counts from the end of the
                        // last run, not from a fixed schedule.
                        element.Stamp = DateTime.Now;
                    }
                });
            }
            mainWorkerStopped = true;
        }
    }


    public class PeriodicalAction
    {
        private PeriodicalAction() { }
        /// <summary>
        /// The stamp starts at construction, so the first run comes one full period after creation.
        /// </summary>
        public PeriodicalAction(Func<bool> method, int periodInSec)
        {
            Method = method;
            Period = periodInSec;
            Stamp = DateTime.Now;
        }

        public Func<bool> Method { get; set; }
        public int Period { get; set; }
        private DateTime stamp;
        public DateTime Stamp { get; set; }
    }
}
