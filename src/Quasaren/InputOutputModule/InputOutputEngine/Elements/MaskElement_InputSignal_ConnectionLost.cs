/*
 * Ties the generic boolean mask to an IInput_ConnectionLost source and exposes it as a device
 * mask. Reference storage, forwarding and the On/Off rule all come from the generic base.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;

    [Serializable]
    public class MaskElement_InputSignal_ConnectionLost
	: MaskElement_InputSignal_Bool<IInput_ConnectionLost>
        , IMaskElement_InputSignal_Device<IInput_ConnectionLost>
    {
        public MaskElement_InputSignal_ConnectionLost()
        {
        }

        public MaskElement_InputSignal_ConnectionLost(IInput_ConnectionLost _refElement)
            : base(_refElement)
        {
        }
    }
}
