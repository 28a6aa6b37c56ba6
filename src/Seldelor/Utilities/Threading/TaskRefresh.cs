using System;
using System.Threading.Tasks;

namespace Seldelor.Utilities.Threading
{
    /// <summary>
    /// Runs an action with the latest requested value on a pool thread. A request made while a run
    /// is going replaces any earlier waiting one and runs when the current run ends, so a burst of
    /// requests (seeks, for example) ends with one run for the last value.
    /// </summary>
    public class TaskRefresh<T>
    {
        private readonly Action<T> _action;
        private readonly object _sync = new object();
        private bool _running;
        private bool _pending;
        private T _value;

        public TaskRefresh(Action<T> action)
        {
            _action = action ?? throw new ArgumentNullException(nameof(action));
        }

        /// <summary>
        /// True from a Refresh until the last requested run has ended.
        /// </summary>
        public bool IsWorking
        {
            get
            {
                lock (_sync)
                    return _running || _pending;
            }
        }

        public void Refresh(T value)
        {
            lock (_sync)
            {
                _value = value;
                _pending = true;
                if (_running)
                    return;
                _running = true;
            }

            Task.Run(() => Work());
        }

        private void Work()
        {
            while (true)
            {
                T value;
                lock (_sync)
                {
                    if (!_pending)
                    {
                        _running = false;
                        return;
                    }
                    _pending = false;
                    value = _value;
                }

                try
                {
                    _action(value);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine($"TaskRefresh: {ex}");
                }
            }
        }
    }
}
