/*
 * Input element that returns its child inputs as a dictionary keyed by int.
 */
using System.Collections.Generic;


namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInputElementList : IInputBaseElement, IInputOutputBaseElement
    {
        Dictionary<int, IInputBaseElement> GetInputsCollection();
    }
}
