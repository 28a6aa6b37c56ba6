/*
 * Boolean mask over a disk-almost-full input. A typed, non-serialized reference is mirrored into
 * the base class on every assignment. IsOn combines the input's own state with the mask's enabled
 * flag, giving Enabled only when both are on and Broken without an input. Equality is by value
 * over the enabled flag, the last-read stamp, the level and the reference.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputHDAlmostFull : MaskElementInputBool, IMaskInputHDAlmostFull
    {
        /// <summary>
        /// Excluded from binary serialization; a restored instance reports Broken until a reference
        /// is assigned.
        /// </summary>
        [NonSerialized]
        Common.Interfaces.InputOutput.IInput_HDAlmostFull refElement;

        public MaskElementInputHDAlmostFull()
        {
        }

        public MaskElementInputHDAlmostFull(Common.Interfaces.InputOutput.IInput_HDAlmostFull _refElement)
        {
            this.RefElement = _refElement;
        }
        public MaskElementInputHDAlmostFull(Common.Interfaces.InputOutput.IInput_HDAlmostFull _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
        }

        /// <summary>
        /// Hides the base property with the specific input type. Assigning here also assigns
        /// base.RefElement, keeping both references equal.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_HDAlmostFull RefElement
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
        /// <summary>
        /// Example: input Enabled and mask enabled gives Enabled. Input Enabled with the mask
        /// disabled gives Disabled, and an input that is Disabled or Broken also gives Disabled.
        /// Only a missing input yields Broken.
        /// </summary>
        public override InputOutputState IsOn()
        {
            if (refElement == null) return InputOutputState.Broken;
            if ((refElement.IsOn == InputOutputState.Enabled) && enabled) return InputOutputState.Enabled;
            return InputOutputState.Disabled;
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
                // Requires the same runtime type, then equal enabled, lastReadStamp and level, and
                // references equal under object.Equals, so null equals null.
                MaskElementInputHDAlmostFull other = (MaskElementInputHDAlmostFull)obj;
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
