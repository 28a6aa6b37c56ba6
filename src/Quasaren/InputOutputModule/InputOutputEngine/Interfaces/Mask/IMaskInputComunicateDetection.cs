/*
 * Boolean mask contract with RefElement typed as IInput_ComunicateDetection, and no other members.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputComunicateDetection : IMaskInputBool
    {
        IInput_ComunicateDetection RefElement { get; set; }
    }
}
