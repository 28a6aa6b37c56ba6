namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// The SDP line types of RFC 4566, 5, named after the letter before the '='.
    /// </summary>
    public enum FieldTypes
    {
        Unknown,
        Version,        // v=
        Origin,         // o=
        Session,        // s=
        Information,    // i=
        Uri,            // u=
        Email,          // e=
        Phone,          // p=
        Connection,     // c=
        Bandwidth,      // b=
        Time,           // t=
        Repeat,         // r=
        TimeZone,       // z=
        Key,            // k=
        Attribute,      // a=
        Media,          // m=
    }
}
