/*
 * A single settable DownloadMode flag.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IRemoteReader
    {
        bool DownloadMode { get; set; }

    }
}
