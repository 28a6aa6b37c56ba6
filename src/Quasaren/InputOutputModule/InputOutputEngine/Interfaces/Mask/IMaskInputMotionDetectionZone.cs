/*
 * Same shape as the counter mask, except that RefElement is typed as IInput_MotionDetectionZone
 * instead.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputMotionDetectionZone : IMaskInputBool
    {
        IInput_MotionDetectionZone RefElement { get; set; }
    }
}
