/*
 * Extends IMaskInputBool and binds the mask to an IInput_UserClickedBadButton element through a
 * settable RefElement.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputUserClickedBadButton : IMaskInputBool
    {
        IInput_UserClickedBadButton RefElement { get; set; }
    }
}
