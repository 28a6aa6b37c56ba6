/*
 * Wraps native alarm state records as .NET event arguments. The base class exposes alarm type,
 * enabled state, an integer Id and a settable channel. Derived classes add face-match details or a
 * connection view.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Events;

/// <summary>
/// Basic alarm event
/// </summary>
public class AlarmEventArgs : EventArgs
{
    internal AlarmEventArgs(NET_ALARM_STATE_INFO alarm)
    {
        AlarmInfo = alarm;
        // Id is the first four bytes of the node Guid's byte form read as an Int32, so Guids that
        // differ only in later bytes give the same Id.
        Id = BitConverter.ToInt32(alarm.nodeID.ToByteArray(), 0);
    }

    internal NET_ALARM_STATE_INFO AlarmInfo { get; init; }
    public AlarmTypes AlarmType => AlarmInfo.AlarmType;
    public bool IsEnabled => AlarmInfo.IsEnabled;
    public int Id { get; internal set; }
    public INvr6kChannel? Channel { get; internal set; }

    internal virtual Guid ChannelGuid => AlarmInfo.nodeID;
}
/// <summary>
/// Advanced face alarm
/// </summary>
public class AlarmFaceEventArgs : AlarmEventArgs
{
    internal AlarmFaceEventArgs(NET_ALARM_STATE_INFO_EX alarm, byte[] iamge) : base(alarm.ToAlarmStateInfo())
    {
        FaceInfo = alarm.alarmStateFaceMatch;
        Image = iamge;
        // Replaces the Id the base constructor computed, using the face-match channel Guid in the
        // same four-byte way.
        Id = BitConverter.ToInt32(FaceInfo.ChannelID.ToByteArray(), 0);
    }

    internal ALARM_STATE_FACE_MATCH FaceInfo { get; set; }
    public uint Similar => FaceInfo.dwSimilar;
    public string FaceName => FaceInfo.byName;
    public int FaceId => (int)FaceInfo.dwLibFaceID;
    public int CurrentFaceId => (int)FaceInfo.dwRealFaceID;
    public byte[] Image { get; private set; }

    public DateTime Timestamp => FaceInfo.frameTime.Time;

    /// <summary>
    /// Face alarms resolve their channel from the face-match record rather than from the base node
    /// ID.
    /// </summary>
    internal override Guid ChannelGuid => FaceInfo.ChannelID;
}

public class ChannelStatusEventArgs : AlarmEventArgs
{
    internal ChannelStatusEventArgs(NET_ALARM_STATE_INFO alarm) : base(alarm)
    {

    }
    /// <summary>
    /// A status alarm that is not enabled counts as connected, so IsConnected is always the inverse
    /// of IsEnabled.
    /// </summary>
    public bool IsConnected => !AlarmInfo.IsEnabled;
}
