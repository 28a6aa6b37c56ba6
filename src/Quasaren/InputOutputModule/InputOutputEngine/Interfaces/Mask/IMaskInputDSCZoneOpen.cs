/*
 * Boolean mask contract typed to an IInput_DSCZoneOpen source, with a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCZoneOpen : IMaskInputBool
    {
        IInput_DSCZoneOpen RefElement { get; set; }
        int Id { get; }
    }
}
