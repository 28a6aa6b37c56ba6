namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Marks the sleeper (the operator sleep check), shown as a source node in the input/output
    /// tree.
    /// </summary>
    public interface ISleeper
    {
    }

    /// <summary>
    /// Marks the source of the recordings events (gap and length alerts) in the input/output tree.
    /// </summary>
    public interface IRecordingsEvents
    {
    }

    /// <summary>
    /// Marks the point-of-sale engine list in the input/output tree.
    /// </summary>
    public interface IPosEngineList
    {
    }

    /// <summary>
    /// The engine node of the stream supervisors in the input/output tree: its inputs are the
    /// supervisors.
    /// </summary>
    public interface IStreamSupervisorsNodeEngine : InputOutput.IInputElementList
    {
    }

    /// <summary>
    /// The engine node of the action counters in the input/output tree: its inputs are the
    /// counters.
    /// </summary>
    public interface IActionCounterNodeEngine : InputOutput.IInputElementList
    {
    }

    /// <summary>
    /// Marks the tree node that stands for the root object.
    /// </summary>
    public interface INodeQuasarenRoot
    {
    }
}
