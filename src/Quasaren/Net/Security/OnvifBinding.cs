using System;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace Quasaren.Net.Security
{
    /// <summary>
    /// The binding every ONVIF service client goes over: SOAP in UTF-8 text (the message version the
    /// client picks) on plain HTTP, each step bounded by the command timeout. The login does not
    /// change the transport: it travels in each request's WS-Security header (UsernameToken), which
    /// the client's endpoint behavior adds when it has credentials.
    /// </summary>
    public class OnvifBinding : CustomBinding
    {
        public OnvifBinding(bool authorization, MessageVersion messageVersion, int timeout)
            : base(CreateEncoding(messageVersion), CreateTransport())
        {
            TimeSpan t = TimeSpan.FromMilliseconds(timeout);
            OpenTimeout = t;
            CloseTimeout = t;
            SendTimeout = t;
            ReceiveTimeout = t;
        }

        private static BindingElement CreateEncoding(MessageVersion messageVersion)
        {
            // Event properties and pulled messages of a busy device easily pass the default quotas.
            var encoding = new TextMessageEncodingBindingElement(messageVersion, Encoding.UTF8);
            encoding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            return encoding;
        }

        private static BindingElement CreateTransport()
        {
            return new HttpTransportBindingElement
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
        }
    }
}
