using Quasaren.FileSystem.NRecorder_GUI_2.Nodes;
using Xunit;

namespace Quasaren.Tests.Recorder
{
    /// <summary>
    /// The recorder list marks a camera whose record path changed with an icon from its own
    /// resources.
    /// </summary>
    public class RecorderGuiPathIconTests
    {
        [Fact]
        public void PathChangedMarkDrawsItsResourceIcon()
        {
            ImagesBoxCameraPathChanged mark = new ImagesBoxCameraPathChanged(null, null);
            Assert.NotNull(mark.Image);
            Assert.Equal("Path is change", mark.ToString());
        }
    }
}
