/*
 * Boolean mask contract typed to an IInput_DSCPartitionArmed source, with a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCPartitionArmed : IMaskInputBool
    {
        IInput_DSCPartitionArmed RefElement { get; set; }
        int Id { get; }
    }
}
