/*
 * Carries one public enabled flag copied from the constructor argument.
 */
using System;

namespace Quasaren.Common.Base.Events
{
    public class PtzEventArgs : EventArgs
    {
        public bool enabled;

        public PtzEventArgs(bool enabled)
        {
            this.enabled = enabled;
        }
    }
}
