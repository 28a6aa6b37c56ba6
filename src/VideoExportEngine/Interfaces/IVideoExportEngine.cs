/*
 * Export engine contract: feed frames, then complete or abort; exposes the output file name.
 */
namespace VideoExportEngine.Interfaces
{
    public interface IVideoExportEngine
    {
        string CurrentFileName { get;  }

        void Abort();

        bool CompleteExportProcess();

        void Feed(IExportFrame frame);
    }
}
