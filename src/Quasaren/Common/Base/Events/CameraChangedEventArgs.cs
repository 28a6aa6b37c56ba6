/*
 * Carries no data, so handlers learn only that the event was raised.
 */
using System;

namespace Quasaren.Common.Base.Events
{
    public class CameraChangedEventArgs : EventArgs
    {
        public CameraChangedEventArgs()
        {
        }
    }
}
