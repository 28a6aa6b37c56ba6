using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Dialog around CtrlPrinters: prints Images on the printer chosen in it. Result is OK once
    /// every image was sent to the printer, else Cancel.
    /// </summary>
    public class FormPrintersDialog : Form
    {
        private CtrlPrinters ctrlPrinters;

        public FormPrintersDialog()
        {
            InitializeComponent();
        }

        public List<Image> Images
        {
            get { return ctrlPrinters.Images; }
            set { ctrlPrinters.Images = value; }
        }

        public DialogResult Result
        {
            get { return ctrlPrinters.Result; }
        }

        private void InitializeComponent()
        {
            this.ctrlPrinters = new CtrlPrinters();
            this.SuspendLayout();
            // 
            // ctrlPrinters
            // 
            this.ctrlPrinters.Dock = DockStyle.Fill;
            this.ctrlPrinters.Name = "ctrlPrinters";
            // 
            // FormPrintersDialog
            // 
            this.ClientSize = this.ctrlPrinters.Size;
            this.Controls.Add(this.ctrlPrinters);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormPrintersDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print";
            this.ResumeLayout(false);
        }
    }
}
