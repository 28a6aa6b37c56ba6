/*
 * Declares a single parameterless Save method.
 */
namespace Quasaren.Common.Interfaces.InputOutput.IO
{
    public interface IStreamSupervisorsEngine
    {
        void Save();
    }
}
