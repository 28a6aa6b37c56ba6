using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// a=&lt;attribute&gt; or a=&lt;attribute&gt;:&lt;value&gt; (RFC 4566, 6). KeyValue holds the
    /// attribute name and the value up to the first space; what follows the space is split at ';'
    /// into KeyValueList. So "a=rtpmap:96 H264/90000" gives rtpmap / 96 and the list
    /// [H264/90000], "a=fmtp:96 packetization-mode=1;profile-level-id=42001F" gives fmtp / 96 and
    /// the list [packetization-mode=1, profile-level-id=42001F], "a=control:trackID=1" gives
    /// control / trackID=1.
    /// </summary>
    public class SdpAttribute : BaseField
    {
        private AttributeKeyValue keyValue = new AttributeKeyValue();
        private List<AttributeKeyValue> keyValueList = new List<AttributeKeyValue>();

        public SdpAttribute() : base('a')
        {
        }

        public AttributeKeyValue KeyValue
        {
            get { return keyValue; }
        }

        public List<AttributeKeyValue> KeyValueList
        {
            get { return keyValueList; }
        }

        /// <summary>
        /// The first list entry with this key (case ignored), or null.
        /// </summary>
        public AttributeKeyValue FindKeyValue(string key)
        {
            return keyValueList.Find(kv => string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public override string Value
        {
            get
            {
                string text = keyValue.Key ?? "";
                if (keyValue.Value != null)
                    text += ":" + keyValue.Value;
                if (keyValueList.Count > 0)
                    text += " " + string.Join(";", keyValueList);
                return text;
            }
            set { Parse(value); }
        }

        public override bool Parse(string text)
        {
            text = text ?? "";
            keyValueList.Clear();
            int colon = text.IndexOf(':');
            if (colon < 0)
            {
                keyValue = new AttributeKeyValue(text.Trim(), null);
                return keyValue.Key.Length > 0;
            }
            string rest = text.Substring(colon + 1).Trim();
            int space = rest.IndexOf(' ');
            keyValue = new AttributeKeyValue(text.Substring(0, colon).Trim(), space < 0 ? rest : rest.Substring(0, space));
            if (space >= 0)
            {
                foreach (string item in rest.Substring(space + 1).Split(';'))
                {
                    string token = item.Trim();
                    if (token.Length == 0)
                        continue;
                    int eq = token.IndexOf('=');
                    if (eq < 0)
                        keyValueList.Add(new AttributeKeyValue(token, null));
                    else
                        keyValueList.Add(new AttributeKeyValue(token.Substring(0, eq).Trim(), token.Substring(eq + 1).Trim()));
                }
            }
            return keyValue.Key.Length > 0;
        }
    }
}
