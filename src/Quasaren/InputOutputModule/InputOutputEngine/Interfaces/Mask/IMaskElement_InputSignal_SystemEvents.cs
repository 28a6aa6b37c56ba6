/*
 * Public generic mask contract that types RefElement as a system-events input T over
 * IMaskInputBool.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskElement_InputSignal_SystemEvents<T> 
        : IMaskInputBool
        where T : IInput_SystemEvents
    {
        T RefElement { get; set; }
    }
}
