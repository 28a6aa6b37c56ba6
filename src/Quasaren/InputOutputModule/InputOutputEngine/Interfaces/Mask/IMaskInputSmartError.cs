/*
 * Extends IMaskInputBool with a settable RefElement typed as IInput_SmartError.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputSmartError : IMaskInputBool
    {
        IInput_SmartError RefElement { get; set; }
    }
}
