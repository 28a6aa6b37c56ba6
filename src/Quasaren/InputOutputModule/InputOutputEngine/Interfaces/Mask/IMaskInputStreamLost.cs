/*
 * Extends IMaskInputBool with a settable RefElement typed as IInput_StreamLost.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputStreamLost : IMaskInputBool
    {
        IInput_StreamLost RefElement { get; set; }
    }
}
