/*
 * Maps the XML elements of a target record onto classes: a target id, its bounding rectangle as
 * two x and two y corners, and image data with its size, data type and Base64 payload.
 * SourceDataInfo carries the same image fields under source element names. The target type arrives
 * as text, and TargetType turns it into the enum on each read.
 */
using System;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

public class InfoWithImage
{
    [System.Xml.Serialization.XmlElement(ElementName = "targetId")]
    public int TargetId { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "rect")]
    public Rect Rect { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "targetImageData")]
    public TargetImageData TargetImageData { get; set; }
}

[System.Xml.Serialization.XmlRoot(ElementName = "rect")]
public class Rect
{
    [System.Xml.Serialization.XmlElement(ElementName = "x1")]
    public int X1 { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "x2")]
    public int X2 { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "y1")]
    public int Y1 { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "y2")]
    public int Y2 { get; set; }
}

public class SourceDataInfo
{
    [System.Xml.Serialization.XmlElement(ElementName = "dataType")]
    public DataType DataType { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "width")]
    public int Width { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "height")]
    public int Height { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "sourceBase64Length")]
    public int SourceBase64Length { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "sourceBase64Data")]
    public string SourceBase64Data { get; set; }
}

[System.Xml.Serialization.XmlRoot(ElementName = "targetImageData")]
public class TargetImageData
{
    [System.Xml.Serialization.XmlElement(ElementName = "targetType")]
    public string TargetTypeString { get; set; }
        
    /// <summary>
    /// Has no setter, so XmlSerializer neither reads nor writes it; the value is derived from
    /// TargetTypeString every time it is read.
    /// </summary>
    public TargetType TargetType
    {
        get
        {
            TargetType target_type = TargetType.Unknown;
            int i;
            // A numeric string is cast without a range check, so "4" gives (TargetType)4 even if
            // no member has that value; other text is matched to a member name ignoring case, and
            // if that also fails, or the text is null, Enum.TryParse sets the result to the enum's
            // default value.
            if (Int32.TryParse(TargetTypeString, out i))
                target_type = (TargetType)i;
            else
                Enum.TryParse(TargetTypeString, ignoreCase: true, out target_type);
            return target_type;
        }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "dataType")]
    public DataType DataType { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "width")]
    public int Width { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "height")]
    public int Height { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "targetBase64Length")]
    public int SourceBase64Length { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "targetBase64Data")]
    public string SourceBase64Data { get; set; }
}
