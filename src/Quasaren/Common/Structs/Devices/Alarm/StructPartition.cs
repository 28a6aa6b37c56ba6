using System;

namespace Quasaren.Common.Structs.Devices.Alarm;

/// <summary>
/// State of one partition of an alarm panel.
/// </summary>
[Serializable]
public struct StructPartition
{
    public int num;
    public string name;
    public string description;
    public int status;
    public bool connected;

    public bool armed;
    public bool ready;
    public bool alarm;
    public bool fault;
    public bool tamper;
    public bool entryDelay;
    public bool exitDelay;
    public bool PKeyAlarm;
    public bool FKeyAlarm;
    public bool AKeyAlarm;

    public DateTime LastAlarmStamp;
    public DateTime LastArmedStamp;
    public DateTime LastDisarmedStamp;
    public DateTime LastFaultStamp;
    public DateTime LastTamperStamp;

    /// <summary>
    /// True while any alarm of the partition is set: the partition alarm or a panic (P), fire (F)
    /// or auxiliary (A) key alarm, the flags that resetting the alarms clears.
    /// </summary>
    public bool IsInAlarm()
    {
        return alarm || PKeyAlarm || FKeyAlarm || AKeyAlarm;
    }
}
