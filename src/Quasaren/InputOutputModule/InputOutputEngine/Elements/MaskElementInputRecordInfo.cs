/*
 * Boolean mask with an Id over a record-info input, visible only inside its assembly. The
 * constructor copies the input's Id, and IsOn combines the input's state with the mask's enabled
 * flag.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    class MaskElementInputRecordInfo : MaskElementInputBoolWithId, IMaskInputRecordInfo
    {
        [NonSerialized]
        Common.Interfaces.InputOutput.IInput_RecordInfo refElement;

        public MaskElementInputRecordInfo()
        {
        }

        public MaskElementInputRecordInfo(Common.Interfaces.InputOutput.IInput_RecordInfo _refElement)
        {
            this.RefElement = _refElement;
            if (refElement != null) Id = refElement.Id;
        }

        /// <summary>
        /// Broken without an input. Enabled needs both an Enabled input and an enabled mask; every
        /// other case gives Disabled.
        /// </summary>
        public override InputOutputState IsOn()
        {
            if (refElement == null) return InputOutputState.Broken;
            if ((refElement.IsOn == InputOutputState.Enabled) && enabled) return InputOutputState.Enabled;
            return InputOutputState.Disabled;
        }
        /// <summary>
        /// Keeps this typed field and base.RefElement on the same input; Id is taken only in the
        /// constructor.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_RecordInfo RefElement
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
