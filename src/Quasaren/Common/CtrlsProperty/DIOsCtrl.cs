using System.ComponentModel;
using System.Windows.Forms;

using Quasaren.Common.Base.DIO;

namespace Quasaren.Common.CtrlsProperty
{
    /// <summary>
    /// Shows a list of digital lines (the inputs or the outputs of a device), one DIOCtrl each.
    /// </summary>
    public class DIOsCtrl : UserControl
    {
        private DigitalIOs ios;
        private FlowLayoutPanel flowPanel;
        private IContainer components = null;

        public DIOsCtrl()
        {
            InitializeComponent();
        }

        public DigitalIOs IOs
        {
            get { return ios; }
            set
            {
                ios = value;
                flowPanel.Controls.Clear();
                if (ios != null)
                {
                    foreach (DIO io in ios)
                        flowPanel.Controls.Add(new DIOCtrl(io));
                }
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
            flowPanel = new FlowLayoutPanel();
            SuspendLayout();

            flowPanel.AutoScroll = true;
            flowPanel.Dock = DockStyle.Fill;
            flowPanel.Name = "flowPanel";

            Controls.Add(flowPanel);
            Name = "DIOsCtrl";
            ResumeLayout(false);
        }
    }
}
