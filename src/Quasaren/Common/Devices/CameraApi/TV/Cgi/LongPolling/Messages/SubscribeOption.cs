/*
 * Serialized under XML type name subscribeRelation; Unknown is zero, so an unset value reads as
 * Unknown.
 */
using System.Xml.Serialization;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    [XmlType("subscribeRelation")]
    public enum SubscribeOption
    {
        Unknown,
        ALARM,
        FEATURE_RESULT,
        ALARM_FEATURE,
        FEATURE_RULE
    }
}
