/*
 * Map element that points at another element. Double-clicking passes the target to the attached
 * view control. The icon can show the target's background image.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Quasaren.Map.Maps.Controls;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class LinkElement : CalsavexElement
    {
        [NonSerialized]
        private ViewBaseElement viewControlElement;

        /// <summary>
        /// Not marked NonSerialized, so the target reference is saved with the link.
        /// </summary>
        private BaseElements linkTo = null;

        public LinkElement()
        {
            Width = 100;
            Height = 100;
            BaseName = "Link";
        }

        public BaseElements LinkTo
        {
            get => linkTo;
            set
            {
                linkTo = value;
                IsChanged = true;
            }
        }

        [XmlIgnore]
        public ViewBaseElement ViewControlElement { get => viewControlElement; set => viewControlElement = value; }

        public override void DoubleClick()
        {
            // Nothing happens unless both a view control and a target are set.
            if (viewControlElement != null)
            {
                if (linkTo != null)
                {
                    viewControlElement.Element = linkTo;
                }
            }
        }

        public override Image GetIcon()
        {
            Image image = null;
            // When the background is drawn as the icon and a target exists, the target's
            // BackGroundImage is returned even if it is null. Otherwise the method falls back to
            // iconBackGround, then to null.
            if (drawBackGroundAsIcon)
            {
                if (linkTo != null)
                {
                    return linkTo.BackGroundImage;
                }
            }
            if (iconBackGround != null)
            {
                return iconBackGround;
            }

            return image;
        }
    }
}
