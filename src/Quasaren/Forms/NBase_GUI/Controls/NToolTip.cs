/*
 * Extends the WinForms ToolTip with a component container that the constructor creates through
 * InitializeComponent and that Dispose releases when it is called with disposing set to true.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    public class NToolTip : ToolTip
    {
        private IContainer components = null;

        public NToolTip()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
