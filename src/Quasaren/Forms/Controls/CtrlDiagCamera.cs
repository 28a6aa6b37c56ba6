/*
 * Plots live statistics of one camera channel as scrolling charts in a diagnostic panel and builds
 * a text summary of that camera. Callers pass objects to Sample, and each CameraChannel adds up to
 * one point to each of the six charts. The last camera passed in is kept so that Info can describe
 * it. SetNewSegment and camera switches both set a flag that the next successful Sample uses once
 * to start a new, named segment and then clears. Init only clears the charts, and SetTexts copies
 * localized captions from StaticTexts onto the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;


namespace Quasaren.Forms.Controls
{
    public class CtrlDiagCamera : UserControl, IDiagControl, ISetTexts
	{
        private FlowChart flowChartBandwidth;
        private FlowChart flowChartBufferSize;
        private Label labelBandwidth;
        private Label labelBuffer;
        private Label labelBandVideo;
        private FlowChart flowChartBandVideo;
        private Label labelBandAudio;
        private FlowChart flowChartBandAudio;
        private FlowChart chartVideoFPS;
        private Label label1;
        private Label label2;
        private FlowChart chartTotalFPS;

        /// <summary>
        /// Set by SetNewSegment or by a camera change, and cleared by the next Sample that receives
        /// a CameraChannel; a Sample with any other object leaves it as it is.
        /// </summary>
        private bool newSegment = false;
        /// <summary>
        /// Last camera given to Sample, compared by reference to detect a switch and read by Info;
        /// Init does not reset it.
        /// </summary>
        private CameraChannel camera = null;

        private IContainer components = null;



        public CtrlDiagCamera()
        {
            // Must run before SetTexts, because SetTexts writes to the labels created here.
            InitializeComponent();

            SetTexts();
        }

        /// <summary>
        /// Clears all six charts; always returns true.
        /// </summary>
        public bool Init()
        {
            flowChartBandwidth.Clear();
            flowChartBufferSize.Clear();
            flowChartBandVideo.Clear();
            flowChartBandAudio.Clear();
            chartVideoFPS.Clear();
            chartTotalFPS.Clear();

            return true;
        }
        /// <summary>
        /// Takes effect at the next successful Sample, which passes the camera name and a segment
        /// break to every chart it updates.
        /// </summary>
        public void SetNewSegment()
        {
            newSegment = true;
        }

        /// <summary>
        /// Pushes one sample per chart from a CameraChannel; any other object, including null, is
        /// ignored and returns false.
        /// </summary>
        public bool Sample(object o)
        {
            string name = null;
            CameraChannel newCamera = o as CameraChannel;
            if (newCamera != null)
            {
                // A different camera instance than the last one starts a new segment, so samples
                // from two cameras are not joined in one line.
                if (camera != newCamera)
                    newSegment = true;

                // Trace: first camera A gives a name of A and a break flag of false; switching to
                // camera B then gives a name of B and a flag of true; later samples of B give null
                // and false.
                if (newSegment)
                {
                    name = newCamera.ToString();

                    // On the very first camera there is no earlier segment to close, so the flag
                    // is dropped but the name is still passed to label the start.
                    if (camera == null)
                        newSegment = false;
                }

                camera = newCamera;

                var stats = camera.CameraStats;
                // With no stats nothing is plotted, yet the camera is still stored, the flag still
                // clears and true is returned.
                if (stats != null)
                {
                    flowChartBandwidth.AddSample(stats.Bandwidth, name, newSegment);

                    // Buffer size is sampled only when a buffer exists, so this chart can miss
                    // points the other charts get.
                    if (camera.DataBuffer != null)
                    {
                        flowChartBufferSize.AddSample(camera.DataBuffer.TotalBuffSize, name, newSegment);
                    }

                    flowChartBandAudio.AddSample(stats.BandwidthAudio, name, newSegment);
                    flowChartBandVideo.AddSample(stats.BandwidthVideo, name, newSegment);
                    // Frame rates are truncated to whole numbers, e.g. 24.9 fps is plotted as 24.
                    chartVideoFPS.AddSample((int)stats.VideoFPS, name, newSegment);
                    chartTotalFPS.AddSample((int)stats.TotalFPS, name, newSegment);
                }
                // The flag lasts for one sample only; later samples of the same camera go without
                // a name or break.
                newSegment = false;
                return true;
            }
            else
                return false;               
        }

        #region ISetTexts 
        public void SetTexts()
        {
            labelBuffer.Text = StaticTexts.text_bufferSize;
            labelBandwidth.Text = StaticTexts.text_bandwidth;
            labelBandAudio.Text = StaticTexts.text_audioBandwidth;
            labelBandVideo.Text = StaticTexts.text_videoBandwidth;
            label1.Text = StaticTexts.text_videoFps;
            label2.Text = StaticTexts.text_totalFps;
        }

        #endregion ISetTexts

        /// <summary>
        /// Builds lines of name, one-based channel and device, each ending in CRLF, plus a line
        /// with the object's Stats when the camera is a QuasarenObject.
        /// </summary>
        public string Info
        {
            get
            {
                // Reads the field once into a local so the checks and the appends below all use
                // the same camera.
                ICamera camera = this.camera;
                if (camera != null)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.AppendFormat(StaticTexts.text_name + ": {0}\r\n", camera.Name);
                    // Channel numbers are shown one-based, e.g. Number 0 prints as 1.
                    sb.AppendFormat(StaticTexts.text_channel + ": {0}\r\n",(camera.Number + 1));
                    sb.AppendFormat(StaticTexts.text_device + ": {0}\r\n", camera.Device.ToString());

                    if (camera is QuasarenObject)
                        sb.AppendLine(((QuasarenObject)camera).Stats.ToString());

                    return sb.ToString();
                }
                // With no camera sampled yet the summary is an empty string, not null.
                return "";
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base
        /// class release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out the six charts about 140 px apart down a 478 by 847 panel, anchored to stretch
        /// in width; the bandwidth and buffer charts use the Kilo factor and the two FPS charts use
        /// none. The label texts set here are replaced by SetTexts in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelBandwidth = new Label();
            this.labelBuffer = new Label();
            this.labelBandVideo = new Label();
            this.labelBandAudio = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.flowChartBufferSize = new FlowChart();
            this.chartTotalFPS = new FlowChart();
            this.chartVideoFPS = new FlowChart();
            this.flowChartBandAudio = new FlowChart();
            this.flowChartBandVideo = new FlowChart();
            this.flowChartBandwidth = new FlowChart();
            this.SuspendLayout();
            // 
            // labelBandwidth
            // 
            this.labelBandwidth.AutoSize = true;
            this.labelBandwidth.Location = new Point(2, 1);
            this.labelBandwidth.Name = "labelBandwidth";
            this.labelBandwidth.Size = new Size(57, 13);
            this.labelBandwidth.TabIndex = 3;
            this.labelBandwidth.Text = "Bandwidth";
            // 
            // labelBuffer
            // 
            this.labelBuffer.AutoSize = true;
            this.labelBuffer.Location = new Point(2, 695);
            this.labelBuffer.Name = "labelBuffer";
            this.labelBuffer.Size = new Size(56, 13);
            this.labelBuffer.TabIndex = 3;
            this.labelBuffer.Text = "Buffer size";
            // 
            // labelBandVideo
            // 
            this.labelBandVideo.AutoSize = true;
            this.labelBandVideo.Location = new Point(2, 137);
            this.labelBandVideo.Name = "labelBandVideo";
            this.labelBandVideo.Size = new Size(86, 13);
            this.labelBandVideo.TabIndex = 3;
            this.labelBandVideo.Text = "Bandwidth video";
            // 
            // labelBandAudio
            // 
            this.labelBandAudio.AutoSize = true;
            this.labelBandAudio.Location = new Point(2, 276);
            this.labelBandAudio.Name = "labelBandAudio";
            this.labelBandAudio.Size = new Size(86, 13);
            this.labelBandAudio.TabIndex = 3;
            this.labelBandAudio.Text = "Bandwidth audio";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 416);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Video FPS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 556);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Total FPS";
            // 
            // flowChartBufferSize
            // 
            this.flowChartBufferSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowChartBufferSize.AutoMaxValue = true;
            this.flowChartBufferSize.AutoScaling = true;
            this.flowChartBufferSize.BackColor = Color.Black;
            this.flowChartBufferSize.ChartColor = Color.Orange;
            this.flowChartBufferSize.ColorAverageLine = Color.Gray;
            this.flowChartBufferSize.EnableAverageLine = true;
            this.flowChartBufferSize.GridColor = Color.DarkGreen;
            this.flowChartBufferSize.GridSize = 10;
            this.flowChartBufferSize.Location = new Point(5, 711);
            this.flowChartBufferSize.MaxValue = 0;
            this.flowChartBufferSize.MinValue = 0;
            this.flowChartBufferSize.Name = "flowChartBufferSize";
            this.flowChartBufferSize.Size = new Size(469, 117);
            this.flowChartBufferSize.TabIndex = 2;
            this.flowChartBufferSize.UnitFactor = FlowChart.Units.Kilo;
            this.flowChartBufferSize.UnitText = "B";
            this.flowChartBufferSize.ZeroForce = true;
            // 
            // chartTotalFPS
            // 
            this.chartTotalFPS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chartTotalFPS.AutoMaxValue = true;
            this.chartTotalFPS.AutoScaling = true;
            this.chartTotalFPS.BackColor = Color.Black;
            this.chartTotalFPS.ChartColor = Color.Orange;
            this.chartTotalFPS.ColorAverageLine = Color.Gray;
            this.chartTotalFPS.EnableAverageLine = true;
            this.chartTotalFPS.GridColor = Color.DarkGreen;
            this.chartTotalFPS.GridSize = 10;
            this.chartTotalFPS.Location = new Point(5, 570);
            this.chartTotalFPS.MaxValue = 0;
            this.chartTotalFPS.MinValue = 0;
            this.chartTotalFPS.Name = "chartTotalFPS";
            this.chartTotalFPS.Size = new Size(469, 117);
            this.chartTotalFPS.TabIndex = 2;
            this.chartTotalFPS.UnitFactor = FlowChart.Units.None;
            this.chartTotalFPS.UnitText = "fps";
            this.chartTotalFPS.ZeroForce = true;
            // 
            // chartVideoFPS
            // 
            this.chartVideoFPS.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chartVideoFPS.AutoMaxValue = true;
            this.chartVideoFPS.AutoScaling = true;
            this.chartVideoFPS.BackColor = Color.Black;
            this.chartVideoFPS.ChartColor = Color.Orange;
            this.chartVideoFPS.ColorAverageLine = Color.Gray;
            this.chartVideoFPS.EnableAverageLine = true;
            this.chartVideoFPS.GridColor = Color.DarkGreen;
            this.chartVideoFPS.GridSize = 10;
            this.chartVideoFPS.Location = new Point(5, 430);
            this.chartVideoFPS.MaxValue = 0;
            this.chartVideoFPS.MinValue = 0;
            this.chartVideoFPS.Name = "chartVideoFPS";
            this.chartVideoFPS.Size = new Size(469, 117);
            this.chartVideoFPS.TabIndex = 2;
            this.chartVideoFPS.UnitFactor = FlowChart.Units.None;
            this.chartVideoFPS.UnitText = "fps";
            this.chartVideoFPS.ZeroForce = true;
            // 
            // flowChartBandAudio
            // 
            this.flowChartBandAudio.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowChartBandAudio.AutoMaxValue = true;
            this.flowChartBandAudio.AutoScaling = true;
            this.flowChartBandAudio.BackColor = Color.Black;
            this.flowChartBandAudio.ChartColor = Color.Orange;
            this.flowChartBandAudio.ColorAverageLine = Color.Gray;
            this.flowChartBandAudio.EnableAverageLine = true;
            this.flowChartBandAudio.GridColor = Color.DarkGreen;
            this.flowChartBandAudio.GridSize = 10;
            this.flowChartBandAudio.Location = new Point(5, 292);
            this.flowChartBandAudio.MaxValue = 0;
            this.flowChartBandAudio.MinValue = 0;
            this.flowChartBandAudio.Name = "flowChartBandAudio";
            this.flowChartBandAudio.Size = new Size(469, 117);
            this.flowChartBandAudio.TabIndex = 2;
            this.flowChartBandAudio.UnitFactor = FlowChart.Units.Kilo;
            this.flowChartBandAudio.UnitText = "bps";
            this.flowChartBandAudio.ZeroForce = true;
            // 
            // flowChartBandVideo
            // 
            this.flowChartBandVideo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowChartBandVideo.AutoMaxValue = true;
            this.flowChartBandVideo.AutoScaling = true;
            this.flowChartBandVideo.BackColor = Color.Black;
            this.flowChartBandVideo.ChartColor = Color.Orange;
            this.flowChartBandVideo.ColorAverageLine = Color.Gray;
            this.flowChartBandVideo.EnableAverageLine = true;
            this.flowChartBandVideo.GridColor = Color.DarkGreen;
            this.flowChartBandVideo.GridSize = 10;
            this.flowChartBandVideo.Location = new Point(5, 153);
            this.flowChartBandVideo.MaxValue = 0;
            this.flowChartBandVideo.MinValue = 0;
            this.flowChartBandVideo.Name = "flowChartBandVideo";
            this.flowChartBandVideo.Size = new Size(469, 117);
            this.flowChartBandVideo.TabIndex = 2;
            this.flowChartBandVideo.UnitFactor = FlowChart.Units.Kilo;
            this.flowChartBandVideo.UnitText = "bps";
            this.flowChartBandVideo.ZeroForce = true;
            // 
            // flowChartBandwidth
            // 
            this.flowChartBandwidth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.flowChartBandwidth.AutoMaxValue = true;
            this.flowChartBandwidth.AutoScaling = true;
            this.flowChartBandwidth.BackColor = Color.Black;
            this.flowChartBandwidth.ChartColor = Color.Orange;
            this.flowChartBandwidth.ColorAverageLine = Color.Gray;
            this.flowChartBandwidth.EnableAverageLine = true;
            this.flowChartBandwidth.GridColor = Color.DarkGreen;
            this.flowChartBandwidth.GridSize = 10;
            this.flowChartBandwidth.Location = new Point(5, 17);
            this.flowChartBandwidth.MaxValue = 0;
            this.flowChartBandwidth.MinValue = 0;
            this.flowChartBandwidth.Name = "flowChartBandwidth";
            this.flowChartBandwidth.Size = new Size(469, 117);
            this.flowChartBandwidth.TabIndex = 2;
            this.flowChartBandwidth.UnitFactor = FlowChart.Units.Kilo;
            this.flowChartBandwidth.UnitText = "bps";
            this.flowChartBandwidth.ZeroForce = true;
            // 
            // CtrlDiagCamera
            // 
            this.Controls.Add(this.flowChartBufferSize);
            this.Controls.Add(this.chartTotalFPS);
            this.Controls.Add(this.chartVideoFPS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.flowChartBandAudio);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelBandAudio);
            this.Controls.Add(this.flowChartBandVideo);
            this.Controls.Add(this.labelBandVideo);
            this.Controls.Add(this.flowChartBandwidth);
            this.Controls.Add(this.labelBandwidth);
            this.Controls.Add(this.labelBuffer);
            this.MinimumSize = new Size(100, 847);
            this.Name = "CtrlDiagCamera";
            this.Size = new Size(478, 847);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
