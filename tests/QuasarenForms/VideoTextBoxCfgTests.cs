using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Video;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// The OSD text box editor shows the box it is given and changes nothing in it by itself.
    /// </summary>
    public class VideoTextBoxCfgTests
    {
        [Fact]
        public void ABoxPlacedInPixelsKeepsItsPositionAndCornerInANewEditor()
        {
            TextBoxConfig box = new TextBoxConfig(new PointF(640, 360), TextBoxAnchor.RightBottom) { PixelUnits = true };
            using (Form form = new Form())
            {
                CtrlVideoTextBoxCfg editor = new CtrlVideoTextBoxCfg();
                form.Controls.Add(editor);
                editor.TextOsd = box;
            }
            Assert.Equal(new PointF(640, 360), box.Position);
            Assert.Equal(TextBoxAnchor.RightBottom, box.Anchor);
        }
    }
}
