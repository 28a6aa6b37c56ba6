/*
 * Specializes the generic boolean mask for an IInput_HddError source behind the device mask
 * interface. It adds no state, and IsOn follows the base rule.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;

    [Serializable]
    public class MaskElement_InputSignal_HddError
	: MaskElement_InputSignal_Bool<IInput_HddError>
        , IMaskElement_InputSignal_Device<IInput_HddError>
    {
        public MaskElement_InputSignal_HddError()
        {
        }

        public MaskElement_InputSignal_HddError(IInput_HddError _refElement)
            : base(_refElement)
        {
        }
    }
}
