using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.Messages;

/// <summary>
/// Smart (analytics) section of the device detail. TvAPI.GetSuportedAnalyticFromDeviceDetail
/// takes every property whose text is set and not "false" as a supported analytic, by property
/// name, so the names are the ones ConvertToSuportedAnalyticTypeAndAddMotion matches.
/// </summary>
public class SmartSupport
{
    [XmlElement(ElementName = "perimeter", Namespace = "http://www.ipc.com/ver10")]
    public string Perimeter { get; set; }

    [XmlElement(ElementName = "tripwire", Namespace = "http://www.ipc.com/ver10")]
    public string Tripwire { get; set; }

    [XmlElement(ElementName = "cdd", Namespace = "http://www.ipc.com/ver10")]
    public string Cdd { get; set; }

    [XmlElement(ElementName = "vehicle", Namespace = "http://www.ipc.com/ver10")]
    public string Vehice { get; set; }

    [XmlElement(ElementName = "osc", Namespace = "http://www.ipc.com/ver10")]
    public string Osc { get; set; }

    [XmlElement(ElementName = "cpc", Namespace = "http://www.ipc.com/ver10")]
    public string Cpc { get; set; }

    [XmlElement(ElementName = "PDAlarm", Namespace = "http://www.ipc.com/ver10")]
    public string PDAlarm { get; set; }

    [XmlElement(ElementName = "vfd", Namespace = "http://www.ipc.com/ver10")]
    public string Vfd { get; set; }

    [XmlElement(ElementName = "ipd", Namespace = "http://www.ipc.com/ver10")]
    public string Ipd { get; set; }

    [XmlElement(ElementName = "avd", Namespace = "http://www.ipc.com/ver10")]
    public string Avd { get; set; }

    [XmlElement(ElementName = "sceneChange", Namespace = "http://www.ipc.com/ver10")]
    public string sceneChange { get; set; }

    [XmlElement(ElementName = "clarityAbnormal", Namespace = "http://www.ipc.com/ver10")]
    public string clarityAbnormal { get; set; }

    [XmlElement(ElementName = "colorAbnormal", Namespace = "http://www.ipc.com/ver10")]
    public string colorAbnormal { get; set; }

    [XmlElement(ElementName = "passLineCount", Namespace = "http://www.ipc.com/ver10")]
    public string PassLineCount { get; set; }

    [XmlElement(ElementName = "aoiEntry", Namespace = "http://www.ipc.com/ver10")]
    public string AoiEntry { get; set; }

    [XmlElement(ElementName = "aoiLeave", Namespace = "http://www.ipc.com/ver10")]
    public string AoiLeave { get; set; }

    [XmlElement(ElementName = "traffic", Namespace = "http://www.ipc.com/ver10")]
    public string Traffic { get; set; }

    [XmlElement(ElementName = "fire", Namespace = "http://www.ipc.com/ver10")]
    public string Fire { get; set; }

    [XmlElement(ElementName = "temperature", Namespace = "http://www.ipc.com/ver10")]
    public string Temperature { get; set; }

    [XmlElement(ElementName = "loitering", Namespace = "http://www.ipc.com/ver10")]
    public string Loitering { get; set; }

    [XmlElement(ElementName = "illegalParking", Namespace = "http://www.ipc.com/ver10")]
    public string IllegalParking { get; set; }

    [XmlElement(ElementName = "audioAbnormal", Namespace = "http://www.ipc.com/ver10")]
    public string AudioAbnormal { get; set; }
}

/// <summary>
/// Image section of the device detail; no caller reads its values.
/// </summary>
public class ImageSupport
{
}

/// <summary>
/// System section of the device detail; no caller reads its values.
/// </summary>
public class SystemSupport
{
}

/// <summary>
/// Alarm section of the device detail: the alarm outputs the camera has.
/// </summary>
public class AlarmSupport
{
    [XmlElement(ElementName = "supportAudioAlarmOut", Namespace = "http://www.ipc.com/ver10")]
    public bool SupportAudioAlarmOut { get; set; }

    [XmlElement(ElementName = "supportWhiteLightAlarmOut", Namespace = "http://www.ipc.com/ver10")]
    public bool SupportWhiteLightAlarmOut { get; set; }
}
