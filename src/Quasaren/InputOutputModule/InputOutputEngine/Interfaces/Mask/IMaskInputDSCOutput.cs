/*
 * Boolean mask contract for an IInput_DSCOutput source, adding a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCOutput : IMaskInputBool
    {
        IInput_DSCOutput RefElement { get; set; }
        int Id { get; }
    }
}
