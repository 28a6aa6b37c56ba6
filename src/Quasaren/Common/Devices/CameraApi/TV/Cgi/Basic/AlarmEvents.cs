/*
 * Describes the XML alarm status reply for XmlSerializer: the root is a config element in the
 * ver10 namespace, its version and xmlns attributes fill the two strings, and its OpenAlramObj and
 * alarmStatusInfo children fill the nested objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.Basic;

[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AlarmStatus
{

    [XmlElement(ElementName = "OpenAlramObj", Namespace = "http://www.ipc.com/ver10")]
    public OpenAlramObj OpenAlramObj { get; set; }

    [XmlElement(ElementName = "alarmStatusInfo", Namespace = "http://www.ipc.com/ver10")]
    public LongPolling.Messages.AlarmStatusInfo Alarms { get; set; }

    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; }

    [XmlAttribute(AttributeName = "xmlns")]
    public string Xmlns { get; set; }
}

[XmlRoot(ElementName = "OpenAlramObj", Namespace = "http://www.ipc.com/ver10")]
public class OpenAlramObj
{

    /// <summary>
    /// Each repeated enum child becomes one string, kept in document order.
    /// </summary>
    [XmlElement(ElementName = "enum", Namespace = "http://www.ipc.com/ver10")]
    public List<string> Enum { get; set; }
}
