using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. Check Box.
    /// </summary>
    [ToolboxItem(true)]
    public class NCheckBox : CheckBox
	{
        /// <summary>
        /// One static image list is shared by every check box instance.
        /// </summary>
        static ImageList imagelst = new ImageList();

        /// <summary>
        /// Main constructor.
        /// </summary>
        public NCheckBox()
            : base()
        {
            this.ImageList = imagelst;
        }


        /// <summary>
        /// On Click Event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Draw Control Background.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }


        /// <summary>
        /// Draw Control.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
                base.OnPaint(pevent);

        }

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            {
                // Detaching runs whatever the value of disposing, so a disposed check box no
                // longer references the shared static list.
                this.ImageList = null;

                base.Dispose(disposing);
            }
        }

    }
}
