using System.IO;
using System.Text;

namespace Seldelor.Utilities.IO
{
    /// <summary>
    /// A StringWriter that declares UTF-8, so an XmlSerializer writing to it puts encoding="utf-8"
    /// in the XML declaration (a plain StringWriter declares UTF-16).
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }
}
