/*
 * Camera-extras mask contract over IInput_ThermalAreaActionElement, implemented by the thermal
 * area mask that matches configurations by two keys.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    internal interface IMaskElement_Input_ThermalAreaActionElement 
        : IMaskElement_InputSignal_CameraExtras<IInput_ThermalAreaActionElement>
    {
        IInput_ThermalAreaActionElement RefElement { get; set; }
    }
}
