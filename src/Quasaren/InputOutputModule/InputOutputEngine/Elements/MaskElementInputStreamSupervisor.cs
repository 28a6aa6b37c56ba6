using System;

using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputStreamSupervisor: MaskElementInputBoolWithId, IMaskInputStreamSupervisor
    {
        /// <summary>
        /// Not serialized, so after deserialization IsOn reports U until RefElement is set again.
        /// </summary>
        [NonSerialized]
        private IInput_StreamSupervisor refElement = null;

        public MaskElementInputStreamSupervisor()
        {
        }

        public MaskElementInputStreamSupervisor(IInput_StreamSupervisor _refElement)
        {
            RefElement = _refElement;

            if (refElement != null)
                Id = refElement.Id;
        }

        /// <summary>
        /// Return current state IL(prohozeny).
        /// 
        /// </summary>
        public override InputOutputState IsOn()
        {
            if (refElement == null)
                return InputOutputState.U;
            else

            if (enabled && refElement.IsOn == InputOutputState.I)
                return InputOutputState.I;
            else
                return InputOutputState.IL;
        }

        [XmlIgnore]
        public IInput_StreamSupervisor RefElement
        {
            get
            {
                return refElement;
            }
            set
            {
                refElement=  value;
                base.RefElement = value;
            }
        }
    }
}
