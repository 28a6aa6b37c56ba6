using System;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Diagnostic view of FormDiag: between Start and Stop it samples DiagItem once a second into
    /// the camera charts (CtrlDiagCamera). CleanUp forgets the item and clears the charts.
    /// </summary>
    public class CtrlDiag : UserControl
    {
        private CtrlDiagCamera ctrlDiagCamera;
        private System.Windows.Forms.Timer timerSample;
        private object diagItem;
        private System.ComponentModel.IContainer components = null;

        public CtrlDiag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object sampled, for example a camera channel; null samples nothing.
        /// </summary>
        public object DiagItem
        {
            get { return diagItem; }
            set { diagItem = value; }
        }

        public void Start()
        {
            ctrlDiagCamera.Init();
            timerSample.Start();
        }

        public void Stop()
        {
            timerSample.Stop();
        }

        public void CleanUp()
        {
            diagItem = null;
            ctrlDiagCamera.Init();
        }

        private void timerSample_Tick(object sender, EventArgs e)
        {
            object item = diagItem;
            if (item != null)
                ctrlDiagCamera.Sample(item);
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
            this.components = new System.ComponentModel.Container();
            this.ctrlDiagCamera = new CtrlDiagCamera();
            this.timerSample = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ctrlDiagCamera
            // 
            this.ctrlDiagCamera.Dock = DockStyle.Fill;
            this.ctrlDiagCamera.Name = "ctrlDiagCamera";
            // 
            // timerSample
            // 
            this.timerSample.Interval = 1000;
            this.timerSample.Tick += new EventHandler(this.timerSample_Tick);
            // 
            // CtrlDiag
            // 
            this.Controls.Add(this.ctrlDiagCamera);
            this.Name = "CtrlDiag";
            this.Size = new System.Drawing.Size(557, 417);
            this.ResumeLayout(false);
        }
    }
}
