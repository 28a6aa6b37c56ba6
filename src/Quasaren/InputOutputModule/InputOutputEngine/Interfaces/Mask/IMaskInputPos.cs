/*
 * Extends IMaskInputBool with a settable RefElement that points to an IInput_Pos element.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputPos : IMaskInputBool
    {
        IInput_Pos RefElement { get; set; }
    }
}
