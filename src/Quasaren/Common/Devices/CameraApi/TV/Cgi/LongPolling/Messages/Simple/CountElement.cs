/*
 * Holds the nine counters of one counting report, which XmlSerializer reads from enter, leave and
 * exist elements for cars, persons and bikes. Each count is a plain int with no range check. An
 * element missing from the XML leaves its counter at zero, and non-numeric text makes
 * deserialization fail.
 */
namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages.Simple;

public class CountElement
{
    [System.Xml.Serialization.XmlElement(ElementName = "enterCarCount")]
    public int EnterCarCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "enterPersonCount")]
    public int EnterPersonCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "enterBikeCount")]
    public int EnterBikeCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "leaveCarCount")]
    public int LeaveCarCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "leavePersonCount")]
    public int LeavePersonCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "leaveBikeCount")]
    public int LeaveBikeCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "existCarCount")]
    public int ExistCarCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "existPersonCount")]
    public int ExistPersonCount { get; set; }
    [System.Xml.Serialization.XmlElement(ElementName = "existBikeCount")]
    public int ExistBikeCount { get; set; }
}
