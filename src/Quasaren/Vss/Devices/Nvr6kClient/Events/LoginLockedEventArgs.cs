/*
 * Reports a login lock, giving the remaining seconds as passed in and the local clock time the
 * lock ends, counted from construction.
 */
using System;

namespace Quasaren.Vss.Devices.Nvr6kClient.Events
{
    public class LoginLockedEventArgs : EventArgs
    {
        public LoginLockedEventArgs(int lockedSeconds)
        {
            RemainSeconds = lockedSeconds;
            LockedTime = DateTime.Now.AddSeconds(lockedSeconds);
        }

        public int RemainSeconds { get; private set; }

        public DateTime LockedTime { get; private set; }
    }
}
