/*
 * Boolean mask contract for an IInput_DSCZoneAlarm source, plus a read-only integer Id.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDSCZoneAlarm : IMaskInputBool
    {
        IInput_DSCZoneAlarm RefElement { get; set; }
        int Id { get; }
    }
}
