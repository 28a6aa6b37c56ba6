/*
 * Binds a response root with command URL and ID attributes, a status, and a content block holding
 * the device's port numbers and HTTPS switch. Port elements are parsed as integers, so non-numeric
 * text makes deserialization fail.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration;

[XmlRoot("response")]
public class NetPortConfigResponse {
    [XmlAttribute("cmdUrl")]
    public string CmdUrl { get; set; }

    [XmlAttribute("cmdId")]
    public string CmdId { get; set; }

    [XmlElement("status")]
    public string Status { get; set; }

    [XmlElement("content")]
    public NetPortConfigContent Content { get; set; }
}

public class NetPortConfigContent {
    [XmlElement("httpPort")]
    public int HttpPort { get; set; }

    [XmlElement("httpsPort")]
    public int HttpsPort { get; set; }

    [XmlElement("netPort")]
    public int NetPort { get; set; }

    [XmlElement("p2pPort")]
    public int P2pPort { get; set; }

    [XmlElement("posPort")]
    public int PosPort { get; set; }

    [XmlElement("httpsSwitch")]
    public bool HttpsSwitch { get; set; }

    /// <summary>
    /// Kept as text, so any content, including an empty element, deserializes.
    /// </summary>
    [XmlElement("reservedPort")]
    public string ReservedPort { get; set; }

    [XmlElement("rtspPort")]
    public int RtspPort { get; set; }
}
