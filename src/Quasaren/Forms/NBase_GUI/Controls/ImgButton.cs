using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// Button that shows only its image (Image, or BackgroundImage as laid out), centred, without
    /// a caption or frame; it raises Click and the mouse events like any control.
    /// </summary>
    public class ImgButton : PictureBox
    {
        public ImgButton()
            : base()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Cursor = Cursors.Hand;
        }
    }
}
