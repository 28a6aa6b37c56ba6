/*
 * Boolean mask contract for an IInput_DSCZoneTamper source, adding a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCZoneTamper : IMaskInputBool
    {
        IInput_DSCZoneTamper RefElement { get; set; }
        int Id { get; }
    }
}
