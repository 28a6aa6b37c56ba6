/*
 * Boolean mask contract typed to an IInput_DSCPartitionTamper source, with a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCPartitionTamper : IMaskInputBool
    {
        IInput_DSCPartitionTamper RefElement { get; set; }
        int Id { get; }
    }
}
