/*
 * Mask-element contract whose RefElement is narrowed to an IInputBoolElement; most typed mask
 * contracts here extend it.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputBool
        : IMaskInputElement
    {
        IInputBoolElement RefElement { get; set; }

    }
}
