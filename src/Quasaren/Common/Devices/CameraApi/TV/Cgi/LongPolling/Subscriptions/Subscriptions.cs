using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Subscriptions
{
    /// <summary>
    /// XML bodies of the camera's long-polling subscription requests (SetSubscribe, SetRenew,
    /// SetUnSubscribe) and the subscribe reply, all under config in the ver10 namespace.
    /// </summary>
    public abstract class SubscriptionXml
    {
        public const string Ns = "http://www.ipc.com/ver10";

        [XmlAttribute(AttributeName = "version")]
        public string Version { get; set; } = "1.0";

        public string ToXml()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", Ns);
            using (var writer = new Utf8StringWriter())
            {
                new XmlSerializer(GetType()).Serialize(writer, this, ns);
                return writer.ToString();
            }
        }

        protected static T FromXml<T>(string xml) where T : class
        {
            if (string.IsNullOrWhiteSpace(xml))
                return null;
            try
            {
                using (var reader = new StringReader(xml))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private class Utf8StringWriter : StringWriter
        {
            public override System.Text.Encoding Encoding => System.Text.Encoding.UTF8;
        }
    }

    /// <summary>
    /// A typed value element: &lt;x type="uint32"&gt;60&lt;/x&gt;.
    /// </summary>
    public class TypedValue<T>
    {
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }

        [XmlText]
        public T Text { get; set; }

        /// <summary>
        /// The element's value (the same as Text).
        /// </summary>
        [XmlIgnore]
        public T Value { get => Text; set => Text = value; }
    }

    public class SubscribeItem
    {
        [XmlElement(ElementName = "smartType", Namespace = SubscriptionXml.Ns)]
        public string SmartType { get; set; }

        [XmlElement(ElementName = "subscribeRelation", Namespace = SubscriptionXml.Ns)]
        public SubscribeOption SubscribeRelation { get; set; }
    }

    [XmlRoot(ElementName = "config", Namespace = Ns)]
    public class BaseSubscribe : SubscriptionXml
    {
        /// <summary>
        /// Smart types subscribed when the caller asks for the default types.
        /// </summary>
        public static readonly SmartType[] DefaultTypes = { SmartType.SENSOR, SmartType.MOTION };

        [XmlElement(ElementName = "subscribeFlag", Namespace = Ns)]
        public SubscribeType SubscribeFlag { get; set; } = SubscribeType.BASE_SUBSCRIBE;

        [XmlArray(ElementName = "subscribeList", Namespace = Ns)]
        [XmlArrayItem("item", Namespace = Ns)]
        public List<SubscribeItem> SubscribeList { get; set; } = new List<SubscribeItem>();

        [XmlElement(ElementName = "initTermTime", Namespace = Ns)]
        public TypedValue<int> InitTermTime { get; set; } = new TypedValue<int> { Type = "uint32" };

        /// <summary>
        /// The given alarms, after the default types when subscribeDefaultTypes is set, each once;
        /// the camera names VEHICE "VEHICLE".
        /// </summary>
        public static BaseSubscribe Create(List<SmartType> alarms, bool subscribeDefaultTypes)
        {
            var types = new List<SmartType>();
            if (subscribeDefaultTypes)
                types.AddRange(DefaultTypes);
            if (alarms != null)
                types.AddRange(alarms);

            return new BaseSubscribe
            {
                SubscribeList = types.Where(t => t != SmartType.Unknown).Distinct()
                    .Select(t => new SubscribeItem { SmartType = t == SmartType.VEHICE ? "VEHICLE" : t.ToString(), SubscribeRelation = SubscribeOption.ALARM }).ToList()
            };
        }
    }

    [XmlRoot(ElementName = "config", Namespace = Ns)]
    public class BaseSubscribeResponse : SubscriptionXml
    {
        [XmlElement(ElementName = "serverAddress", Namespace = Ns)]
        public TypedValue<string> ServerAddress { get; set; }

        [XmlElement(ElementName = "currentTime", Namespace = Ns)]
        public TypedValue<long> CurrentTime { get; set; }

        [XmlElement(ElementName = "terminationTime", Namespace = Ns)]
        public TypedValue<long> TerminationTime { get; set; }

        /// <summary>
        /// Null when the reply holds no server address.
        /// </summary>
        public static BaseSubscribeResponse FromXml(string xml)
        {
            var response = FromXml<BaseSubscribeResponse>(xml);
            return string.IsNullOrEmpty(response?.ServerAddress?.Value) ? null : response;
        }
    }

    [XmlRoot(ElementName = "config", Namespace = Ns)]
    public class BaseUnsubscribe : SubscriptionXml
    {
        [XmlElement(ElementName = "serverAddress", Namespace = Ns)]
        public TypedValue<string> ServerAddress { get; set; }

        [XmlElement(ElementName = "subscribeFlag", Namespace = Ns)]
        public SubscribeType SubscribeFlag { get; set; } = SubscribeType.BASE_SUBSCRIBE;

        public static BaseUnsubscribe Create(BaseSubscribe subscribe, BaseSubscribeResponse response)
        {
            return new BaseUnsubscribe
            {
                ServerAddress = new TypedValue<string> { Type = "string", Value = response?.ServerAddress?.Value },
                SubscribeFlag = subscribe?.SubscribeFlag ?? SubscribeType.BASE_SUBSCRIBE
            };
        }
    }

    [XmlRoot(ElementName = "config", Namespace = Ns)]
    public class BaseSubscribeRenew : SubscriptionXml
    {
        [XmlElement(ElementName = "serverAddress", Namespace = Ns)]
        public TypedValue<string> ServerAddress { get; set; }

        [XmlElement(ElementName = "renewTime", Namespace = Ns)]
        public TypedValue<int> RenewTime { get; set; }

        public static BaseSubscribeRenew Create(string serverAddress, int renewTime)
        {
            return new BaseSubscribeRenew
            {
                ServerAddress = new TypedValue<string> { Type = "string", Value = serverAddress },
                RenewTime = new TypedValue<int> { Type = "uint32", Value = renewTime }
            };
        }
    }
}
