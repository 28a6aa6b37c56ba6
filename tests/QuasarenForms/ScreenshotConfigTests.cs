using System.Drawing.Imaging;
using Quasaren.Forms.Controls.Screenshot;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// Screenshots are written in the format chosen in the screenshot settings.
    /// </summary>
    public class ScreenshotConfigTests
    {
        [Fact]
        public void TheChosenFormatIsTheImageFormatTheShotIsSavedIn()
        {
            ScreenshotConfig config = new ScreenshotConfig();
            Assert.Equal(EFileFormat.Bmp, config.FileFormat);

            config.FileFormat = EFileFormat.Png;
            Assert.Equal(ImageFormat.Png, ScreenshotConfig.GetImageFormat(config.FileFormat));
        }

        [Fact]
        public void AnUnknownFormatReadFromAFileFallsBackToBmp()
        {
            Assert.Equal(ImageFormat.Bmp, ScreenshotConfig.GetImageFormat((EFileFormat)99));
        }
    }
}
