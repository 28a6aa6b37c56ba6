/*
 * Mask contract over an IInputElementList source that holds its own int-keyed dictionary of nested
 * mask inputs and a LogicalOperation, both settable.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputElementList
        : IMaskInputBase
    {
        IInputElementList RefElement { get; set; }

        LogicalOperation Operation { get; set; }

        Dictionary<int, IMaskInputBase> KeyList { get; set; }
    }
}
