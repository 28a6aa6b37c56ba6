using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling
{
    /// <summary>
    /// One HTTP message read from the long-polling connection: either the camera's reply to a
    /// request (status line "HTTP/1.1 200 OK") or a request the camera pushes with an event in its
    /// XML body.
    /// </summary>
    public class HttpMessage
    {
        private const string HeaderEnd = "\r\n\r\n";

        public string StartLine { get; private set; }
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Content { get; private set; }

        /// <summary>
        /// True when the message is a reply (its start line begins with "HTTP/").
        /// </summary>
        public bool IsHttpResponse => StartLine?.StartsWith("HTTP/", StringComparison.OrdinalIgnoreCase) ?? false;

        public int StatusCode
        {
            get
            {
                if (!IsHttpResponse)
                    return 0;
                var parts = StartLine.Split(' ');
                return parts.Length > 1 && int.TryParse(parts[1], out var code) ? code : 0;
            }
        }

        public bool IsHttpOK => IsHttpResponse && StatusCode == (int)HttpStatusCode.OK;

        public string GetContent() => Content;

        /// <summary>
        /// The event the message carries, parsed from the body into the class of its smart type;
        /// null for a reply or a body that is no event.
        /// </summary>
        public PullMessage Message { get; private set; }

        /// <summary>
        /// Reads from the reader until one whole message (headers and Content-Length body) is in
        /// buffer, then parses it. Text after the message stays in buffer for the next call.
        /// Returns false while the message is not complete.
        /// </summary>
        public bool FromStream(StreamReader reader, ref string buffer, string debugIp = null)
        {
            buffer ??= "";
            var encoding = reader.CurrentEncoding;
            if (!TryParse(ref buffer, encoding))
            {
                // Keeps reading while the reader still holds text it has taken from the socket
                // (Peek answers -1 without waiting once the socket had no more to give).
                char[] chars = new char[64 * 1024];
                do
                {
                    int read = reader.Read(chars, 0, chars.Length);
                    if (read <= 0)
                        return false;
                    buffer += new string(chars, 0, read);
                    if (TryParse(ref buffer, encoding))
                        break;
                    if (reader.Peek() < 0)
                        return false;
                }
                while (true);
            }

            if (debugIp != null)
                System.Diagnostics.Debug.WriteLine($"LongPolling {debugIp}: {StartLine}");
            return true;
        }

        private bool TryParse(ref string buffer, Encoding encoding)
        {
            // Skip blank lines between messages.
            int start = 0;
            while (start < buffer.Length && (buffer[start] == '\r' || buffer[start] == '\n'))
                start++;

            int headerEnd = buffer.IndexOf(HeaderEnd, start, StringComparison.Ordinal);
            if (headerEnd < 0)
                return false;

            var lines = buffer.Substring(start, headerEnd - start).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Headers.Clear();
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }

            int length = 0;
            if (Headers.TryGetValue("Content-Length", out var lengthText))
                int.TryParse(lengthText, out length);

            // Content-Length counts bytes: the body is the text whose bytes in the reader's
            // encoding make that count (fewer characters than bytes where the text is not ASCII).
            int bodyStart = headerEnd + HeaderEnd.Length;
            int chars = Math.Min(length, buffer.Length - bodyStart);
            while (chars > 0 && encoding.GetByteCount(buffer.ToCharArray(bodyStart, chars)) > length)
                chars--;
            if (encoding.GetByteCount(buffer.ToCharArray(bodyStart, chars)) < length)
                return false;

            StartLine = lines[0];
            Content = buffer.Substring(bodyStart, chars);
            buffer = buffer.Substring(bodyStart + chars);
            Message = IsHttpResponse ? null : ParseMessage(Content);
            return true;
        }

        /// <summary>
        /// Finds the smart type of an XML event and reads the body into that message class.
        /// </summary>
        public static PullMessage ParseMessage(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml) || xml.IndexOf('<') < 0)
                return null;
            try
            {
                MessageTypeDetectClass detect;
                using (var reader = new StringReader(xml))
                    detect = (MessageTypeDetectClass)new XmlSerializer(typeof(MessageTypeDetectClass)).Deserialize(reader);

                if (detect.Type != Messages.MessageType.Detection && detect.Type != Messages.MessageType.AlarmStatus)
                    return null;

                var type = detect.Type == Messages.MessageType.AlarmStatus ? typeof(AlarmStatusMessage) : detect.ResolvedMessageType;
                PullMessage msg;
                using (var reader = new StringReader(xml))
                    msg = (PullMessage)new XmlSerializer(type).Deserialize(reader);
                if (msg.SmartTypeText == null && msg is AlarmStatusMessage)
                    msg.SmartTypeText = nameof(SmartType.SENSOR);
                msg.Xml = xml;
                return msg;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public override string ToString() => StartLine;
    }

    /// <summary>
    /// Start line and headers of a request sent on the long-polling connection.
    /// </summary>
    public class HttpHeader
    {
        public MessageType Metoda { get; set; }
        public Uri uri { get; set; }
        public NetworkCredential creditial { get; set; }
        public int Length { get; set; }
        public string ContentType { get; set; }
        /// <summary>
        /// Seconds of the Keep-Alive header; 0 sends none.
        /// </summary>
        public int KeepAlive { get; set; }

        public string Header
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append($"{Metoda} {uri.PathAndQuery} HTTP/1.1\r\n");
                sb.Append($"Host: {uri.Authority}\r\n");
                if (creditial != null)
                {
                    var auth = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{creditial.UserName}:{creditial.Password}"));
                    sb.Append($"Authorization: Basic {auth}\r\n");
                }
                if (ContentType != null)
                    sb.Append($"Content-Type: {ContentType}\r\n");
                sb.Append($"Content-Length: {Length}\r\n");
                sb.Append("Connection: Keep-Alive\r\n");
                if (KeepAlive > 0)
                    sb.Append($"Keep-Alive: timeout={KeepAlive}\r\n");
                sb.Append("\r\n");
                return sb.ToString();
            }
        }
    }
}
