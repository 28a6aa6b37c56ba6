/*
 * Binds an XML response root with command URL and ID attributes and a status element, but no
 * content.
 */
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

[XmlRoot("response")]
public class EditTimeResponse {
    [XmlAttribute("cmdUrl")]
    public string CmdUrl { get; set; }

    [XmlAttribute("cmdId")]
    public string CmdId { get; set; }

    [XmlElement("status")]
    public string Status { get; set; }
}
