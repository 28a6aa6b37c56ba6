/*
 * Extends IMaskInputBool with a readable and writable RefElement typed as
 * IInput_MotionDetectionCounter.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputMotionDetectionCounter : IMaskInputBool
    {
        IInput_MotionDetectionCounter RefElement { get; set; }
    }
}
