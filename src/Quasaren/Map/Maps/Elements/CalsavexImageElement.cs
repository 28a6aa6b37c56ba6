/*
 * Map element with a square icon: IconWidth and IconHeight read and write one shared backing
 * value, which each read clamps into the range 20 to 96 before returning it.
 */
using System;
using System.Drawing;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class CalsavexImageElement : CalsavexElement
    {
        /// <summary>
        /// Shared by both icon properties, so setting IconWidth also changes IconHeight.
        /// </summary>
        private int iconWidthHeight = 64;

        public CalsavexImageElement()
        { }

        public override int IconWidth
        {
            get
            {
                // The clamp is written back to the field, so a set of 10 reads back as 20 and a
                // set of 200 reads back as 96.
                if (iconWidthHeight < 20)
                    iconWidthHeight = 20;
                if (iconWidthHeight > 96)
                    iconWidthHeight = 96;
                return iconWidthHeight;
            }
            set => iconWidthHeight = value;
        }

        public override int IconHeight
        {
            get
            {
                if (iconWidthHeight < 20)
                    iconWidthHeight = 20;
                if (iconWidthHeight > 96)
                    iconWidthHeight = 96;
                return iconWidthHeight;
            }
            set => iconWidthHeight = value;
        }

        /// <summary>
        /// Copies the point's coordinates into the element's X and Y.
        /// </summary>
        public void SetPositionOnMap(Point point)
        {
            X = point.X;
            Y = point.Y;
        }

    }
}
