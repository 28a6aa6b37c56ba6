/*
 * Boolean input with an Id and a settable RecordingsGapAlertConfiguration, shaped like the length
 * alert contract apart from that type.
 */
using Quasaren.Common.RecordingsEvents;

namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_RecordingsGapAlert : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
        RecordingsGapAlertConfiguration Configuration
        {
            get;
            set;
        }
    }
}
