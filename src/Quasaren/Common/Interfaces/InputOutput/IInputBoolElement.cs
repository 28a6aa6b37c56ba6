/*
 * Boolean input that reports its state as InputOutputState rather than bool, plus the last on time
 * stamp.
 */
using Quasaren.Common.Enums.InputOutput;
using System;
namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputBoolElement : IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
        InputOutputState IsOn { get; }
        DateTime LastOnStamp { get; }
    }
}
