/*
 * Boolean input with an Id and a settable RecordingsLengthAlertConfiguration, shaped like the gap
 * alert contract.
 */
using Quasaren.Common.RecordingsEvents;

namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_RecordingsLengthAlert : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
        RecordingsLengthAlertConfiguration Configuration
        {
            get;
            set;
        }
    }
}
