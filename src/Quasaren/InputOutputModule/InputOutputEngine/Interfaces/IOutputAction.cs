/*
 * Contract for an output action that receives mask inputs through Action. It carries a
 * QUASARENEventOutput, an ActionConfig and an ID, and is combined through LogOperation and
 * SignalIsNegation.
 */
using System.Collections.Generic;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces
{
    public interface IOutputAction : IDescription
    {
        LogicalOperation LogOperation { get; set; }

        bool SignalIsNegation { get; set; }

        void Action(ICollection<IMaskInputBase> fireInputs);

        QUASARENEventOutput OutAction { get; }

        void Init();

        ActionConfig Config { get; set; }

        int ID { get; }

        void AddDescription();
    }
}
