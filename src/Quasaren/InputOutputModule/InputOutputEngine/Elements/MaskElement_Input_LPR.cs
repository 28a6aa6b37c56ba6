/*
 * Specializes the generic boolean mask for an IInput_LPR source and exposes it through the LPR
 * mask interface, adding nothing of its own.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;

    [Serializable]
    public class MaskElement_Input_LPR
	: MaskElement_InputSignal_Bool<IInput_LPR>
        , IMaskElement_Input_LPR
    {
        public MaskElement_Input_LPR()
        {
        }
        
        public MaskElement_Input_LPR(IInput_LPR _refElement)
            : base(_refElement)
        {
        }
    }
}
