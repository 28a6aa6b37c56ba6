/*
 * Mask-element contract for a numeric input: a read-only IInputDoubleElement reference and
 * settable Min and Max values.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputDouble
        : IMaskInputElement
    {
        IInputDoubleElement RefElement { get; }

        double Min { get; set; }

        double Max { get; set; }
    }
}
