/*
 * Boolean mask with an Id over a motion-detection counter input. When a reference is passed to a
 * constructor, the mask takes over the input's Id. The typed, non-serialized reference is mirrored
 * into the base class. IsOn reports Enabled only when the input is Enabled and the mask is
 * enabled, and Broken without an input. Equality compares the enabled flag, the last-read stamp,
 * the level and the reference, but not Id.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputMotionDetectionCounter : MaskElementInputBoolWithId, IMaskInputMotionDetectionCounter
    {
        /// <summary>
        /// Not serialized, so the Id set at construction outlives the reference after
        /// deserialization, while IsOn returns Broken until RefElement is set again.
        /// </summary>
        [NonSerialized]
        Common.Interfaces.InputOutput.IInput_MotionDetectionCounter refElement;

        public MaskElementInputMotionDetectionCounter()
        {
        }

        public MaskElementInputMotionDetectionCounter(Common.Interfaces.InputOutput.IInput_MotionDetectionCounter _refElement)
        {
            this.RefElement = _refElement;
            // Reads the field that RefElement has just assigned. With a null argument, Id keeps
            // its default value.
            if (refElement!=null) Id = refElement.Id;
        }
        public MaskElementInputMotionDetectionCounter(Common.Interfaces.InputOutput.IInput_MotionDetectionCounter _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
            if (refElement != null) Id = refElement.Id;
        }

        /// <summary>
        /// The setter updates both this typed field and base.RefElement. It does not refresh Id, so
        /// assigning a different input later leaves the old Id in place.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_MotionDetectionCounter RefElement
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
        /// Returns Broken without an input. Otherwise returns Enabled only when the counter input
        /// is Enabled and the mask is enabled, and Disabled in every other case.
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
                // Id is not compared, so two masks over the same input with the same enabled,
                // lastReadStamp and level are equal even if their Ids differ.
                MaskElementInputMotionDetectionCounter other = (MaskElementInputMotionDetectionCounter)obj;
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
