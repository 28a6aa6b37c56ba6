/*
 * Extends IMaskInputBool with a settable RefElement typed as IInput_UserIsSleeping.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputUserIsSleeping : IMaskInputBool
    {
        IInput_UserIsSleeping RefElement { get; set; }
    }
}
