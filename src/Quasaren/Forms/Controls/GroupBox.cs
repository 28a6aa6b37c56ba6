/*
 * Group box that adds its own check box when it is constructed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    class GroupBox : System.Windows.Forms.GroupBox
    {
        private CheckBox checkBoxShow;
        public GroupBox()
        {
            checkBoxShow = new CheckBox();
            checkBoxShow.Text = "Poka¿";
            // Point (0, 0) places the check box at the top-left corner of the box's client area.
            checkBoxShow.Location = new Point(0, 0);
            this.Controls.Add(checkBoxShow);
        }
    }
}
