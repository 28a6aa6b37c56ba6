/*
 * Boolean mask contract whose RefElement is narrowed to an IInput_EmailError source.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputEmailError : IMaskInputBool
    {
        IInput_EmailError RefElement { get; set; }

    }
}
