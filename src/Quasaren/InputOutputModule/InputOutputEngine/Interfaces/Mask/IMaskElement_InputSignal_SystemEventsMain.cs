/*
 * Closes the system-events mask contract over IInput_SystemEvents, redeclaring RefElement with
 * that exact type.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskElement_InputSignal_SystemEventsMain 
        : IMaskElement_InputSignal_SystemEvents<IInput_SystemEvents>
    {
        IInput_SystemEvents RefElement { get; set; }
    }

}
