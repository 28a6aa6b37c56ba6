/*
 * Serialized under XML type name subscribeTypes; BASE_SUBSCRIBE is zero, the default value when
 * unset.
 */
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    [XmlType("subscribeTypes")]
    public enum SubscribeType
    {
        BASE_SUBSCRIBE,
        REALTIME_SUBSCRIBE,
        STREAM_SUBSCRIBE
    }
}
