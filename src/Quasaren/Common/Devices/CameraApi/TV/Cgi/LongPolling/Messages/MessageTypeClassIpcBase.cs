using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Seldelor.Utilities.Date;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.Simple;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

/// <summary>
/// Image payload block whose SourceBase64Length and SourceBase64Data properties bind to the
/// targetBase64Length and targetBase64Data elements, a length paired with its base64 text.
/// </summary>
public class TargetImageDataLpr
{
	[XmlElement(ElementName = "dataType")]
	public DataType DataType { get; set; }

	[XmlElement(ElementName = "width")]
	public int Width { get; set; }

	[XmlElement(ElementName = "height")]
	public int Height { get; set; }

	[XmlElement(ElementName = "targetBase64Length")]
	public int SourceBase64Length { get; set; }

	[XmlElement(ElementName = "targetBase64Data")]
	public string SourceBase64Data { get; set; }
}

// ReSharper disable once InconsistentNaming
/// <summary>
/// 多功能IPC Message Message类型分析数据，用于分流
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class MessageTypeDetectClass
{
	/// <summary>
	/// Backing field holding the smartType text exactly as received, so the getter returns the
	/// device's own spelling even when SmartType falls back to Unknown.
	/// </summary>
	private string? _smartTypeText;

	/// <summary>
	/// 消息状态
	/// </summary>
	[XmlAttribute(AttributeName = "status")]
	public string Status { get; set; }

	/// <summary>
	/// 媒体流传输情况
	/// </summary>
	[XmlElement(ElementName = "alarmStatusInfo")]
	public object? Alarm { get; set; }

	/// <summary>
	/// 数据处理情况
	/// </summary>
	[XmlElement(ElementName = "smartType", Namespace = "http://www.ipc.com/ver10")]
	public string? SmartTypeText
	{
		get => _smartTypeText;
		set
		{
			_smartTypeText = value;

			// XmlSerializer runs this setter while deserializing, and it is the only place
			// SmartType is set. Enum.TryParse with ignoreCase accepts any casing of a member name
			// and also numeric text, which is cast even if no member has that value. A null value
			// fails the parse. Only when parsing fails is the exact text VEHICLE mapped to VEHICE.
			// Example: motion gives MOTION, VEHICLE gives VEHICE, and foo gives Unknown.
			if (Enum.TryParse(value, true, out SmartType parsedSmartType)) { SmartType = parsedSmartType; }
			else if (value == "VEHICLE") { SmartType = SmartType.VEHICE; }
			else { SmartType = SmartType.Unknown; }
		}
	}

	/// <summary>
	/// XmlIgnore keeps this derived value out of serialization. When the smartType element is
	/// absent the setter never runs, and this keeps the enum's default zero value.
	/// </summary>
	[XmlIgnore]
	public SmartType SmartType { get; private set; }

	/// <summary>
	/// Message终止时间
	/// </summary>
	[XmlElement(ElementName = "terminationTime", Namespace = "http://www.ipc.com/ver10")]
	public long tTime { get; set; }

	/// <summary>
	/// False for every SmartType that GetMessageType does not list, including Unknown, since those
	/// fall to the PullMessage default.
	/// </summary>
	public bool IsMessageTypeResolved => ResolvedMessageType != typeof(PullMessage);

	public Type ResolvedMessageType => GetMessageType(SmartType);

	[XmlElement(ElementName = "matchResult")]
	public bool MatchResult { get; set; }

	/// <summary>
	/// Maps each listed SmartType to its message class and anything else to PullMessage. Example:
	/// SmartType.VEHICE, which SmartTypeText also produces from the text VEHICLE, returns
	/// typeof(LprMessage).
	/// </summary>
	public static Type GetMessageType(SmartType sType)
	{
		switch (sType)
		{
			case SmartType.SENSOR: return typeof(AlarmStatusMessage);
			case SmartType.MOTION: return typeof(MotionMessage);
			case SmartType.CPC: return typeof(CpcMessage);
			case SmartType.PASSLINECOUNT: return typeof(PassLineMessage);
			case SmartType.PEA: return typeof(PeaMessage);
			case SmartType.AVD: return typeof(AvdMessage);
			case SmartType.VFD: return typeof(VfdMessage);
			case SmartType.VEHICE: return typeof(LprMessage);
			case SmartType.AOIENTRY: return typeof(AoiEntryMessage);
			case SmartType.AOILEAVE: return typeof(AoiLeaveMessage);
			case SmartType.VFD_MATCH: return typeof(VfdMatchMessage);
			case SmartType.TRAFFIC: return typeof(TrafficMessage);
			default: return typeof(PullMessage);
		}
	}

	/// <summary>
	/// Checks fields in a fixed priority, and the first rule that holds decides. A non-zero
	/// terminationTime wins over a status attribute, which wins over any alarmStatusInfo content,
	/// which wins over a smartType. The last test compares SmartType with the enum's numeric zero
	/// rather than with a named member. Example: status="success" with tTime 0 gives Status, but
	/// the same document with terminationTime 5 gives SubscriptionTerminationInfo.
	/// </summary>
	public MessageType Type =>
		tTime != 0
			? MessageType.SubscriptionTerminationInfo
			: Status != null
				? MessageType.Status
				: Alarm != null
					? MessageType.AlarmStatus
					: SmartType != 0
						? MessageType.Detection
						: MessageType.Unknown;
}

// ReSharper disable once InconsistentNaming

#region Messages

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class MotionMessage : PullMessage
{
	[XmlElement(ElementName = "compressType", Namespace = "http://www.ipc.com/ver10")]
	public short CompressType { get; set; }

	/// <summary>
	/// WidthDivideNum and HeightDivideNum are read as bytes, so a value above 255 in the document
	/// makes deserialization fail.
	/// </summary>
	[XmlElement(ElementName = "widthDivideNum", Namespace = "http://www.ipc.com/ver10")]
	public byte WidthDivideNum { get; set; }

	[XmlElement(ElementName = "heightDivideNum", Namespace = "http://www.ipc.com/ver10")]
	public byte HeightDivideNum { get; set; }

	[XmlArray("dataList")]
	[XmlArrayItem("item")]
	public List<Item> DataList { get; set; }

	/// <summary>
	/// XmlRoot applies only when Item is the document root. Inside DataList each entry is read from
	/// an item element, as set by XmlArrayItem, and its int value comes from the data child.
	/// </summary>
	[XmlRoot(ElementName = "line")]
	public class Item
	{
		[XmlElement(ElementName = "data")]
		public int Value { get; set; }
	}
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class PassLineMessage : PullMessageWithImage
{
	[XmlElement(ElementName = "passLineCount", Namespace = "http://www.ipc.com/ver10")]
	public PassLineCount PassLineCount { get; set; }

	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<InfoWithImage> ListInfo { get; set; }

	/// <summary>
	/// Takes the target type of the first listInfo entry only. A null or empty list, or a first
	/// entry without image data, gives TargetType.Unknown.
	/// </summary>
	public TargetType ItemType =>
		ListInfo?.FirstOrDefault()?.TargetImageData?.TargetType ?? TargetType.Unknown;

	public override string ToString() => base.ToString() + $" {ItemType} {PassLineCount}";
}

[XmlRoot(ElementName = "line")]
public class DirectLine : Line
{
	[XmlElement(ElementName = "Direct")]
	public int Direct { get; set; }

	/// <summary>
	/// Casts the raw Direct number straight to the Direct enum without checking that it is defined,
	/// so an unexpected number passes through as an unnamed enum value.
	/// </summary>
	public Direct Direction => ( Direct ) Direct;
}

[XmlRoot(ElementName = "passLineCount")]
public class PassLineCount : CountElement
{
	[XmlArray(ElementName = "aoiInfo")]
	[XmlArrayItem("item")]
	public List<RectangleAndLineInfoItem> oldAoiInfo { get; set; }

	[XmlArray(ElementName = "passLineCountInfo")]
	[XmlArrayItem("item")]
	public List<RectangleAndLineInfoItem> passLineCountInfo { get; set; }

	/// <summary>
	/// Prefers the aoiInfo list when it holds at least one item, and otherwise returns
	/// passLineCountInfo, which may itself be null. Example: an empty aoiInfo with a two-item
	/// passLineCountInfo gives the two-item list.
	/// </summary>
	public List<RectangleAndLineInfoItem> Info => oldAoiInfo?.Count > 0 ? oldAoiInfo : passLineCountInfo;

	/// <summary>
	/// Returns true when there is no earlier message. Otherwise it returns true when any current
	/// item carries an event id other than the last id in the earlier message's Info.
	/// </summary>
	public bool CheckEventIdIsChanged(PassLineCount old)
	{
		if (old == null) return true;

		// An earlier message whose info list exists but holds no items gives a null id here.
		int? id = old.Info?.ToArray()?.LastOrDefault()?.EventId;
		// A null current Info makes the lifted comparison false. Example: earlier ids 5 and 7 give
		// id 7; current ids of 7 alone give false, while 7 and 8 give true.
		return Info?.Where(x => x.EventId != id).Count() > 0;
	}

	public override string ToString()
	{
		StringBuilder sb = new();
		// Adds the three per-kind counts into one enter total and one leave total, then appends
		// each info item after a comma. A null Info leaves just the two totals.
		sb.Append($"Enter: {EnterPersonCount + EnterBikeCount + EnterCarCount}, " +
				  $"Leave: {LeavePersonCount + LeaveCarCount + LeaveBikeCount}");
		Info?.ForEach(x => sb.Append($", {x}"));
		return sb.ToString();
	}
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class PeaMessage : PullMessageWithImage
{
	/// <summary>
	/// True of this Message node contains Perimeter node
	/// </summary>
	public bool ContainsPerimeter => Perimeter != null;

	/// <summary>
	/// True of this Message node contains Tripwire node
	/// </summary>
	public bool ContainsTripwire => Tripwire != null;

	/// <summary>
	/// True of this Message node contains Traject list node
	/// </summary>
	public bool ContainsTraject => (Traject != null) && (Traject.Count > 0);

	/// <summary>
	/// Perimeter node
	/// </summary>
	[XmlElement(ElementName = "perimeter", Namespace = "http://www.ipc.com/ver10")]
	public Perimeter Perimeter { get; set; }

	/// <summary>
	/// Tripwire node
	/// </summary>
	[XmlElement(ElementName = "tripwire", Namespace = "http://www.ipc.com/ver10")]
	public Tripwire Tripwire { get; set; }

	/// <summary>
	/// Traject list node
	/// </summary>
	[XmlArray(ElementName = "traject", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("item")]
	public List<TrajectItem> Traject { get; set; }

	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<InfoWithImage> ListInfo { get; set; }

	public override string ToString() => base.ToString() + $" {Perimeter}";

	/// <summary>
	/// Same test as the public overload but against a given id. Both sides of the non-short-circuit
	/// | are always evaluated, and a side whose Perimeter or Tripwire is null counts as false.
	/// </summary>
	private bool CheckEventIdIsChanged(int? id) =>
		Perimeter?.PerInfo.Where(x => x.EventId != id).Count() > 0 |
		Tripwire?.TripInfo.Where(x => x.EventId != id).Count() > 0;

	/// <summary>
	/// Returns true for a missing previous message. Otherwise it returns true when any perimeter or
	/// tripwire item has an id other than LastId of the previous message. The | operator evaluates
	/// the tripwire side even when the perimeter side is already true. Example: previous perimeter
	/// ids 3 and 4 give 4; current perimeter and tripwire ids of 4 give false, while a tripwire id
	/// of 9 gives true.
	/// </summary>
	public bool CheckEventIdIsChanged(PeaMessage previous)
	{
		if (previous == null) return true;
		var lastIdInPrevious = LastId(previous);
		return Perimeter?.PerInfo.Where(x => x.EventId != lastIdInPrevious).Count() > 0 |
			   Tripwire?.TripInfo.Where(x => x.EventId != lastIdInPrevious).Count() > 0;
	}

	/// <summary>
	/// Perimeter ids take precedence; the tripwire list is consulted only when the perimeter yields
	/// no id. An empty list yields no id and falls through.
	/// </summary>
	private static int? LastId(PeaMessage previous) =>
		previous?.Perimeter?.PerInfo.ToArray()?.LastOrDefault()?.EventId ??
		previous?.Tripwire?.TripInfo.ToArray()?.LastOrDefault()?.EventId;
}

[XmlRoot(ElementName = "perimeter", Namespace = "http://www.ipc.com/ver10")]
public class Perimeter
{
	[XmlArray(ElementName = "perInfo", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("item")]
	public List<RectangleAnalysisInfoItem> PerInfo { get; set; }

	public override string ToString()
	{
		StringBuilder sb = new();
		// Ends every item with a comma and a space, so two items print as "a, b, " and an empty
		// list prints an empty string.
		PerInfo.ForEach(x => sb.Append($"{x}, "));
		return sb.ToString();
	}
}

[XmlRoot(ElementName = "tripwire", Namespace = "http://www.ipc.com/ver10")]
public class Tripwire
{
	[XmlArray(ElementName = "tripInfo", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("item")]
	public List<RectangleAnalysisInfoItem> TripInfo { get; set; }

	public override string ToString()
	{
		StringBuilder sb = new();
		// Same trailing-separator format as Perimeter.ToString, applied to the tripwire items.
		TripInfo.ForEach(x => sb.Append($"{x}, "));
		return sb.ToString();
	}
}

/// <summary>
/// 多功能IPC Message rectangle and tripwire analysis数据
/// </summary>
[XmlRoot(ElementName = "perInfo", Namespace = "http://www.ipc.com/ver10")]
public class TripInfoItem : RectangleAnalysisInfoItem
{
	[XmlElement(ElementName = "line", Namespace = "http://www.ipc.com/ver10")]
	public Line Line { get; set; }
}

/// <summary>
/// 多功能IPC Message traject被选中的运动物体轨迹
/// </summary>
[XmlRoot(ElementName = "item")]
public class TrajectItem
{
	[XmlElement(ElementName = "targetId")]
	public int TargetId { get; set; }

	[XmlElement(ElementName = "point")]
	public Point Point { get; set; }

	[XmlElement(ElementName = "rect")]
	public Rect Rect { get; set; }

	[XmlElement(ElementName = "velocity")]
	public int Velocity { get; set; }

	/// <summary>
	/// 目标运动方向
	/// </summary>
	[XmlElement(ElementName = "direction")]
	public int Direction { get; set; }

	[XmlElement(ElementName = "targetType")]
	public TargetType TargetType { get; set; }

	[XmlArray(ElementName = "trajectlength", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("item")]
	public List<TrajectlengthItem> Trajectlength { get; set; }
}

/// <summary>
/// 多功能IPC 轨迹距离节点，暂时没有意义，用于描述下一个Position与此Position的距离
/// </summary>
[XmlRoot(ElementName = "trajectlength")]
public class TrajectlengthItem
{
}

/// <summary>
/// 多功能IPC Message Service端返回Subscribe状态 sub/unsub时返回
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class StatusInfoMessage
{
	/// <summary>
	/// unsub时当该标志位为TRUE时表示相同订阅者身份的密码与Service端不一致 否则用于前端控制是否更换订阅者Message密码
	/// </summary>
	[XmlAttribute(AttributeName = "IssameOldPwd")]
	public string IssameOldPwd { get; set; }

	/// <summary>
	/// Subscribe或者unsubscribe过程中的错误码 前端以此进行错误码处理
	/// </summary>
	[XmlAttribute(AttributeName = "errorCode")]
	public string ErrorCode { get; set; }

	/// <summary>
	/// unsub时返回状态 表示unsub动作已经执行
	/// </summary>
	[XmlAttribute(AttributeName = "status")]
	public string Status { get; set; }

	/// <summary>
	/// config 所需的命名空间 http://www.ipc.com/ver10
	/// </summary>
	[XmlAttribute(AttributeName = "xmlns")]
	public string Xmlns { get; set; }

	/// <summary>
	/// 版本号
	/// </summary>
	[XmlAttribute(AttributeName = "version")]
	public string Version { get; set; }
}

/// <summary>
/// 多功能IPC Message 用户podle的Message对象
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class SubscriptionTerminationMessage
{
	/// <summary>
	/// 从设备端返回设备当前时间
	/// </summary>
	[XmlElement(ElementName = "currentTime", Namespace = "http://www.ipc.com/ver10")]
	public long cTime { get; set; }

	/// <summary>
	/// subscribe Message的有效截止时间
	/// </summary>
	[XmlElement(ElementName = "terminationTime", Namespace = "http://www.ipc.com/ver10")]
	public long tTime { get; set; }

	/// <summary>
	/// Both times go through the DateTimeFromUnixTime extension applied to the raw long values read
	/// from the document.
	/// </summary>
	public DateTime CurrentTime => cTime.DateTimeFromUnixTime();

	public DateTime TerminationTime => tTime.DateTimeFromUnixTime();
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class TrafficMessage : PullMessage
{
	[XmlElement(ElementName = "traffic", Namespace = "http://www.ipc.com/ver10")]
	public TrafficCount Traffic { get; set; }

	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<InfoWithImage> ListInfo { get; set; }

	/// <summary>
	/// Same first-entry rule as PassLineMessage.ItemType, giving Unknown for a missing list, a
	/// missing entry or missing image data.
	/// </summary>
	public TargetType ItemType =>
		ListInfo?.FirstOrDefault()?.TargetImageData?.TargetType ?? TargetType.Unknown;
}

public class TrafficCount : CountElement
{
	[XmlArray(ElementName = "trafficInfo")]
	[XmlArrayItem("item")]
	public List<RectangleBoundaryAnalysisInfoItem> TrafficInfo { get; set; }

	/// <summary>
	/// True when any traffic item's event id differs from the given id. A null TrafficInfo makes
	/// the lifted comparison false, so it reports no change.
	/// </summary>
	public bool CheckEventIdIsChanged(int? id) =>
		TrafficInfo?.Where(x => x.EventId != id).Count() > 0;

	public override string ToString()
	{
		StringBuilder sb = new();
		// Builds the same enter and leave totals as PassLineCount.ToString, followed by each
		// traffic item after a comma.
		sb.Append($"Enter: {EnterPersonCount + EnterBikeCount + EnterCarCount}, " +
				  $"Leave: {LeavePersonCount + LeaveCarCount + LeaveBikeCount}");
		TrafficInfo?.ForEach(x => sb.Append($", {x}"));
		return sb.ToString();
	}
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class VfdMatchMessage : PullMessageWithImage
{
	[XmlElement(ElementName = "matchResult")]
	public bool MatchResult { get; set; }
}

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class VfdMessage : PullMessageWithImage
{
	[XmlArray(ElementName = "listInfo")]
	[XmlArrayItem("item")]
	public List<VfdItem> ListInfo { get; set; }
}

/// <summary>
/// XmlRoot applies only when VfdItem is the document root. Within VfdMessage.ListInfo the element
/// name for each entry comes from XmlArrayItem instead.
/// </summary>
[XmlRoot(ElementName = "item", Namespace = "http://www.ipc.com/ver10")]
public class VfdItem
{
	[XmlElement(ElementName = "targetId")]
	public int TargetId { get; set; }

	[XmlElement(ElementName = "targetImageData")]
	public VfdDataSmall ImageData { get; set; }

	[XmlElement(ElementName = "temperature")]
	public float Temperature { get; set; }

	[XmlElement(ElementName = "wearmask")]
	public int Wearmask { get; set; }
}

/// <summary>
/// Same element layout as TargetImageDataLpr, read from the targetImageData element of a VfdItem.
/// </summary>
public class VfdDataSmall
{
	[XmlElement(ElementName = "dataType")]
	public DataType DataType { get; set; }

	[XmlElement(ElementName = "width")]
	public int Width { get; set; }

	[XmlElement(ElementName = "height")]
	public int Height { get; set; }

	[XmlElement(ElementName = "targetBase64Length")]
	public int TargetBase64Length { get; set; }

	[XmlElement(ElementName = "targetBase64Data")]
	public string TargetBase64Data { get; set; }
}

#endregion

#region Base types

/// <summary>
/// 多功能IPC Message分析Message基类
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class PullMessageWithImage : PullMessage
{
	/// <summary>
	/// Extends PullMessage with the sourceDataInfo block for message kinds that carry a source
	/// image.
	/// </summary>
	[XmlElement(ElementName = "sourceDataInfo")]
	public SourceDataInfo SourceImage { get; set; }
}

/// <summary>
/// 多功能IPC Message分析Message基类
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class PullMessage
{
	private string? _smartTypeText;

	/// <summary>
	/// 分析Message类型集合
	/// </summary>
	[XmlElement(ElementName = "types", Namespace = "http://www.ipc.com/ver10")]
	public Types Types { get; set; }

	/// <summary>
	/// Message类型
	/// </summary>
	[XmlElement(ElementName = "smartType", Namespace = "http://www.ipc.com/ver10")]
	public string? SmartTypeText
	{
		get => _smartTypeText;
		set
		{
			_smartTypeText = value;

			// Same mapping as MessageTypeDetectClass.SmartTypeText, so the first-pass detection
			// and the fully deserialized message agree on SmartType for the same text.
			if (Enum.TryParse(value, true, out SmartType parsedSmartType)) { SmartType = parsedSmartType; }
			else if (value == "VEHICLE") { SmartType = SmartType.VEHICE; }
			else { SmartType = SmartType.Unknown; }
		}
	}

	[XmlIgnore]
	public SmartType SmartType { get; private set; }

	/// <summary>
	/// Subscribe选项 可选项： subevt stream tracking
	/// </summary>
	[XmlElement(ElementName = "subscribeRelation", Namespace = "http://www.ipc.com/ver10")]
	public SubscribeOption SubscribeRelation { get; set; }

	/// <summary>
	/// Message创建时间
	/// </summary>
	[XmlElement(ElementName = "currentTime", Namespace = "http://www.ipc.com/ver10")]
	public long CurrentTime { get; set; }

	/// <summary>
	/// XML版本号
	/// </summary>
	[XmlAttribute(AttributeName = "version")]
	public string Version { get; set; }

	/// <summary>
	/// Converts the currentTime value with the DateTimeFromUnixTime extension. The property is
	/// virtual so that a subclass can supply a different time.
	/// </summary>
	public virtual DateTime Time => CurrentTime.DateTimeFromUnixTime();

	/// <summary>
	/// Has no XML mapping attribute, so XmlSerializer binds it to an element named Xml by default.
	/// A document without such an element leaves it null unless a value is assigned after
	/// deserialization.
	/// </summary>
	public string Xml { get; set; }

	/// <summary>
	/// Prints the time, the runtime class name and SmartType, and adds the subscription option only
	/// when it is not the enum's zero value. PassLineMessage and PeaMessage append their own
	/// details to this text.
	/// </summary>
	public override string ToString() => $"{Time} {GetType().Name} {SmartType} " + (SubscribeRelation != 0 ? SubscribeRelation.ToString() : "");
}

[XmlRoot(ElementName = "subscribeOption", Namespace = "http://www.ipc.com/ver10")]
public class SubscribeOptionList
{
	/// <summary>
	/// Each enum child element becomes one string, kept in document order.
	/// </summary>
	[XmlElement(ElementName = "enum", Namespace = "http://www.ipc.com/ver10")]
	public List<string> Enum { get; set; }
}

/// <summary>
/// 多功能IPC Message分析Message的基本类型
/// </summary>
[XmlRoot(ElementName = "types", Namespace = "http://www.ipc.com/ver10")]
public class Types
{
	/// <summary>
	/// 分析Message类型列表
	/// 可能值： sensor motion cpc passlinecount pea avd vfd vehicle aoientry aoileave vfd_Match
	/// </summary>
	[XmlArray(ElementName = "smartType", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("enum")]
	public List<string> SmartTypes { get; set; }

	/// <summary>
	/// Subscribe选项 可选项： subevt stream tracking
	/// </summary>
	[XmlArray(ElementName = "subscribeOption", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("enum")]
	public List<string> SubscribeOption { get; set; }

	/// <summary>
	/// 分析目标状态列表
	/// 可能值： start success finish failed
	/// </summary>
	[XmlArray(ElementName = "smartStatus", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("enum")]
	public List<string> SmartStatus { get; set; }

	/// <summary>
	/// 分析目标结果列表
	/// 可能值： duress normal
	/// </summary>
	[XmlArray(ElementName = "detectResult", Namespace = "http://www.ipc.com/ver10")]
	[XmlArrayItem("enum")]
	public List<string> DetectResult { get; set; }
}

/// <summary>
/// 多功能IPC Message 用于处理预警covering初始节点
/// </summary>
[XmlRoot(ElementName = "point", Namespace = "http://www.ipc.com/ver10")]
public class Point
{
	[XmlElement(ElementName = "x", Namespace = "http://www.ipc.com/ver10")]
	public int X { get; set; }

	[XmlElement(ElementName = "y", Namespace = "http://www.ipc.com/ver10")]
	public int Y { get; set; }
}

/// <summary>
/// 多功能IPC Message tripwire描述Line节点 默认单位像素
/// </summary>
[XmlRoot(ElementName = "line")]
public class Line
{
	[XmlElement(ElementName = "x1")]
	public int X1 { get; set; }

	[XmlElement(ElementName = "y1")]
	public int Y1 { get; set; }

	[XmlElement(ElementName = "x2")]
	public int X2 { get; set; }

	[XmlElement(ElementName = "y2")]
	public int Y2 { get; set; }
}

/// <summary>
/// 多功能IPC Message boundary属性列表内容
/// </summary>
[XmlRoot(ElementName = "boundary", Namespace = "http://www.ipc.com/ver10")]
public class BoundaryItem
{
	/// <summary>
	/// Holds the point element of a boundary, read with the same x and y child elements as Point.
	/// </summary>
	[XmlElement(ElementName = "point", Namespace = "http://www.ipc.com/ver10")]
	public Point Point { get; set; }
}

#endregion
