/*
 * Boolean mask contract for an IInput_DigitalInput source, plus a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDigitalInput : IMaskInputBool
    {
        IInput_DigitalInput RefElement { get; set; }
        int Id { get; }
    }
}
