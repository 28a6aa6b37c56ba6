/*
 * Map element for a map level; double-clicking it passes the element itself to the attached view
 * control as its Element.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Map.Maps.Controls;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class LevelElement : BaseElements
    {
        [NonSerialized]
        private ViewBaseElement viewControlElement;

        [XmlIgnore]
        public ViewBaseElement ViewControlElement { get => viewControlElement; set => viewControlElement = value; }

        public override void DoubleClick()
        {
            // With no view control attached, double-clicking does nothing.
            if (viewControlElement != null)
            {
                viewControlElement.Element = this;
            }
        }
    }
}
