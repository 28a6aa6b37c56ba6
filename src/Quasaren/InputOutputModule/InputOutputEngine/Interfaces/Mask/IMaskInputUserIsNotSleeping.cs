/*
 * Extends IMaskInputBool and binds the mask to an IInput_UserIsNotSleeping element through a
 * settable RefElement.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputUserIsNotSleeping : IMaskInputBool
    {
        IInput_UserIsNotSleeping RefElement { get; set; }
    }
}
