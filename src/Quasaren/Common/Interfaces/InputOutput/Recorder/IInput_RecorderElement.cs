/*
 * Two boolean recorder inputs, one reporting a new size as long and the other a directory path;
 * IInput_RecorderMulti exposes one of each.
 */
namespace Quasaren.Common.Interfaces.InputOutput.Recorder
{
    public interface IInput_DirectoryChangeSize : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
        long NewSize { get; }
    }
    public interface IInput_DirectoryNotExist : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
        string Path { get; }
    }
}
