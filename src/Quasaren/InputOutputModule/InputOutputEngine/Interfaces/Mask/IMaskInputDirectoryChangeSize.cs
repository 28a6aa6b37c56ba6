/*
 * Boolean mask contract typing RefElement as a recorder IInput_DirectoryChangeSize source.
 */
using Quasaren.Common.Interfaces.InputOutput.Recorder;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputDirectoryChangeSize : IMaskInputBool
    {
        IInput_DirectoryChangeSize RefElement { get; set; }
    }
}
