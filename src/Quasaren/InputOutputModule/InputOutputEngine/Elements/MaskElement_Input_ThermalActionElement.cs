/*
 * Id-carrying boolean mask for an IInput_ThermalActionElement source; its Id is copied from the
 * source when the mask is built.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;

    [Serializable]
    public class MaskElement_Input_ThermalActionElement
	: MaskElement_InputSignal_BoolWithId<IInput_ThermalActionElement>
        , IMaskElement_Input_ThermalActionElement
    {
        public MaskElement_Input_ThermalActionElement()
        {
        }

        public MaskElement_Input_ThermalActionElement(IInput_ThermalActionElement _refElement)
            : base(_refElement, _refElement != null ? _refElement.Id : -1)
        {
        }
    }
}
