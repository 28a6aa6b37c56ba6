/*
 * Image element tied to a path string that can be appended to its label, and able to draw a red
 * cross marking an element with nothing attached. The cross is drawn around the origin, so callers
 * are expected to have moved the graphics origin to the element's centre.
 */
using System;
using System.Drawing;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class CalsavexSelectedImageElement : CalsavexImageElement
    {
        /// <summary>
        /// Built on first use by DrawEmptyCross; it is not serialized, so a restored element
        /// creates it again.
        /// </summary>
        [NonSerialized]
        protected Pen emptyCrossPen;

        protected string path = "";

        protected bool addAddressToDescription = false;

        /// <summary>
        /// The constructor sets a 64 by 64 size and turns the preview on.
        /// </summary>
        public CalsavexSelectedImageElement()
        {
            Width = 64;
            Height = 64;
            ShowPreview = true;
        }

        public bool ShowPreview { get; set; }

        public string Path
        {
            get => path;
            set => path = value;
        }

        public bool AddAddressToDescription
        {
            get => addAddressToDescription;
            set => addAddressToDescription = value;
        }

        protected override string GetDrawString()
        {
            var text = base.GetDrawString();
            // When enabled, the path goes on its own line under the base label.
            if (addAddressToDescription)
                text += System.Environment.NewLine + path;
            return text;
        }

        protected void DrawEmptyCross(Graphics graph, double scaleX, double scaleY)
        {
            if (emptyCrossPen == null)
                emptyCrossPen = new Pen(Color.Red, 4);

            // Integer division runs before scaling: with IconWidth 65 and scaleX 1.5, 65 / 2 gives
            // 32 and the half-width is 48, so the diagonal spans -48 to 48.
            graph.DrawLine(emptyCrossPen, -(float)(IconWidth / 2 * scaleX), -(float)(IconHeight / 2 * scaleY), (float)(IconWidth / 2 * scaleX), (float)(IconHeight / 2 * scaleY));
            graph.DrawLine(emptyCrossPen, -(float)(IconWidth / 2 * scaleX), (float)(IconHeight / 2 * scaleY), (float)(IconWidth / 2 * scaleX), -(float)(IconHeight / 2 * scaleY));
        }
    }
}
