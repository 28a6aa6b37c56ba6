using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common.CtrlsProperty
{
    public class DioControl : UserControl
    {
        private IDIOControl ioControl;
        private DIOsCtrl diOsCtrlIn;
        private DIOsCtrl diOsCtrlOut;
        private IContainer components = null;

        public DioControl()
        {
            InitializeComponent();
        }

        public IDIOControl IoControl
        {
            get
            {
                return ioControl;
            }
            set
            {
                ioControl = value;
                OnIoControlChaneged();
            }
        }


        protected virtual void OnIoControlChaneged()
        {
            if (IoControl!=null)
            {
                diOsCtrlIn.IOs = IoControl.DIO.Inputs;
                diOsCtrlOut.IOs = IoControl.DIO.Outputs;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            diOsCtrlIn = new DIOsCtrl();
            diOsCtrlOut = new DIOsCtrl();
            SuspendLayout();

            diOsCtrlIn.IOs = null;
            diOsCtrlIn.Location = new Point(3, 3);
            diOsCtrlIn.Name = "diOsCtrlIn";
            diOsCtrlIn.Size = new Size(551, 132);
            diOsCtrlIn.TabIndex = 0;

            diOsCtrlOut.IOs = null;
            diOsCtrlOut.Location = new Point(3, 141);
            diOsCtrlOut.Name = "diOsCtrlOut";
            diOsCtrlOut.Size = new Size(551, 132);
            diOsCtrlOut.TabIndex = 0;

            Controls.Add(diOsCtrlOut);
            Controls.Add(diOsCtrlIn);
            Name = "DioControl";
            Size = new Size(557, 278);
            ResumeLayout(false);
        }

    }
}
