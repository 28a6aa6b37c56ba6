/*
 * Multi-input recorder element exposing two child inputs, one for a missing directory and one for
 * a directory size change.
 */
using Quasaren.Common.Interfaces.InputOutput.Recorder;


namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_RecorderMulti : IInputBaseElementMulti, IInputOutputBaseElement
    {
        IInput_DirectoryNotExist DirectoryNotExist { get; }
        IInput_DirectoryChangeSize DirectoryChangeSize { get; }
    }
}
