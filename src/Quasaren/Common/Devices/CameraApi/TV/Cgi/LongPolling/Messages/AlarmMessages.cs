using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

#region Messages

/// <summary>
/// Alarm status pushed by the camera (smart type SENSOR): the same alarmStatusInfo node that
/// GetAlarmStatus answers.
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AlarmStatusMessage : PullMessage
{
	[XmlElement(ElementName = "alarmStatusInfo", Namespace = "http://www.ipc.com/ver10")]
	public AlarmStatusInfo AlarmsStatus { get; set; } = new AlarmStatusInfo();
}

/// <summary>
/// Alarm flags of the camera; a flag the camera does not send stays null.
/// </summary>
[XmlRoot(ElementName = "alarmStatusInfo", Namespace = "http://www.ipc.com/ver10")]
public class AlarmStatusInfo
{
	[XmlArray(ElementName = "alarmIn", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("item")]
	public List<AlarmInItem> AlarmIn { get; set; } = new List<AlarmInItem>();

	[XmlElement(ElementName = "motionAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? MotionAlarm { get; set; }

	[XmlElement(ElementName = "perimeterAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? PerimeterAlarm { get; set; }

	[XmlElement(ElementName = "tripwireAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? TripwireAlarm { get; set; }

	[XmlElement(ElementName = "oscAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? OscAlarm { get; set; }

	[XmlElement(ElementName = "cpcAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? CpcAlarm { get; set; }

	[XmlElement(ElementName = "ipdAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? IpdAlarm { get; set; }

	[XmlElement(ElementName = "cddAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? CddAlarm { get; set; }

	[XmlElement(ElementName = "vfdAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? VfdAlarm { get; set; }

	[XmlElement(ElementName = "vehicleAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? VehiceAlarm { get; set; }

	[XmlElement(ElementName = "sceneChange", Namespace = "http://www.ipc.com/ver10")]
	public bool? SceneChange { get; set; }

	[XmlElement(ElementName = "clarityAbnormal", Namespace = "http://www.ipc.com/ver10")]
	public bool? ClarityAbnormal { get; set; }

	[XmlElement(ElementName = "colorAbnormal", Namespace = "http://www.ipc.com/ver10")]
	public bool? ColorAbnormal { get; set; }

	[XmlElement(ElementName = "aoiEntryAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? AoiEntryAlarm { get; set; }

	[XmlElement(ElementName = "aoiLeaveAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? AoiLeaveAlarm { get; set; }

	[XmlElement(ElementName = "passlineAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? PasslineAlarm { get; set; }

	[XmlElement(ElementName = "trafficAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? TrafficAlarm { get; set; }

	[XmlElement(ElementName = "fireAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? FireAlarm { get; set; }

	[XmlElement(ElementName = "temperatureAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? TemperAlarm { get; set; }

	[XmlElement(ElementName = "illegalParkingAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? IllegalParkingAlarm { get; set; }

	[XmlElement(ElementName = "abnormalAudioAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? AbnormalAudioAlarm { get; set; }

	[XmlElement(ElementName = "loiteringAlarm", Namespace = "http://www.ipc.com/ver10")]
	public bool? LoiteringAlarm { get; set; }
}

/// <summary>
/// One alarm input: &lt;item id="1"&gt;true&lt;/item&gt;.
/// </summary>
public class AlarmInItem
{
	[XmlAttribute(AttributeName = "id")]
	public int Id { get; set; }

	[XmlText]
	public bool Value { get; set; }
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class CpcMessage : PullMessage
{
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AvdMessage : PullMessage
{
	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<AvdItem> ListInfo { get; set; } = new List<AvdItem>();
}

public class AvdItem
{
	[XmlElement(ElementName = "type")]
	public AlarmType Type { get; set; }
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class LprMessage : PullMessageWithImage
{
	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<LprItem> ListInfo { get; set; }
}

public class LprItem
{
	[XmlElement(ElementName = "vehicleID")]
	public string VehiceId { get; set; }

	[XmlElement(ElementName = "plateNumber")]
	public string PlateNumber { get; set; }

	[XmlElement(ElementName = "targetImageData")]
	public TargetImageDataLpr TargetImageData { get; set; }
}

/// <summary>
/// Area-of-interest message; a target already reported in the previous message is not new.
/// </summary>
public class AoiMessage : PullMessageWithImage
{
	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<InfoWithImage> ListInfo { get; set; } = new List<InfoWithImage>();

	/// <summary>
	/// A null previous message always counts as changed; otherwise a target id the previous
	/// message did not hold counts as new.
	/// </summary>
	public bool CheckEventIdIsChanged(AoiMessage previous)
	{
		if (previous == null) return true;
		var lastIds = previous.ListInfo?.Select(x => x.TargetId).ToList() ?? new List<int>();
		return ListInfo?.Any(x => !lastIds.Contains(x.TargetId)) == true;
	}
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AoiEntryMessage : AoiMessage
{
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AoiLeaveMessage : AoiMessage
{
}

#endregion
