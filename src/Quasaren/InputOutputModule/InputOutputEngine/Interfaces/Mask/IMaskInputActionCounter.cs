/*
 * Boolean mask contract whose RefElement is typed as an IInput_ActionCounter source.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputActionCounter : IMaskInputBool
    {
        IInput_ActionCounter RefElement { get; set; }

    }
}
