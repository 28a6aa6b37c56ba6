using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// m=&lt;media&gt; &lt;port&gt; &lt;proto&gt; &lt;fmt&gt; ... (RFC 4566, 5.14) with the lines
    /// that follow it up to the next m= line (connection, bandwidth, attributes) in SubFields.
    /// </summary>
    public class SdpMedia : BaseField
    {
        private string media = "";
        private string port = "0";
        private string transport = "RTP/AVP";
        private List<string> mediaFormats = new List<string>();
        private List<BaseField> subFields = new List<BaseField>();

        public SdpMedia() : base('m')
        {
        }

        /// <summary>
        /// "video", "audio", "application" and so on.
        /// </summary>
        public string Media { get => media; set => media = value; }

        /// <summary>
        /// Port, or "port/count".
        /// </summary>
        public string Port { get => port; set => port = value; }

        public string Transport { get => transport; set => transport = value; }

        /// <summary>
        /// For RTP the payload type numbers, each described by an rtpmap attribute when dynamic.
        /// </summary>
        public List<string> MediaFormats
        {
            get { return mediaFormats; }
        }

        public List<BaseField> SubFields
        {
            get { return subFields; }
        }

        /// <summary>
        /// The first attribute of this media with the name (case ignored), or null.
        /// </summary>
        public SdpAttribute FindAttribute(string key)
        {
            foreach (BaseField field in subFields)
                if (field is SdpAttribute attr && string.Equals(attr.KeyValue.Key, key, StringComparison.OrdinalIgnoreCase))
                    return attr;
            return null;
        }

        /// <summary>
        /// The rtpmap attribute of one payload format ("a=rtpmap:&lt;format&gt; ..."), or null.
        /// </summary>
        public SdpAttribute FindRtpMap(string format)
        {
            foreach (BaseField field in subFields)
                if (field is SdpAttribute attr && string.Equals(attr.KeyValue.Key, "rtpmap", StringComparison.OrdinalIgnoreCase)
                    && attr.KeyValue.Value == format)
                    return attr;
            return null;
        }

        public override string Value
        {
            get
            {
                string text = media + " " + port + " " + transport;
                if (mediaFormats.Count > 0)
                    text += " " + string.Join(" ", mediaFormats);
                return text;
            }
            set { Parse(value); }
        }

        public override bool Parse(string text)
        {
            string[] parts = (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3)
                return false;
            media = parts[0];
            port = parts[1];
            transport = parts[2];
            mediaFormats.Clear();
            for (int i = 3; i < parts.Length; i++)
                mediaFormats.Add(parts[i]);
            return true;
        }

        public override string ToString()
        {
            string text = base.ToString();
            foreach (BaseField field in subFields)
                text += field.ToString();
            return text;
        }
    }
}
