/*
 * Contract for an input block: a list of input signals, a logical operation, a negation flag, a
 * linked output block, an id and a name. Its methods hand over or return collections of mask
 * inputs, and its status is exposed as IsOn, IsLostReferSignal and Enabled.
 */
using System.Collections.Generic;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces
{
    public interface IInputBlock : IDescription
    {
        List<IInputsSignal> InputActionList { get; }

        IOutputBlock OutputActions { get; }
        LogicalOperation LogOperation { get; set; }

        bool SignalIsNegation { get; set; }

        int BlockId { get; }

        string BlockName { get; set; }

        void Init();

        void OutputTrigger(ICollection<IMaskInputBase> triggersInput);

        ICollection<IMaskInputBase> GetTriggeredInputs();

        bool IsOn { get; }
        bool IsLostReferSignal { get; }
        bool Enabled { get; set; }
    }
}
