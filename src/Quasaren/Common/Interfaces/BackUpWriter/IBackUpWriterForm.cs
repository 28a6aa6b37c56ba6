/*
 * Gives a form a read-write IRecorder reference, the same type ICamera exposes as Record.
 */
namespace Quasaren.Common.Interfaces.BackUpWriter
{
    public interface IBackUpWriterForm
    {
        IRecorder Record { get; set; }
    }
}
