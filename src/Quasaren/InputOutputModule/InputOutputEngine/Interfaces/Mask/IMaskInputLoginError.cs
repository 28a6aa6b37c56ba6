/*
 * Boolean mask contract narrowing RefElement to an IInput_LoginError source, and nothing more.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputLoginError : IMaskInputBool
    {
        IInput_LoginError RefElement { get; set; }

    }
}
