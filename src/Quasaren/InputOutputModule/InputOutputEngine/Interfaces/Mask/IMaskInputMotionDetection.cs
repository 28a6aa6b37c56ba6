/*
 * Boolean mask contract narrowing RefElement to an IInput_MotionDetection source.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputMotionDetection : IMaskInputBool
    {
        IInput_MotionDetection RefElement { get; set; }
    }
}
