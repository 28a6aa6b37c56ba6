/*
 * Contract for one input signal: a referenced object with its QUASARENId, a logical operation and
 * negation flag, a last-on stamp and int-keyed mask inputs. It returns separate lists for active
 * and enabled inputs.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces
{
    public interface IInputsSignal
    {
        DateTime LastOnStamp { get; }

        LogicalOperation LogOperation { get; set; }

        bool SignalIsNegation { get; set; }

        IQuasarenObject RefElement { get; set; }

        int QUASARENId { get; }

        void Init();

        bool IsRefElementExist();

        Dictionary<int, IMaskInputBase> KeyList { get; }

        bool Enabled { get; set; }

        List<IMaskInputBase> GetActiveInputs();
        List<IMaskInputBase> GetEnabledInputs();
    }
}
