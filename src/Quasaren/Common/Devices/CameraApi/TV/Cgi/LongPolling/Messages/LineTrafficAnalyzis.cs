/*
 * Defines the item shapes of analysis events as an inheritance chain: every item has an event id
 * and a status, rectangle items add a target id and an area, and the leaf types add either a
 * direction line or a list of boundary items. XmlSerializer reads inherited properties too, so one
 * leaf element is filled with all of these children.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

public class AnalysisInfoItem
{
    [System.Xml.Serialization.XmlElement(ElementName = "eventId")]
    public int EventId { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "status")]
    public SmartStatus Status { get; set; }

    public override string ToString() => $"{Status} EventId: {EventId}";
}


public class RectangleAnalysisInfoItem : AnalysisInfoItem
{
    [System.Xml.Serialization.XmlElement(ElementName = "targetId")]
    public int TargetId { get; set; }
    /// <summary>
    /// Only this element names the ver10 namespace explicitly.
    /// </summary>
    [System.Xml.Serialization.XmlElement(ElementName = "rect", Namespace = "http://www.ipc.com/ver10")]
    public Rect Area { get; set; }

    public override string ToString() => $"{Status} EventId: {EventId}, TargetId: {TargetId}";
}


[System.Xml.Serialization.XmlRoot(ElementName = "item")]
public class RectangleAndLineInfoItem : RectangleAnalysisInfoItem
{
    [System.Xml.Serialization.XmlElement(ElementName = "line")]
    public DirectLine Line { get; set; }

    public override string ToString() => $"Id: {EventId} {Status} {Line?.Direction}";

}

public class RectangleBoundaryAnalysisInfoItem : RectangleAnalysisInfoItem
{
    [System.Xml.Serialization.XmlArray("boundary"), System.Xml.Serialization.XmlArrayItem("item")]
    public List<BoundaryItem> TrafficInfo { get; set; }
}
