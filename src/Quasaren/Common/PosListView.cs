using System;
using System.Drawing;

namespace Quasaren.Common
{
    /// <summary>
    /// One line of point-of-sale (register) text shown over a camera picture, with the colour it
    /// is drawn in. A line made without a colour has Color.Empty.
    /// </summary>
    [Serializable]
    public class PosListView
    {
        public string Line { get; set; }
        public Color Color { get; set; }

        public PosListView(string line)
        {
            Line = line;
        }

        public PosListView(string line, Color color)
        {
            Line = line;
            Color = color;
        }

        /// <summary>
        /// Whose header line this is (an action counter's, for example), for a display that keeps
        /// one line per source.
        /// </summary>
        public string IdentificationMark { get; set; }

        public PosListView(string line, Color color, string identificationMark)
        {
            Line = line;
            Color = color;
            IdentificationMark = identificationMark;
        }
    }
}
