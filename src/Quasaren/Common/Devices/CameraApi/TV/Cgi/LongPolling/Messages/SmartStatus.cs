/*
 * Serialized under XML type name smartStatus; SMART_NONE is zero, the default for unset values.
 */
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    [XmlType("smartStatus")]
    public enum SmartStatus
    {
        SMART_NONE,
        SMART_START,
        SMART_STOP,
        SMART_PROCEDURE
    }
}
