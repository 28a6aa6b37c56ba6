/*
 * Internal mask contract narrowing RefElement to a camera-extras input type T, on top of
 * IMaskInputBool.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    internal interface IMaskElement_InputSignal_CameraExtras<T>
        : IMaskInputBool
        where T : IInput_CameraExtras
    {
        T RefElement { get; set; }
    }
}
