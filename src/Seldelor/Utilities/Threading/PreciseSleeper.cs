/*
 * Lets callers block until the next tick of one multimedia timer, because every tick pulses all
 * threads waiting on syncWait. The timer starts at 1 ms, and Sleep restarts it only when asked for
 * another period, so that period then applies to every waiter. Dispose wakes all waiters and makes
 * later Sleep calls return false.
 */
using System;
using System.Threading;

namespace Seldelor.Utilities.Threading
{
    public class PreciseSleeper : IDisposable
    {
        private bool disposed;
        private int millsTimer;
        private MultiMediaTimer mmTimer = new MultiMediaTimer();
        private object syncWait = new object();

        public PreciseSleeper()
        {
            lock (syncWait)
            {
                mmTimer.Timer += MmTimer_Timer;
                UpdateTimerPeriod(1);
            }
        }

        private void MmTimer_Timer(object sender, EventArgs e)
        {
            lock (syncWait)
            {
                Monitor.PulseAll(syncWait);
            }
        }

        private void UpdateTimerPeriod(int mills)
        {
            if (mills != millsTimer)
            {
                mmTimer.Start((uint) mills);
                millsTimer = mills;
            }
        }

        public bool Sleep(int mills)
        {
            lock (syncWait)
            {
                if (disposed) return false;

                UpdateTimerPeriod(mills);
                // Waits with no timeout, so it returns true after the next tick or after Dispose.
                return Monitor.Wait(syncWait);
            }
        }

        public void Dispose()
        {
            lock (syncWait)
            {
                disposed = true;
                mmTimer.Timer -= MmTimer_Timer;
                mmTimer.Dispose();
                Monitor.PulseAll(syncWait);
            }
        }
    }
}
