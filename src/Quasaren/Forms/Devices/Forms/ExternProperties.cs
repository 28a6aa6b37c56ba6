using System.Windows.Forms;

namespace Quasaren.Forms.Devices.Forms
{
    /// <summary>
    /// Modal dialog of the grant list's "Extern" menu item (CtrlGrantList opens it with 3). Nothing
    /// in the tree tells what the number selects or which properties the dialog shows, so it holds
    /// only its frame.
    /// </summary>
    public class ExternProperties : Form
    {
        public ExternProperties(int kind)
        {
            InitializeComponent();
            Globalizator.Globalizator.TranslateControls(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExternProperties
            // 
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ExternProperties";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Extern";
            this.ResumeLayout(false);
        }
    }
}
