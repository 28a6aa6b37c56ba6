/*
 * Extends basic PTZ control with enablement, keyboard speed, byte id, the last PTZ timestamp,
 * priority and id, and status text.
 */
using System;

namespace Quasaren.Common.Interfaces.PTZ
{
    public interface ICameraPTZ : IBasicCameraPTZ
    {
        bool EnabledPtz { get; set; }
        bool IsFisheye { get; }
        byte PtzKeyboardSpeed { get; set; }
        byte PtzId { get; set; }
        DateTime PtzLastTimeStamp { get; set; }
        int PtzLastPriority { get; set; }
        int PtzLastId { get; set; }
        string StatusPTZ { get; set; }
    }
}
