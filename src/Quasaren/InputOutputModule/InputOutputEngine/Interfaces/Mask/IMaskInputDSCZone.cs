/*
 * Boolean mask contract for an IInput_DSCZone source, adding a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCZone : IMaskInputBool
    {
        IInput_DSCZone RefElement { get; set; }
        int Id { get; }
    }
}
