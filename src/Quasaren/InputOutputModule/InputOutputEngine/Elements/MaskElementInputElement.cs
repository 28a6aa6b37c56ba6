/*
 * Wraps a single input element inside a mask. The class keeps a typed reference to the element,
 * and every assignment is mirrored into the base class so both views hold the same object.
 * Equality is by value over the enabled flag, the last-read stamp, the level and the referenced
 * element.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputElement : MaskElementInputBase, IMaskInputElement
    {
        /// <summary>
        /// Marked NonSerialized, so a deserialized instance starts with a null reference until
        /// RefElement is assigned again.
        /// </summary>
        [NonSerialized]
        Common.Interfaces.InputOutput.IInputElement refElement;

        public MaskElementInputElement()
        {
        }

        public MaskElementInputElement(Common.Interfaces.InputOutput.IInputElement _refElement)
        {
            this.RefElement = _refElement;
        }
        public MaskElementInputElement(Common.Interfaces.InputOutput.IInputElement _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
        }

        /// <summary>
        /// Hides the base RefElement with a typed version. The setter writes both the local field
        /// and base.RefElement, so callers using either type see the same element.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInputElement RefElement
        {
            get
            {
                return refElement;
            }

            set
            {
                this.refElement = value;
                base.RefElement = value;
            }
        }

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null || !obj.GetType().Equals(GetType()))
            {
                return false;
            }
            else
            {
                // Two masks are equal only with the same runtime type and matching enabled,
                // lastReadStamp, level and refElement. object.Equals lets two null references
                // count as equal.
                MaskElementInputElement other = (MaskElementInputElement)obj;
                if (other == null) return false;
                if (other.enabled != this.enabled) return false;
                if (other.lastReadStamp != this.lastReadStamp) return false;
                if (other.level != this.level) return false;
                if (!object.Equals(other.refElement, this.refElement)) return false;
                return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
