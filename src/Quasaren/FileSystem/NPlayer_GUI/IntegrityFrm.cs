/*
 * Borderless progress dialog that checks the recorded files of a list of cameras between two
 * timestamps. A background thread recomputes a checksum for each file and compares it with a
 * checksum read from a file header. The constructor starts both the worker and a 50 ms UI timer.
 * The worker only writes shared fields (message, color, visible, StreamIndex, stopMyself), and the
 * timer copies them into the progress bar and status label. The close button clears work, waits
 * for the worker to end and closes the form.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.FileSystem.NPlayer_GUI.Nodes;
using Quasaren.Common.Static;
using Quasaren.Common.Base;

#endregion

namespace Quasaren.FileSystem.NPlayer_GUI
{
    public class IntegrityFrm : Form
    {
        #region Variables

        private List<CameraNode> nodes;

        private DateTime StartExportStamp;
        private DateTime StopExportStamp;

        private Thread process;
        private bool work;

        private ProgressBar progressBar1;
        private Label label1;
        private Label label2;
        private ImgButton imgButton1;
        private System.Windows.Forms.Timer timer1;

        private int StreamIndex = 0;

        /// <summary>
        /// Status text, colour and visibility are written by the worker thread and applied to
        /// label2 on each timer tick.
        /// </summary>
        private string message = "";
        private Color color = Color.Red;
        private bool visible = false;

        private double rest = 0.0;
        private double total = 0.0;
        private DateTime position = DateTime.MinValue;

        /// <summary>
        /// Set by the worker only when every checked file matched. The timer then shows the success
        /// text and stops itself.
        /// </summary>
        private bool stopMyself = false;

        private IContainer components = null;

        #endregion

        #region Structors

        public IntegrityFrm(List<CameraNode> Nodes, DateTime startExportStamp, DateTime stopExportStamp)
        {
            InitializeComponent();

            // MinValue is taken as "no end", so the scan runs up to the last recorded file of each
            // camera.
            if (stopExportStamp == DateTime.MinValue)
                stopExportStamp = DateTime.MaxValue;
            label1.Text = StaticTexts.text_checkingIntegrityOfRecords;
            label2.Visible = false;
            nodes = Nodes;
            StartExportStamp = startExportStamp;
            StopExportStamp = stopExportStamp;
            timer1.Enabled = true;
            timer1.Interval = 50;
            timer1.Start();
            progressBar1.Value = 0;

            // Background thread so an unfinished check does not keep the process alive. work must
            // be true before Start because the worker tests it before each camera and each file.
            process = new Thread(processing);
            process.IsBackground = true;
            process.Name = "CheckingIntegrityOfRecords";

            work = true;

            process.Start();
        }

        #endregion

        #region Methods
        private void processing()
        {
            IVirtualCamera vs;

            var stampStart = DateTime.MinValue;
            var stampStop = DateTime.MinValue;

            // checkTerminationTime keeps the requested start. StartExportStamp is reset from it
            // for every camera before GetNextRecord moves it forward, so each camera is scanned
            // from the same start time.
            var checkTerminationTime = StartExportStamp;
            var stop2 = StopExportStamp;

            string current = "";
            string f = "";

            DateTime stamp = DateTime.MinValue;

            try
            {
                var good = true;

                foreach (CameraNode node in nodes)
                {
                    if (!work)
                        break;

                    message = node.Camera.Name;
                    StreamIndex++;
                    color = Color.White;
                    visible = true;

                    vs = VirtualCamera.GetVirtualCamera(node.Camera.BaseCamera);
                    StartExportStamp = checkTerminationTime;
                    vs.PlayableFillDay(StartExportStamp, false);

                    checkTerminationTime = StartExportStamp;
                    stop2 = StopExportStamp;
                    stampStop = StopExportStamp;

                    StartExportStamp = vs.GetNextRecord(StartExportStamp);
                    stampStart = StartExportStamp;
                    vs.InitializeReader(StartExportStamp, StartExportStamp.Hour, StartExportStamp.Minute, StartExportStamp.Second, true);
                    vs.Reader.Initialize(StartExportStamp, StartExportStamp.Hour, StartExportStamp.Minute, StartExportStamp.Second);

                    // The file named as the camera's LastFileName is skipped here and ends the
                    // loop below, so it is never checksummed.
                    if (vs.Reader.ActiveFileName == node.Camera.Record.Setting.LastFileName)
                        vs.Reader.SetNextStream();

                    stamp = checkTerminationTime;

                    // No recording starts before the end of the range. The worker reports this and
                    // returns at once, leaving the remaining cameras unchecked.
                    if (stop2 < StartExportStamp)
                    {
                        message = StaticTexts.text_toShortRecordedRangeToAnalyse;
                        color = Color.OrangeRed;
                        return;
                    }

                    // Walks file by file until the camera's LastFileName is reached, or until a
                    // file's header begin time is at or past StopExportStamp.
                    while (vs.Reader.ActiveFileName != node.Camera.Record.Setting.LastFileName && stamp < StopExportStamp)
                    {
                        if (!work)
                            break;

                        var file = new FileStream(vs.Reader.ActiveFileName, FileMode.Open, FileAccess.Read);
                        message = vs.Reader.ActiveFileName;

                        // The checksum skips the first 100 bytes, folds in a fixed count of
                        // following bytes one at a time, then wraps back and folds in the first
                        // 100 bytes last.
                        for (var i = 0; i < 100; i++)
                            file.ReadByte();

                        var checksum = 0;

                        for (var i = 0; i < 49999900; i++)
                            checksum = ArrayFunctions.RecorderCheckSum(checksum, new[] { (byte)file.ReadByte() });

                        file.Position = 0;

                        for (var i = 0; i < 100; i++)
                            checksum = ArrayFunctions.RecorderCheckSum(checksum, new[] { (byte)file.ReadByte() });

                        current = vs.Reader.ActiveFileName;

                        file.Close();

                        // The reader advances before the stored value is fetched. The computed
                        // checksum of file current is therefore compared with the header checksum
                        // of the new ActiveFileName.
                        stamp = vs.Reader.GetBeginTimeFromFileHeader(current);
                        vs.Reader.SetNextStream();

                        var c = Convert.ToInt32(vs.Reader.GetChecksumFromFileHeader(vs.Reader.ActiveFileName));

                        if (checksum != c)
                        {
                            // A stored value of 0 is treated as a header without checksum
                            // information. The whole check ends with that message.
                            if (c == 0)
                            {
                                message = node.Camera.Name + " " + StaticTexts.text_DoesNotContainInformationAboutChecksum;
                                color = Color.OrangeRed;
                                return;
                            }

                            // A mismatch ends this camera's loop, but the foreach carries on with
                            // the next camera. The failure is reported only after all cameras are
                            // done.
                            good = false;
                            vs.Reader.Release();
                            break;
                        }
                    }

                }

                if (good)
                    stopMyself = true;
                else
                {
                    message = StaticTexts.text_ModificationWasDetectedStreamName;
                    color = Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                color = Color.OrangeRed;
                visible = true;
            }

            work = false;
        }

        #endregion

        #region Events

        private void imgButton1_Click(object sender, EventArgs e)
        {
            // Join blocks the UI thread until the worker sees work == false at its next camera or
            // file boundary.
            work = false;
            process?.Join();
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each finished camera adds 100 / nodes.Count in integer division. Example with 3
            // cameras: 33 per camera, so StreamIndex 2 gives 2*33 - 33 = 33. More than 100 cameras
            // gives a step of 0.
            total = (StreamIndex * (100 / nodes.Count)) - (100 / nodes.Count);

            // Values outside 0 to 99 reset the bar to 0. The value 100 is set only through the
            // success path below.
            if (((int)(total + rest)) < 0 || ((int)(total + rest)) >= 100)
                progressBar1.Value = 0;
            else
                progressBar1.Value = (int)total;

            label2.Text = message;
            label2.ForeColor = color;
            label2.Visible = visible;

            // The 500 ms Sleep runs on the UI thread, so the form does not respond for that time
            // before the success text is shown.
            if (stopMyself)
            {
                progressBar1.Value = 100;
                Thread.Sleep(500);
                label2.Text = StaticTexts.text_allRecordingsAreOkScannedTimeRange;
                label2.ForeColor = Color.LightGreen;
                timer1.Enabled = false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(IntegrityFrm));
            progressBar1 = new ProgressBar();
            label1 = new Label();
            label2 = new Label();
            imgButton1 = new ImgButton();
            timer1 = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(13, 122);
            progressBar1.MarqueeAnimationSpeed = 1;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(840, 23);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label1.ForeColor = Color.White;
            label1.Location = new Point(18, 9);
            label1.Name = "label1";
            label1.Size = new Size(835, 25);
            label1.TabIndex = 1;
            label1.Text = "Checking integrity of records";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label2
            // 
            label2.FlatStyle = FlatStyle.Flat;
            label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label2.ForeColor = Color.Lime;
            label2.Location = new Point(13, 84);
            label2.Name = "label2";
            label2.Size = new Size(840, 25);
            label2.TabIndex = 2;
            label2.Text = "Records are ok.";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // imgButton1
            // 
            imgButton1.BackColor = Color.DarkGray;
            imgButton1.ForeColor = Color.White;
            imgButton1.Image = ((Bitmap)(resources.GetObject("imgButton1.Image")));
            imgButton1.Location = new Point(837, 12);
            imgButton1.Name = "imgButton1";
            imgButton1.Size = new Size(16, 16);
            imgButton1.TabIndex = 3;
            imgButton1.Text = "imgButton1";
            imgButton1.Click += new EventHandler(imgButton1_Click);
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // IntegrityFrm
            // 
            BackColor = SystemColors.ControlDarkDark;
            ClientSize = new Size(865, 160);
            Controls.Add(imgButton1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "IntegrityFrm";
            Text = "IntegrityFrm";
            ResumeLayout(false);
        }
    }
}
