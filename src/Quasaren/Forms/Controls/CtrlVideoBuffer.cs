using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Video.DShowVideoPanel;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Position in the video buffer of the window's video panel (NVideoPanel.BuffPosition), shown
    /// and set with a slider from 0 to 100. The window shows it only in test mode or with
    /// ShowVideoBuffer set.
    /// </summary>
    public class CtrlVideoBuffer : UserControl
    {
        private TrackBar trackBarBuffer;
        private Label labelBuffer;
        private NVideoPanel dsPanel;

        public CtrlVideoBuffer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The slider takes the panel's position when the panel is set.
        /// </summary>
        public NVideoPanel DsPanel
        {
            get { return dsPanel; }
            set
            {
                dsPanel = value;
                if (dsPanel != null)
                    trackBarBuffer.Value = Math.Max(trackBarBuffer.Minimum, Math.Min(trackBarBuffer.Maximum, dsPanel.BuffPosition));
                labelBuffer.Text = trackBarBuffer.Value.ToString();
            }
        }

        /// <summary>
        /// The slider's value (the display settings' buffer time), shown in the label.
        /// </summary>
        public int Delay
        {
            get { return trackBarBuffer.Value; }
            set
            {
                trackBarBuffer.Value = Math.Max(trackBarBuffer.Minimum, Math.Min(trackBarBuffer.Maximum, value));
                labelBuffer.Text = trackBarBuffer.Value.ToString();
            }
        }

        public int MinBuff
        {
            get { return trackBarBuffer.Minimum; }
            set { trackBarBuffer.Minimum = value; }
        }

        public event EventHandler DelayChanged;

        public Color TextColor
        {
            get { return labelBuffer.ForeColor; }
            set { labelBuffer.ForeColor = value; }
        }

        private void trackBarBuffer_Scroll(object sender, EventArgs e)
        {
            labelBuffer.Text = trackBarBuffer.Value.ToString();
            if (dsPanel != null)
                dsPanel.BuffPosition = trackBarBuffer.Value;
            if (DelayChanged != null)
                DelayChanged(this, e);
        }

        private void InitializeComponent()
        {
            this.trackBarBuffer = new TrackBar();
            this.labelBuffer = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBuffer)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarBuffer
            // 
            this.trackBarBuffer.AutoSize = false;
            this.trackBarBuffer.Dock = DockStyle.Fill;
            this.trackBarBuffer.Maximum = 100;
            this.trackBarBuffer.Minimum = 0;
            this.trackBarBuffer.TickStyle = TickStyle.None;
            this.trackBarBuffer.Name = "trackBarBuffer";
            this.trackBarBuffer.Scroll += new EventHandler(this.trackBarBuffer_Scroll);
            // 
            // labelBuffer
            // 
            this.labelBuffer.Dock = DockStyle.Right;
            this.labelBuffer.Name = "labelBuffer";
            this.labelBuffer.Size = new Size(30, 24);
            this.labelBuffer.Text = "0";
            this.labelBuffer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CtrlVideoBuffer
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.trackBarBuffer);
            this.Controls.Add(this.labelBuffer);
            this.Name = "CtrlVideoBuffer";
            this.Size = new Size(130, 24);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBuffer)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
