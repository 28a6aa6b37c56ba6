using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.QuasarenOne.Controls;
using Quasaren.Forms.QuasarenOne.Manager;
using Xunit;

namespace Quasaren.Tests.QuasarenOne
{
    public class SlideManagerTests
    {
        [Fact]
        public void SlidePushedOffAFullPanelIsReleased()
        {
            using (var panel = new FlowLayoutPanel())
            {
                var manager = new SlideManager<SlideImage>(2);
                manager.Connect(panel);
                var slides = new SlideImage[3];
                for (int i = 0; i < slides.Length; i++)
                {
                    slides[i] = new SlideImage(new Bitmap(40, 30), "Camera " + i, Color.White, new DateTime(2024, 5, 1, 12, 0, i), manager);
                    manager.Add(slides[i]);
                }

                Assert.Equal(new Control[] { slides[2], slides[1] }, panel.Controls.Cast<Control>());
                Assert.True(slides[0].IsDisposed);
            }
        }
    }
}
