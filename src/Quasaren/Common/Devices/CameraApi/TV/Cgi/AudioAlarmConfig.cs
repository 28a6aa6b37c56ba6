/*
 * Maps the audio alarm configuration XML, a config root in the ver10 namespace, onto objects for
 * XmlSerializer. The root holds two sections: a types section listing the selectable alarm sounds
 * and languages, and an audioAlarmOut section with the current output settings. The audioAlarmOut
 * layout matches the body that TvCgi.SetAudioAlarmOutConfig sends.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi;

#region PropertyMessage

// Note the `namespace` parameter here!
[XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
public class AudioAlarmConfig
{
    [XmlElement(ElementName = "types", Namespace = "http://www.ipc.com/ver10")]
    public AudioAlarmTypes AudioAlarmTypes { get; set; }

    [XmlElement(ElementName = "audioAlarmOut", Namespace = "http://www.ipc.com/ver10")]
    public AudioAlarmOut AudioAlarmOut { get; set; }

    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; }

    [XmlAttribute(AttributeName = "xmlns")]
    public string Xmlns { get; set; }
}

/// <summary>
/// XmlRoot on these nested types takes effect only when one of them is the document root; inside
/// config, the element name and namespace come from the XmlElement on the parent property.
/// </summary>
[XmlRoot(ElementName = "types", Namespace = "http://www.ipc.com/ver10")]
public class AudioAlarmTypes
{
    [XmlElement(ElementName = "audioAlarmType", Namespace = "http://www.ipc.com/ver10")]
    public AudioAlarmType AudioAlarmType { get; set; }

    [XmlElement(ElementName = "audioLanguageType", Namespace = "http://www.ipc.com/ver10")]
    public AudioLanguageType AudioLanguageType { get; set; }
}

[XmlRoot(ElementName = "audioAlarmOut", Namespace = "http://www.ipc.com/ver10")]
public class AudioAlarmOut
{
    /// <summary>
    /// Read as an XML Schema boolean, so the element text must be true, false, 1 or 0; a type
    /// attribute on the element, as in the body GetAudioAlarm sends, is not mapped.
    /// </summary>
    [XmlElement(ElementName = "switch", Namespace = "http://www.ipc.com/ver10")]
    public bool Switch { get; set; }

    [XmlElement(ElementName = "manualSwitch", Namespace = "http://www.ipc.com/ver10")]
    public bool ManualSwitch { get; set; }

    [XmlElement(ElementName = "audioType", Namespace = "http://www.ipc.com/ver10")]
    public string AudioType { get; set; }
}

[XmlRoot(ElementName = "audioAlarmType", Namespace = "http://www.ipc.com/ver10")]
public class AudioAlarmType
{
    /// <summary>
    /// XmlElement on a list reads each repeated enum child directly under audioAlarmType, with no
    /// wrapping list element.
    /// </summary>
    [XmlElement(ElementName = "enum", Namespace = "http://www.ipc.com/ver10")]
    public List<AudioAlarmSound> Enum { get; set; }
}

[XmlRoot(ElementName = "audioLanguageType", Namespace = "http://www.ipc.com/ver10")]
public class AudioLanguageType
{
    [XmlElement(ElementName = "enum", Namespace = "http://www.ipc.com/ver10")]
    public List<string> Enum { get; set; }
}
#endregion

public class AudioAlarmSound
{
    /// <summary>
    /// Each enum element gives its value attribute and its text, so &lt;enum
    /// value="x"&gt;y&lt;/enum&gt; yields Value x and Id y.
    /// </summary>
    [XmlAttribute(AttributeName = "value")] public string Value { get; set; }

    [XmlText] public string Id { get; set; }
}
