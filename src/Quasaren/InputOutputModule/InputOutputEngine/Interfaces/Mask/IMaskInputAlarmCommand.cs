/*
 * Boolean mask contract whose RefElement is narrowed to an IInput_AlarmCommand source.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputAlarmCommand : IMaskInputBool
    {
        IInput_AlarmCommand RefElement { get; set; }

    }
}
