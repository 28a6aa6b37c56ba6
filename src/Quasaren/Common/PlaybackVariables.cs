using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common;

/// <summary>
/// What the player hands to the export windows: the cameras in playback and the export range
/// marked on its timeline (TreePlayerDevices sets them; the AVI, record and DAT export windows
/// and the POS window read them). MinValue means a mark is not set.
/// </summary>
public static class PlaybackVariables
{
    public static List<ICamera> Cameras { get; set; }

    public static DateTime StartStamp { get; set; } = DateTime.MinValue;

    public static DateTime StopStamp { get; set; } = DateTime.MinValue;
}
