using System;

namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// One SDP line "&lt;type&gt;=&lt;value&gt;" (RFC 4566, 5). Lines of a type with no class of
    /// its own keep their text as it came.
    /// </summary>
    public class BaseField
    {
        public const string CRLF = "\r\n";

        protected char type;
        protected string value = "";

        public BaseField(char type)
        {
            this.type = type;
        }

        public char Type
        {
            get { return type; }
        }

        public virtual string Value
        {
            get { return value; }
            set { this.value = value ?? ""; }
        }

        public FieldTypes FieldType
        {
            get { return GetFieldType(type); }
        }

        /// <summary>
        /// Reads the text after "x="; false when it does not fit the field.
        /// </summary>
        public virtual bool Parse(string text)
        {
            Value = text;
            return true;
        }

        public override string ToString()
        {
            return type + "=" + Value + CRLF;
        }

        public static FieldTypes GetFieldType(char type)
        {
            switch (type)
            {
                case 'v': return FieldTypes.Version;
                case 'o': return FieldTypes.Origin;
                case 's': return FieldTypes.Session;
                case 'i': return FieldTypes.Information;
                case 'u': return FieldTypes.Uri;
                case 'e': return FieldTypes.Email;
                case 'p': return FieldTypes.Phone;
                case 'c': return FieldTypes.Connection;
                case 'b': return FieldTypes.Bandwidth;
                case 't': return FieldTypes.Time;
                case 'r': return FieldTypes.Repeat;
                case 'z': return FieldTypes.TimeZone;
                case 'k': return FieldTypes.Key;
                case 'a': return FieldTypes.Attribute;
                case 'm': return FieldTypes.Media;
            }
            return FieldTypes.Unknown;
        }

        /// <summary>
        /// Makes the field class for a line type.
        /// </summary>
        public static BaseField Create(char type)
        {
            switch (type)
            {
                case 'v': return new SdpVersion();
                case 'o': return new SdpOrigin();
                case 's': return new SdpSession();
                case 'c': return new SdpConnection();
                case 't': return new SdpTime();
                case 'a': return new SdpAttribute();
                case 'm': return new SdpMedia();
            }
            return new BaseField(type);
        }
    }
}
