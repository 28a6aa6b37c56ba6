/*
 * Extends IMaskInputBool and binds the mask to an IInput_StreamSupervisor element through
 * RefElement.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputStreamSupervisor : IMaskInputBool
    {
        IInput_StreamSupervisor RefElement { get; set; }
    }
}
