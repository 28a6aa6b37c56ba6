/*
 * A serializable enum of three PTZ modes: Continuous, Relative and Absolute.
 */
using System;

namespace Quasaren.Devices.OnvifDevice
{
    [Serializable]
    public enum PtzOnvifMode
    {
        Continuous,
        Relative,
        Absolute
    }
}
