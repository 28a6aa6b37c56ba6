/*
 * Boolean mask contract for an IInput_DSCPartitionAlarm source, plus a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCPartitionAlarm : IMaskInputBool
    {
        IInput_DSCPartitionAlarm RefElement { get; set; }
        int Id { get; }
    }
}
