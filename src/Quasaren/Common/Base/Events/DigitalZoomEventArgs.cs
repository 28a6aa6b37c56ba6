/*
 * Carries a single writable public flag, enabled, taken from the constructor argument.
 */
using System;

namespace Quasaren.Common.Base.Events
{
    public class DigitalZoomEventArgs : EventArgs
    {
        public bool enabled;

        public DigitalZoomEventArgs(bool enabled)
        {
            this.enabled = enabled;
        }
    }
}
