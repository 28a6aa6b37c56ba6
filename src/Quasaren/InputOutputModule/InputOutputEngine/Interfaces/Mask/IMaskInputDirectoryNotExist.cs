/*
 * Boolean mask contract typing RefElement as a recorder IInput_DirectoryNotExist source.
 */
using Quasaren.Common.Interfaces.InputOutput.Recorder;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputDirectoryNotExist : IMaskInputBool
    {
        IInput_DirectoryNotExist RefElement { get; set; }
    }
}
