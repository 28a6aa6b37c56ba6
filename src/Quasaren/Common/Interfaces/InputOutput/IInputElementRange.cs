/*
 * Double input that adds Min and Max values with ResetMinMax and the time the value was last set;
 * Value is redeclared here.
 */
using System;

namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputElementRange:IInputDoubleElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
        DateTime LastSetValue { get; }

        double Value { get; }
        double MinValue { get; }
        double MaxValue { get; }
        void ResetMinMax();

    }
}
