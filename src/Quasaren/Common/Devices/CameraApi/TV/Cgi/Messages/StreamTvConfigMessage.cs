using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.Messages;

/// <summary>
/// Reply of GetVideoStreamConfig, posted back whole by SetVideoStreamConfig: the fields TvAPI
/// edits are mapped, every other element and attribute is kept as read so it goes back unchanged.
/// </summary>
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class StreamTvConfigMessage
{
    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; }

    [XmlElement(ElementName = "streams", Namespace = "http://www.ipc.com/ver10")]
    public StreamTvList Streams { get; set; }

    [XmlAnyElement]
    public XmlElement[] Other { get; set; }

    [XmlAnyAttribute]
    public XmlAttribute[] OtherAttributes { get; set; }
}

public class StreamTvList
{
    [XmlElement(ElementName = "item", Namespace = "http://www.ipc.com/ver10")]
    public List<StreamTvItem> Item { get; set; }

    [XmlAnyAttribute]
    public XmlAttribute[] OtherAttributes { get; set; }
}

public class StreamTvItem
{
    [XmlElement(ElementName = "bitRateType", Namespace = "http://www.ipc.com/ver10")]
    public StreamTvValue BitRateType { get; set; }

    [XmlElement(ElementName = "encodeType", Namespace = "http://www.ipc.com/ver10")]
    public string EncodeType { get; set; }

    [XmlAnyElement]
    public XmlElement[] Other { get; set; }

    [XmlAnyAttribute]
    public XmlAttribute[] OtherAttributes { get; set; }
}

/// <summary>
/// A value element with its type attribute: &lt;bitRateType type="bitRateType"&gt;VBR&lt;/bitRateType&gt;.
/// </summary>
public class StreamTvValue
{
    [XmlAttribute(AttributeName = "type")]
    public string Type { get; set; }

    [XmlText]
    public string Value { get; set; }
}
