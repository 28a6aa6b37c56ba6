/*
 * Wraps the Windows multimedia timer so that a periodic native callback raises the Timer event.
 * Start replaces any running timer with a new periodic one, Stop kills it, and Dispose stops it if
 * one is running. Start and Stop serialize on the instance lock, and the native id in hTimer is
 * zero whenever no timer runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Seldelor.Utilities.Threading
{
    public class MultiMediaTimer : IDisposable
    {
        [Flags]
        private enum fuEvent : uint
        {
            TIME_ONESHOT = 0,
            TIME_PERIODIC = 1,
            TIME_CALLBACK_FUNCTION = 0,
        };

        private uint hTimer;

        private delegate void TimerCallback(uint uTimerID, uint uMsg, UIntPtr dwUser, UIntPtr dw1, UIntPtr dw2);

        /// <summary>
        /// Holding the delegate in a field keeps the instance passed to timeSetEvent reachable, so
        /// it is not collected while the native timer still calls it.
        /// </summary>
        private TimerCallback timerCB;

        [DllImport("Winmm.dll", CharSet = CharSet.Auto, EntryPoint = "timeSetEvent")]
        private static extern uint timeSetEvent(uint uDelay, uint uResolution, TimerCallback lpTimeProc,
            UIntPtr dwUser, uint fuEvent);

        [DllImport("Winmm.dll", CharSet = CharSet.Auto, EntryPoint = "timeKillEvent")]
        private static extern uint timeKillEvent(uint uTimerID);

        [DllImport("Winmm.dll", CharSet = CharSet.Auto, EntryPoint = "timeGetTime")]
        private static extern uint timeGetTime();

        [DllImport("Winmm.dll", CharSet = CharSet.Auto, EntryPoint = "timeBeginPeriod")]
        private static extern uint timeBeginPeriod(uint uPeriod);

        [DllImport("Winmm.dll", CharSet = CharSet.Auto, EntryPoint = "timeEndPeriod")]
        private static extern uint timeEndPeriod(uint uPeriod);

        public event EventHandler Timer;

        public MultiMediaTimer()
        {
            timerCB = TimerCB;
        }

        public void Start(uint mills)
        {
            lock (this)
            {
                // Killing any old timer first means a second Start changes the period instead of
                // adding another timer.
                Stop();
                hTimer = timeSetEvent(mills, 0, timerCB, UIntPtr.Zero, (uint) fuEvent.TIME_PERIODIC);
                // timeSetEvent returns zero when it creates no timer.
                if (hTimer == 0) throw new Exception("MultiMediaTimer: timeSetEvent error");
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (hTimer != 0)
                {
                    timeKillEvent(hTimer);
                    hTimer = 0;
                }
            }
        }

        /// <summary>
        /// Called by the native timer on its own thread, not on the thread that called Start.
        /// </summary>
        private void TimerCB(uint uTimerID, uint uMsg, UIntPtr dwUser, UIntPtr dw1, UIntPtr dw2)
        {
            OnTimer(new EventArgs());
        }

        protected virtual void OnTimer(EventArgs e)
        {
            EventHandler handler = Timer;
            if (handler != null) handler(this, e);
        }

        public void Dispose()
        {
            if (hTimer != 0) Stop();
        }
    }
}
