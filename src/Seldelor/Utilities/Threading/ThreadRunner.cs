using System;
using System.Threading;
using Seldelor.Utilities.Logger;

namespace Seldelor.Utilities.Threading
{
    /// <summary>
    /// Runs one pass of work again and again on its own named background thread until stopped.
    /// An exception from a pass is logged and the next pass runs.
    /// </summary>
    public class ThreadRunner
    {
        private readonly string _name;
        private readonly Action _action;
        private readonly ILogger _logger;
        private readonly int _sleep;
        private readonly Action _onStopped;
        private readonly object _sync = new object();
        private Thread _thread;
        private volatile bool _work;

        /// <param name="name">Thread name.</param>
        /// <param name="action">One pass of the work.</param>
        /// <param name="logger">Gets the exceptions of the passes; may be null.</param>
        /// <param name="sleep">Milliseconds to wait after each pass; 0 runs the next pass at once.</param>
        /// <param name="onStopped">Called on the thread when it ends; may be null.</param>
        public ThreadRunner(string name, Action action, ILogger logger = null, int sleep = 0, Action onStopped = null)
        {
            _name = name;
            _action = action ?? throw new ArgumentNullException(nameof(action));
            _logger = logger;
            _sleep = sleep;
            _onStopped = onStopped;
        }

        public bool IsRunning
        {
            get
            {
                var thread = _thread;
                return thread != null && thread.IsAlive;
            }
        }

        /// <summary>
        /// Starts the thread; does nothing while it runs already.
        /// </summary>
        public void Run()
        {
            lock (_sync)
            {
                if (IsRunning)
                    return;

                _work = true;
                _thread = new Thread(Loop) { Name = _name, IsBackground = true };
                _thread.Start();
            }
        }

        /// <summary>
        /// Asks the thread to end after its current pass and waits for it, at most the timeout
        /// (null: until it ends). Called from the runner's own thread it only asks.
        /// </summary>
        public void Stop(TimeSpan? timeout = null)
        {
            Thread thread;
            lock (_sync)
            {
                _work = false;
                thread = _thread;
            }

            if (thread == null || thread == Thread.CurrentThread)
                return;

            if (timeout.HasValue)
                thread.Join(timeout.Value);
            else
                thread.Join();
        }

        public void Restart()
        {
            Stop();
            Run();
        }

        private void Loop()
        {
            while (_work)
            {
                try
                {
                    _action();
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    _logger?.Error($"ThreadRunner {_name}", ex);
                }

                if (_sleep > 0 && _work)
                    Thread.Sleep(_sleep);
            }

            _onStopped?.Invoke();
        }
    }
}
