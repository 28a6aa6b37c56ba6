/*
 * Sends PTZ, iris, light and alarm commands to a camera over HTTP. Apart from Iris's fallback,
 * each public method picks a path and builds a small XML body with one of the private helpers. It
 * then posts the body through a new HttpCommunication for the given connection and returns the
 * reply body as text. No state is kept between calls. The helpers interpolate their arguments into
 * raw string literals, so the caller's values become element text without escaping.
 */
using System;
using Seldelor.Utilities.Communication;
using Seldelor.Utilities.Primitives;

using Quasaren.Common.Enums.Devices.Alarm;

namespace Quasaren.Common.Devices.CameraApi.TV;

public static class TvCgi
{
    /// <summary>
    /// Maps the direction to an action name in the path: Decrease gives IrisClose and Increase
    /// gives IrisOpen. Any other value returns the text TvCgi - error without sending a request, so
    /// callers see that text in place of a reply.
    /// </summary>
    public static string Iris(IHttpConnection device, IncreaseDecrease direction)
    {
        string action;

        switch (direction) {
            case IncreaseDecrease.Decrease:
                action = "IrisClose";
                break;
            case IncreaseDecrease.Increase:
                action = "IrisOpen";
                break;
            default:
                return $"TvCgi - error";
        }

        // The body carries only a speed, the default 4.
        var res = new HttpCommunication(device, true).POST($"/PtzControl/1/{action}", GetActionInfo());

        return res.DataAsString;
    }

    /// <summary>
    /// Posts a presetInfo body with the id, so presetId 3 gives &lt;id&gt;3&lt;/id&gt;;
    /// ModifyPresetPosition sends the same body shape, and only the path differs.
    /// </summary>
    public static string PtzGotoPreset(IHttpConnection device, int presetId)
    {
        var res = new HttpCommunication(device, true).POST($"PtzGotoPreset/", GetPresetInfo(presetId));

        return res.DataAsString;
    }

    public static string ModifyPresetPosition(IHttpConnection device, int presetId) => new HttpCommunication(device, true).POST($"PtzModifyPresetPosition/", GetModifyPresetPosition(presetId)).DataAsString;

    public static string PtzRunCruise(IHttpConnection device, int cruiseId)
    {
        var res = new HttpCommunication(device, true).POST($"PtzRunCruise/", GetCruiseInfo(cruiseId));

        return res.DataAsString;
    }

    public static string PtzRunTrace(IHttpConnection device, int traceId)
    {
        var res = new HttpCommunication(device, true).POST($"PtzRunTrace/", GetTraceInfo(traceId));

        return res.DataAsString;
    }

    public static string PtzRunRandomScanOn(IHttpConnection device)
    {
        var res = new HttpCommunication(device, true).POST($"PtzControl/1/RandomScanOn", GetActionInfo());

        return res.DataAsString;
    }

    public static string LightOn(IHttpConnection device)
    {
        var res = new HttpCommunication(device, true).POST($"PtzControl/1/LightOn", GetActionInfo());

        return res.DataAsString;
    }

    public static string LightOff(IHttpConnection device)
    {
        var res = new HttpCommunication(device, true).POST($"PtzControl/1/LightOff", GetActionInfo());

        return res.DataAsString;
    }

    public static string LightAuto(IHttpConnection device)
    {
        var res = new HttpCommunication(device, true).POST($"PtzControl/1/LightAuto", GetActionInfo());

        return res.DataAsString;
    }

    public static string ActivateTvAlarm(IHttpConnection device, TvAlarmType alarmType) => new HttpCommunication(device, true).POST($"AlarmOutputControl/", GetTvAlarmActivate(alarmType)).DataAsString;

    /// <summary>
    /// The sound id becomes the audioType text of the audioAlarmOut section, the same layout
    /// AudioAlarmOut reads back.
    /// </summary>
    public static string SetAudioAlarmOutConfig(IHttpConnection device, string alarmSoundId) => new HttpCommunication(device, true).POST($"SetAudioAlarmOutConfig/", GetAudioAlarm(alarmSoundId)).DataAsString;

    #region XML ACTIONS

    #region Get PTZ Action Info
    /// <summary>
    /// Every caller in this class uses the default, so PTZ actions sent here run at speed 4; the
    /// int is written with ToString into the speed element.
    /// </summary>
    private static string GetActionInfo(int speed = 4)
    {
        return
                $"""
                 <?xml version="1.0" encoding="utf-8" ?>
                 <actionInfo version="1.0" xmlns="http://www.ipc.com/ver10">
                 <speed>{speed.ToString()}</speed>
                 </actionInfo>
                 """;
    }

    #endregion

    #region Get Preset Info
    private static string GetPresetInfo(int id)
    {
        return
                $"""
                 <?xml version="1.0" encoding="utf-8" ?>
                 <presetInfo version="1.0" xmlns="http://www.ipc.com/ver10">
                 <id>{id.ToString()}</id>
                 </presetInfo>
                 """;
    }
    #endregion

    #region Get Modify Preset Position
    private static string GetModifyPresetPosition(int id)
    {
        return
            $"""
             <?xml version="1.0" encoding="utf-8" ?>
             <presetInfo version="1.0" xmlns="http://www.ipc.com/ver10">
             <id>{id.ToString()}</id>
             </presetInfo>
             """;
    }
    #endregion

    #region Get Trace Info

    /// <summary>
    /// Writes the id into both id and name, so traceId 2 sends &lt;id&gt;2&lt;/id&gt; and
    /// &lt;name&gt;2&lt;/name&gt;.
    /// </summary>
    private static string GetTraceInfo(int id)
    {
        return
            $"""
             <?xml version="1.0" encoding="utf-8" ?>
             <traceInfo version="1.0" xmlns="http://www.ipc.com/ver10">
             <id>{id.ToString()}</id>
             <name>{id.ToString()}</name>
             </traceInfo>
             """;
    }
    #endregion

    #region Get Cruise Info
    private static string GetCruiseInfo(int id)
    {
        return
            $"""
             <?xml version="1.0" encoding="utf-8" ?>
             <cruiseInfo version="1.0" xmlns="http://www.ipc.com/ver10">
             <id>{id.ToString()}</id>
             </cruiseInfo>
             """;
    }
    #endregion

    #region Get TV Alarm Activate
    /// <summary>
    /// Unlike the other bodies, this config has no version or namespace. It lists io, flashingLight
    /// and audioAlarm as alarm types and turns switch 1 on. It writes alarmType through enum
    /// ToString, so a defined member sends its name and an undefined value sends its number.
    /// </summary>
    private static string GetTvAlarmActivate(TvAlarmType alarmType) {
        return 
                $"""
                 <?xml version="1.0" encoding="utf-8" ?>
                 <config>
                 <types>
                 <alarmType>
                 <enum>io</enum>
                 <enum>flashingLight</enum>
                 <enum>audioAlarm</enum>
                 </alarmType>
                 </types>
                 <switch type="boolean" id="1">true</switch>
                 <alarmOutputType type="alarmType">{alarmType}</alarmOutputType>
                 </config>
                 """;
    }
    #endregion

    #region Get Audio Alarm
    /// <summary>
    /// alarmSoundId is inserted without escaping, so it must not contain XML markup characters such
    /// as &lt; or &amp;. The body turns the output switch on and manualSwitch off.
    /// </summary>
    private static string GetAudioAlarm(string alarmSoundId)
    {
        return
                $"""
                 <?xml version="1.0" encoding="utf-8" ?>
                 <config version="1.7" xmlns="http://www.ipc.com/ver10">
                 <audioAlarmOut>
                 <switch type="boolean">true</switch>
                 <manualSwitch type="boolean">false</manualSwitch>
                 <audioType type="audioAlarmType">{alarmSoundId}</audioType>
                 </audioAlarmOut>
                 </config>
                 """;
    }
    #endregion

    #endregion
}
