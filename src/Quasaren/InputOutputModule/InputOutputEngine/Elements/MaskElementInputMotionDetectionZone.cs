/*
 * Boolean mask with an Id over a motion-detection zone input. Constructors copy the zone's Id when
 * a reference is given. The typed, non-serialized reference is written into the base class too.
 * IsOn is Enabled only when the zone input is Enabled and the mask is enabled, and Broken without
 * an input. Equality covers the enabled flag, the last-read stamp, the level and the reference,
 * and leaves Id out.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputMotionDetectionZone : MaskElementInputBoolWithId, IMaskInputMotionDetectionZone
    {
        /// <summary>
        /// Not serialized; after deserialization Id survives but the reference is null, so IsOn
        /// reports Broken.
        /// </summary>
        [NonSerialized]
        Common.Interfaces.InputOutput.IInput_MotionDetectionZone refElement;

        public MaskElementInputMotionDetectionZone()
        {
        }

        public MaskElementInputMotionDetectionZone(Common.Interfaces.InputOutput.IInput_MotionDetectionZone _refElement)
        {
            this.RefElement = _refElement;
            // Taken from the field the RefElement setter just filled; a null zone leaves Id at its
            // default.
            if (refElement != null) Id = refElement.Id;
        }
        public MaskElementInputMotionDetectionZone(Common.Interfaces.InputOutput.IInput_MotionDetectionZone _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
            if (refElement != null) Id = refElement.Id;
        }

        /// <summary>
        /// Keeps this field and base.RefElement identical. Id is set only by the constructors, not
        /// here.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_MotionDetectionZone RefElement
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
        /// Example: zone Enabled and mask enabled gives Enabled. Zone Broken with the mask enabled
        /// gives Disabled, not Broken, because only a missing reference gives Broken.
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
                // Compares runtime type, enabled, lastReadStamp, level and reference; Id is not
                // part of equality.
                MaskElementInputMotionDetectionZone other = (MaskElementInputMotionDetectionZone)obj;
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
