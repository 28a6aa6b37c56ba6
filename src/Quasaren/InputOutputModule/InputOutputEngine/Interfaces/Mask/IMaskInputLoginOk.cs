/*
 * Boolean mask contract for an IInput_LoginOk source that also carries a settable user name.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputLoginOk : IMaskInputBool
    {
        IInput_LoginOk RefElement { get; set; }
        string UserName { get; set; }
    }
}
