using System;
using System.Collections.Generic;
using System.Text;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// A session description (RFC 4566): the session-level lines in Fields, each m= line as an
    /// SdpMedia in Fields holding its own lines.
    /// </summary>
    public class SdpMessage
    {
        private List<BaseField> fields = new List<BaseField>();

        public SdpMessage()
        {
        }

        public List<BaseField> Fields
        {
            get { return fields; }
        }

        /// <summary>
        /// Reads the description line by line, CRLF or LF. Every line must be
        /// "&lt;letter&gt;=&lt;text&gt;"; a line that is not makes the parse fail. A line whose
        /// text does not fit its type is kept as a plain field. Lines after an m= line belong to
        /// that media.
        /// </summary>
        public bool Parse(string text)
        {
            fields.Clear();
            if (string.IsNullOrEmpty(text))
                return false;
            SdpMedia media = null;
            bool any = false;
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r', ' ', '\t');
                if (line.Length == 0)
                    continue;
                if (line.Length < 2 || line[1] != '=' || !char.IsLetter(line[0]))
                    return false;
                char type = line[0];
                string value = line.Substring(2);
                BaseField field = BaseField.Create(type);
                if (!field.Parse(value))
                {
                    if (type == 'm')
                        return false;
                    field = new BaseField(type);
                    field.Parse(value);
                }
                any = true;
                if (field is SdpMedia m)
                {
                    media = m;
                    fields.Add(m);
                }
                else if (media != null)
                    media.SubFields.Add(field);
                else
                    fields.Add(field);
            }
            return any;
        }

        /// <summary>
        /// A session-level attribute (one before the first m= line) by name, case ignored; null
        /// when there is none.
        /// </summary>
        public SdpAttribute FindAttribute(string key)
        {
            foreach (BaseField field in fields)
                if (field is SdpAttribute attr && string.Equals(attr.KeyValue.Key, key, StringComparison.OrdinalIgnoreCase))
                    return attr;
            return null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (BaseField field in fields)
                sb.Append(field.ToString());
            return sb.ToString();
        }
    }
}
