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
    }
}
