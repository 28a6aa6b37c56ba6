/*
 * Extends IMaskInputBool with a settable RefElement typed as IInput_StreamRecovered.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputStreamRecovered : IMaskInputBool
    {
        IInput_StreamRecovered RefElement { get; set; }
    }
}
