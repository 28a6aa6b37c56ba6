/*
 * Extends IMaskInputBool with two settable members, the IInput_RecordingsGapAlert element and its
 * RecordingsGapAlertConfiguration, so an implementer carries both together.
 */
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.RecordingsEvents;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputRecordingsGapAlert : IMaskInputBool
    {
        IInput_RecordingsGapAlert RefElement { get; set; }
        RecordingsGapAlertConfiguration Configuration { get; set; }
    }
}
