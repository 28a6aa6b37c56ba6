/*
 * Camera-extras mask contract over IInput_ThermalActionElement, implemented by the thermal action
 * mask class.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    internal interface IMaskElement_Input_ThermalActionElement 
        : IMaskElement_InputSignal_CameraExtras<IInput_ThermalActionElement>
    {
        IInput_ThermalActionElement RefElement { get; set; }
    }
}
