/*
 * Boolean mask contract for an IInput_DSCPartitionFault source, plus a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCPartitionFault : IMaskInputBool
    {
        IInput_DSCPartitionFault RefElement { get; set; }
        int Id { get; }
    }
}
