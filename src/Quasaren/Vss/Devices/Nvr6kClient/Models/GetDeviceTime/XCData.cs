/*
 * A string wrapper that XmlSerializer writes as a CDATA section and reads back as the element's
 * text. Its implicit conversions let properties of this type be assigned and read as plain
 * strings.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

// Custom class for CDATA support
public class XCData : IXmlSerializable {
    private string? _value;

    public XCData() { }

    public XCData(string value) {
        _value = value;
    }

    public static implicit operator string?(XCData? cdata) => cdata?._value;
    public static implicit operator XCData(string? value) => new(value!);

    public XmlSchema GetSchema() => null!;

    public void ReadXml(XmlReader reader) {
        _value = reader.ReadElementContentAsString();
    }

    public void WriteXml(XmlWriter writer) {
        // A null value writes no CDATA, which leaves the element empty.
        if (_value is not null)
            writer.WriteCData(_value);
    }

    public override string? ToString() => _value;
}
