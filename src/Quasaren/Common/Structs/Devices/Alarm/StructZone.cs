/*
 * Serializable value type for one alarm zone: its number, name and description, status code, state
 * flags, and the times of its last tamper, alarm and open events.
 */
using System;

namespace Quasaren.Common.Structs.Devices.Alarm;

[Serializable]
public struct StructZone
{
    public int num;
    public string name;
    public string description;
    public int status;
    public bool enabled;
    public bool connected;

    public bool tamper;
    public bool fault;
    public bool alarm;
    public bool open;
    public bool bypassed;
    /// <summary>
    /// Because this is a struct, copies share this array reference, so changing its elements
    /// through one copy shows in the others.
    /// </summary>
    public int[] przypisanieDoPodsystemow;

    public bool LowBattery;
    public bool DoorOpenToLongAlarm;
    public bool DoorForcedAlarm;

    public DateTime LastTamperStamp;
    public DateTime LastAlarmStamp;
    public DateTime LastOpenStamp;
}
