/*
 * Serializes to XML as "0" for JPG and "1" for YUV.
 */
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    public enum DataType
    {
        [XmlEnum("0")]
        JPG,
        [XmlEnum("1")]
        YUV
    }
}
