using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Audio volume of the video window: a slider from 0 to 100 with its value beside it.
    /// VolumeChanged is raised when the user moves the slider.
    /// </summary>
    public class CtrlAudioVol : UserControl
    {
        private TrackBar trackBarVolume;
        private Label labelVolume;

        public event EventHandler VolumeChanged;

        public CtrlAudioVol()
        {
            InitializeComponent();
            ShowVolume();
        }

        /// <summary>
        /// Values outside 0..100 are clamped.
        /// </summary>
        public int Volume
        {
            get { return trackBarVolume.Value; }
            set
            {
                trackBarVolume.Value = Math.Max(trackBarVolume.Minimum, Math.Min(trackBarVolume.Maximum, value));
                ShowVolume();
            }
        }

        public Color TextColor
        {
            get { return labelVolume.ForeColor; }
            set { labelVolume.ForeColor = value; }
        }

        private void ShowVolume()
        {
            labelVolume.Text = trackBarVolume.Value.ToString();
        }

        private void trackBarVolume_Scroll(object sender, EventArgs e)
        {
            ShowVolume();
            if (VolumeChanged != null)
                VolumeChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.trackBarVolume = new TrackBar();
            this.labelVolume = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarVolume
            // 
            this.trackBarVolume.AutoSize = false;
            this.trackBarVolume.Dock = DockStyle.Fill;
            this.trackBarVolume.Maximum = 100;
            this.trackBarVolume.Minimum = 0;
            this.trackBarVolume.TickStyle = TickStyle.None;
            this.trackBarVolume.Value = 50;
            this.trackBarVolume.Name = "trackBarVolume";
            this.trackBarVolume.Scroll += new EventHandler(this.trackBarVolume_Scroll);
            // 
            // labelVolume
            // 
            this.labelVolume.Dock = DockStyle.Right;
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new Size(30, 24);
            this.labelVolume.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CtrlAudioVol
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.trackBarVolume);
            this.Controls.Add(this.labelVolume);
            this.Name = "CtrlAudioVol";
            this.Size = new Size(130, 24);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
