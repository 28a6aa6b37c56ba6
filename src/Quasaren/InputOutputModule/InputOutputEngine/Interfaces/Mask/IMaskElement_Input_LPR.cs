/*
 * Internal camera-extras mask contract fixed to IInput_LPR, restating RefElement with that type.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    internal interface IMaskElement_Input_LPR
        : IMaskElement_InputSignal_CameraExtras<IInput_LPR>
    {
        IInput_LPR RefElement { get; set; }
    }
}
