using System;

namespace Quasaren.Common.Structs.Devices.Alarm;

/// <summary>
/// The check values an alarm panel reports for its object descriptions and for the states of its
/// lines, partitions, alarms and faults; a value that differs from the previous check means that
/// part changed.
/// </summary>
[Serializable]
public struct StructCentralCheck
{
    public int DVSCheckOpisyObiektu;
    public int DVSCheckStatusLinii;
    public int DVSCheckStatusPodsystemow;
    public int DVSCheckStatusAlarmow;
    public int DVSCheckStatusUsterek;
}
