using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Devices;
using Quasaren.Forms.Devices.Control;

namespace Quasaren.Forms.Devices.Forms
{
    /// <summary>
    /// Dialog around RecorderDeviceCreateSpace, which sets up the recording space of the cameras
    /// given in CameraChannelList. It cannot be closed while the control is cleaning space
    /// (CanBeClose false).
    /// </summary>
    public class FormRecorderDeviceCreateSpace : Form
    {
        private RecorderDeviceCreateSpace recorderDeviceCreateSpace;

        public FormRecorderDeviceCreateSpace()
        {
            InitializeComponent();
            Globalizator.Globalizator.TranslateControls(this);
        }

        public List<CameraChannel> CameraChannelList
        {
            get { return recorderDeviceCreateSpace.CameraChannelList; }
            set { recorderDeviceCreateSpace.CameraChannelList = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!recorderDeviceCreateSpace.CanBeClose)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            this.recorderDeviceCreateSpace = new RecorderDeviceCreateSpace();
            this.SuspendLayout();
            // 
            // recorderDeviceCreateSpace
            // 
            this.recorderDeviceCreateSpace.Dock = DockStyle.Fill;
            this.recorderDeviceCreateSpace.Name = "recorderDeviceCreateSpace";
            // 
            // FormRecorderDeviceCreateSpace
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.recorderDeviceCreateSpace);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormRecorderDeviceCreateSpace";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Recording space";
            this.ResumeLayout(false);
        }
    }
}
