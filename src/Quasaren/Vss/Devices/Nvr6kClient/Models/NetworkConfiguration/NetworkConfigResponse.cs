/*
 * XML serializer shapes for a network configuration reply: element names map onto properties, and
 * the status enums are read from element text by member name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration
{
    public enum DhcpStatusEnum
    {
        /// <summary>
        /// The member names are written in lower case because the serializer matches them exactly
        /// against the XML text, and text outside the list fails deserialization.
        /// </summary>
        disabled,
        success,
        fail
    }

    public enum NicStatusEnum
    {
        online,
        offline,
        disabled
    }

    public enum PppoeStatusEnum
    {
        connected,
        disconnected,
        disabled
    }

    public enum ReportStatusEnum
    {
        disabled,
        success,
        fail
    }

    /// <summary>
    /// Reply to a network configuration request.
    /// </summary>
    [XmlRoot("response")]
    public class NetworkConfigResponse
    {
        [XmlElement("status")]
        public string Status { get; set; }

        [XmlElement("types")]
        public Types Types { get; set; }

        [XmlElement("content")]
        public ContentCfg Content { get; set; }
    }

    /// <summary>
    /// The network interfaces, one item each.
    /// </summary>
    public class NicList
    {
        /// <summary>
        /// Each item element sits directly in the list's element, with no extra wrapper.
        /// </summary>
        [XmlElement("item")]
        public List<NicItem> Items { get; set; }
    }

    public class PppoeStatusValue
    {
        [XmlText]
        public PppoeStatusEnum Value { get; set; }
    }

    public class BandwidthValue
    {
        [XmlText]
        public string Value { get; set; }
    }
}
