/*
 * Contract for an output block holding a list of output actions combined by LogOperation; Add and
 * Remove report their outcome as a bool.
 */
using System.Collections.Generic;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces
{
    public interface IOutputBlock
    {
        LogicalOperation LogOperation { get; set; }

        int BlockId { get; }

        string BlockName { get; set; }

        List<IOutputAction> OutputActionList { get; }

        bool Add(IOutputAction action);

        bool Remove(IOutputAction action);
    }
}
