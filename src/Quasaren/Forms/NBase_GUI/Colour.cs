using System.Drawing;
using System.Xml.Serialization;

namespace Quasaren.Forms.NBase_GUI
{
    /// <summary>
    /// A colour that settings classes can store with XmlSerializer (System.Drawing.Color has no
    /// public settable members, so it is written as its ARGB value). Converts to and from Color.
    /// </summary>
    public struct Colour
    {
        [XmlAttribute]
        public int Argb { get; set; }

        public Colour(Color color)
        {
            Argb = color.ToArgb();
        }

        public static implicit operator Colour(Color color)
        {
            return new Colour(color);
        }

        public static implicit operator Color(Colour colour)
        {
            return Color.FromArgb(colour.Argb);
        }
    }
}
