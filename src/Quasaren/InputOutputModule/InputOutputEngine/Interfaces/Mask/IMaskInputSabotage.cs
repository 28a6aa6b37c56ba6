/*
 * Extends IMaskInputBool so that the mask can hold, and later replace, its IInput_Sabotage element
 * through RefElement.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    // SabotageInput
    public interface IMaskInputSabotage : IMaskInputBool
    {
        IInput_Sabotage RefElement { get; set; }
    }
}
