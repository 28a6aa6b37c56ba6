/*
 * Binds the content of a network configuration reply: the NIC list, PPPoE status, bandwidth
 * figures, NAT flag and push server. Each property maps to the XML element or attribute named in
 * its attribute, and an absent element leaves the property null, zero or false. NicItem holds one
 * interface's IPv4 and IPv6 settings, while NicItemType and TypedElement capture only a type
 * attribute on the status elements.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration;

public class ContentCfg {
    [XmlElement("nic")]
    public NicList Nic { get; set; }
    
    [XmlElement("pppoe")]
    public Pppoe Pppoe { get; set; }
    
    [XmlElement("bandwidth")]
    public Bandwidth Bandwidth { get; set; }
    
    /// <summary>
    /// Expects xs:boolean text such as true, false, 1 or 0.
    /// </summary>
    [XmlElement("natStatus")]
    public bool NatStatus { get; set; }
    
    [XmlElement("pushServer")]
    public PushServer PushServer { get; set; }
}

/// <summary>
/// Describes the status elements by their type attribute rather than by their value, unlike
/// NicItem, which reads the element contents.
/// </summary>
public class NicItemType {
    [XmlElement("nicStatus")]
    public TypedElement NicStatus { get; set; }

    [XmlElement("dhcpStatus")]
    public TypedElement DhcpStatus { get; set; }
}

public class TypedElement {
    [XmlAttribute("type")]
    public string Type { get; set; }
}

public class NicItem {
    [XmlAttribute("id")]
    public string Id { get; set; }

    /// <summary>
    /// The element text must match an enum member name known to XmlSerializer, or deserialization
    /// throws.
    /// </summary>
    [XmlElement("nicStatus")]
    public NicStatusEnum NicStatus { get; set; }

    [XmlElement("ip")]
    public string Ip { get; set; }

    [XmlElement("mask")]
    public string Mask { get; set; }

    [XmlElement("gateway")]
    public string Gateway { get; set; }

    [XmlElement("mac")]
    public string Mac { get; set; }

    [XmlElement("dhcpStatus")]
    public DhcpStatusEnum DhcpStatus { get; set; }

    [XmlElement("ipv6Status")]
    public string Ipv6Status { get; set; }

    [XmlElement("ipV6")]
    public string IpV6 { get; set; }

    [XmlElement("ipV6Slaac")]
    public string IpV6Slaac { get; set; }

    [XmlElement("gatewayV6")]
    public string GatewayV6 { get; set; }

    /// <summary>
    /// Parsed as an integer, so empty or non-numeric text makes deserialization fail instead of
    /// defaulting to zero.
    /// </summary>
    [XmlElement("subLengthV6")]
    public int SubLengthV6 { get; set; }

    [XmlElement("dhcpStatusV6")]
    public DhcpStatusEnum DhcpStatusV6 { get; set; }

    [XmlElement("dns1")]
    public string Dns1 { get; set; }

    [XmlElement("dns2")]
    public string Dns2 { get; set; }

    [XmlElement("ipv6Dns1")]
    public string Ipv6Dns1 { get; set; }

    [XmlElement("ipv6Dns2")]
    public string Ipv6Dns2 { get; set; }
}

public class Pppoe {
    [XmlElement("pppoeStatus")]
    public PppoeStatusValue PppoeStatus { get; set; }
}

public class Bandwidth {
    [XmlElement("totalBandwidth")]
    public BandwidthValue TotalBandwidth { get; set; }

    [XmlElement("sendTotalBandwidth")]
    public BandwidthValue SendTotalBandwidth { get; set; }

    [XmlElement("remainBandwidth")]
    public BandwidthValue RemainBandwidth { get; set; }

    [XmlElement("sendRemainBandwidth")]
    public BandwidthValue SendRemainBandwidth { get; set; }
}

public class PushServer {
    [XmlElement("pushServerStatus")]
    public string Status { get; set; }

    [XmlElement("ip")]
    public string Ip { get; set; }

    [XmlElement("port")]
    public int Port { get; set; }
}
