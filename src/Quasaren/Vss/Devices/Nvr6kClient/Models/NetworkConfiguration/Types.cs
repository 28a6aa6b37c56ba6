/*
 * Allowed values the device lists for NIC, DHCP, PPPoE and report status, each flattened from
 * repeated enum elements into a string list.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration;

public class Types {
    [XmlElement("nicStatus")]
    public EnumContainer NicStatus { get; set; }

    [XmlElement("dhcpStatus")]
    public EnumContainer DhcpStatus { get; set; }

    [XmlElement("pppoeStatus")]
    public EnumContainer PppoeStatus { get; set; }

    [XmlElement("reportStatus")]
    public EnumContainer ReportStatus { get; set; }
}

/// <summary>
/// Same shape as EnumList in the time models.
/// </summary>
public class EnumContainer {
    [XmlElement("enum")]
    public List<string> Values { get; set; }
}
