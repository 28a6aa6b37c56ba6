/*
 * Boolean mask contract for an IInput_DSCPartitionDisarmed source that also exposes a read-only
 * integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCPartitionDisarmed : IMaskInputBool
    {
        IInput_DSCPartitionDisarmed RefElement { get; set; }
        int Id { get; }
    }
}
