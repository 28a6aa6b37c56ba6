/*
 * Sits between the base mask contract and the typed ones, narrowing RefElement to IInputElement.
 */
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputElement
        : IMaskInputBase
    {
        IInputElement RefElement { get; set; }
    }
}
