/*
 * Boolean mask contract whose RefElement is typed as an IInput_HDAlmostFull source.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputHDAlmostFull : IMaskInputBool
    {
        IInput_HDAlmostFull RefElement { get; set; }

    }
}
