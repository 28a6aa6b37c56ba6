/*
 * Matches the gap alert mask, but pairs an IInput_RecordingsLengthAlert element with a
 * RecordingsLengthAlertConfiguration, both settable.
 */
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.RecordingsEvents;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputRecordingsLengthAlert : IMaskInputBool
    {
        IInput_RecordingsLengthAlert RefElement { get; set; }
        RecordingsLengthAlertConfiguration Configuration { get; set; }
    }
}
