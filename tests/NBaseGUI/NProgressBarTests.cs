using System.Drawing;
using Quasaren.Forms.NBase_GUI.Controls;
using Xunit;

namespace Quasaren.Tests.NBaseGUI
{
    public class NProgressBarTests
    {
        [Fact]
        public void FillIsDrawnInTheColoursSet()
        {
            using (var bar = new NProgressBar { Size = new Size(100, 20), Color1 = Color.Red, Color2 = Color.Red, Value = 100 })
            using (var bitmap = new Bitmap(100, 20))
            {
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 20));
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 5).ToArgb());
            }
        }
    }
}
