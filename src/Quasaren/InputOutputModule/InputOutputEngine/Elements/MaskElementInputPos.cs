/*
 * Boolean mask with an Id over a position input. Constructors copy the input's Id when a reference
 * is given. IsOn is Enabled only when the input is Enabled and the mask is enabled, and Broken
 * without an input. No Equals override is declared here.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputPos : MaskElementInputBoolWithId, IMaskInputPos
    {
        /// <summary>
        /// Not serialized; a restored instance keeps its Id but reports Broken until RefElement is
        /// assigned.
        /// </summary>
        [NonSerialized]
        Common.Interfaces.InputOutput.IInput_Pos refElement;

        public MaskElementInputPos()
        {
        }

        public MaskElementInputPos(Common.Interfaces.InputOutput.IInput_Pos _refElement)
        {
            this.RefElement = _refElement;
            // Reads the field just set through RefElement. A null input leaves Id unchanged.
            if (refElement != null) Id = refElement.Id;
        }
        public MaskElementInputPos(Common.Interfaces.InputOutput.IInput_Pos _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
            if (refElement != null) Id = refElement.Id;
        }
        public override InputOutputState IsOn()
        {
            if (refElement == null) return InputOutputState.Broken;
            if ((refElement.IsOn == InputOutputState.Enabled) && enabled) return InputOutputState.Enabled;
            return InputOutputState.Disabled;
        }

        /// <summary>
        /// Writes both this typed field and base.RefElement; Id is not updated here.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_Pos RefElement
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
    }
}
