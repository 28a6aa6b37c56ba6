/*
 * Runs an integrity check of the recordings for the given camera nodes over a time range and shows
 * live results in a borderless dialog. The constructor gets the job manager from the service
 * locator and sets up the controls. It then starts a job under a fresh id and passes
 * UpdateProgress as the callback. Each report is copied before the handle check and then handed to
 * the UI thread with BeginInvoke. There the text box is rebuilt, with one coloured line per camera
 * detail. The close button stops the job under the same id and then closes the form.
 */
namespace Quasaren.FileSystem.NPlayer_GUI
{
    using Common.Interfaces;
    using Common.Interfaces.Devices;
    using Common.Interfaces.IntegrityManager;
    using Common.Static;
    using Forms.NBase_GUI.Controls;
    using Forms.NBase_GUI.CalsavexPalette;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Vss.RecordingsIntegrityCheck;
    public class IntegrityFrm2 : Form
    {
        /// <summary>
        /// Used to start the job in the constructor and to stop it from the close button.
        /// </summary>
        private IIntegrityJobManager _integrityJobManager;
        /// <summary>
        /// Generated once per form, so Stop in imgButton1_Click targets exactly the job this form
        /// started.
        /// </summary>
        private Guid _jobId;
        private ProgressBar progressBar1;
        private Label label1;
        private Label label2;
        private ImgButton imgButton1;
        private Timer timer1;
        private RichTextBox richTextBox1;
        private readonly object _reportLock = new object();

        private IContainer components = null;

        public IntegrityFrm2(List<Nodes.CameraNode> Nodes, DateTime startExportStamp, DateTime stopExportStamp)
        {
            InitializeComponent();
            _integrityJobManager = Common.Root.ServiceLocator.GetService<IIntegrityJobManager>();
            // A stop stamp of DateTime.MinValue is treated as "no end" and widened to
            // DateTime.MaxValue, so the job covers everything after the start stamp.
            if (stopExportStamp == DateTime.MinValue) stopExportStamp = DateTime.MaxValue;

            Name = StaticTexts.text_IntegrityOfRecords;
            richTextBox1.ReadOnly = true;
            label1.Text = StaticTexts.text_IntegrityOfRecords;
            label2.Visible = false;
            Text = StaticTexts.text_IntegrityOfRecords;
            timer1.Enabled = true;
            timer1.Interval = 50;
            timer1.Start();
            progressBar1.Value = 0;

            _jobId = Guid.NewGuid();
            // Started last, after the controls are set up, because reports can arrive as soon as
            // the job exists.
            _integrityJobManager.NewJob(_jobId, Nodes.Select(n => n.Camera.BaseCamera).ToList(), startExportStamp, stopExportStamp, UpdateProgress, true);
        }

        private void UpdateProgress(IntegrityReport report)
        {
            // Both values are taken on the calling thread from report.Clone(), so the queued
            // lambda reads the clone's camera list and not the report object passed in.
            var progressValue = report.Progress;
            var snapshot = report.Clone().Cameras;

            // BeginInvoke needs a window handle, so reports that arrive before the form is shown
            // are dropped; the next report redraws everything anyway.
            if (!IsHandleCreated) return;
            
            BeginInvoke(new Action(() =>
            {
                // Every report rebuilds the whole text, so clearing first keeps camera lines from
                // piling up.
                richTextBox1.Clear();
                // No Minimum or Maximum is set on progressBar1, so Progress must fall within the
                // default range 0 to 100 or the setter throws.
                progressBar1.Value = progressValue;

                if (snapshot.Count > 0)
                {
                    foreach (var cam in snapshot)
                    {
                        richTextBox1.AppendText(cam.Name + "\n");

                        // Color change to name
                        var colorCam = Color.White;
                        // After appending name + "\n", the name ends one character before
                        // TextLength. Example: appending "Cam1\n" to empty text gives length 5, so
                        // the selection starts at 5 - 1 - 4 = 0 with length 4.
                        richTextBox1.Select(richTextBox1.TextLength - 1 - cam.Name.Length, cam.Name.Length);
                        richTextBox1.SelectionColor = colorCam;

                        foreach (var ii in cam.Details)
                        {
                            // Tab-prefixed texts (OK, error, no information, overwriting) follow
                            // ii.Data on the same line; NotChecked, InProgress and unlisted
                            // statuses add nothing.
                            var statusTxt = ii.Status switch
                            {
                                IntegrityInformationStatus.NotChecked => "",
                                IntegrityInformationStatus.OK => "\t" + StaticTexts.text_OK,
                                IntegrityInformationStatus.Terminate => "\t" + StaticTexts.text_error,
                                IntegrityInformationStatus.Nodata => "\tNo information",
                                IntegrityInformationStatus.UnknownError => StaticTexts.text_UnknownError,
                                IntegrityInformationStatus.InProgress => "",
                                IntegrityInformationStatus.NoRecords => StaticTexts.text_NoRecords,
                                IntegrityInformationStatus.Overwrite => "\t" + StaticTexts.text_overwriting,
                                _ => ""
                            };

                            // Green for OK and Overwrite, red for Terminate and UnknownError,
                            // yellow for Nodata, InProgress and NoRecords, white otherwise.
                            var color = ii.Status switch
                            {
                                IntegrityInformationStatus.NotChecked => Color.White,
                                IntegrityInformationStatus.OK => Color.LightGreen,
                                IntegrityInformationStatus.Terminate => Color.Red,
                                IntegrityInformationStatus.Nodata => Color.Yellow,
                                IntegrityInformationStatus.UnknownError => Color.Red,
                                IntegrityInformationStatus.InProgress => Color.Yellow,
                                IntegrityInformationStatus.NoRecords => Color.Yellow,
                                IntegrityInformationStatus.Overwrite => Color.LightGreen,
                                _ => Color.White
                            };
                            var infoText = ii.Data + statusTxt + "\n";
                            richTextBox1.AppendText(infoText);
                            // Selects the whole detail line, newline included. Example: a
                            // 12-character infoText appended to text now 40 long selects 28..39.
                            richTextBox1.Select(richTextBox1.TextLength - infoText.Length, infoText.Length);
                            richTextBox1.SelectionColor = color;
                        }
                    }
                }
            }));
        }

        private void imgButton1_Click(object sender, EventArgs e)
        {
            // The job is stopped before the form closes, so closing through this button also ends
            // the background check.
            _integrityJobManager.Stop(_jobId);
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void richTextBox1_ReadOnlyChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IntegrityFrm2));
            progressBar1 = new ProgressBar();
            label1 = new Label();
            label2 = new Label();
            imgButton1 = new ImgButton();
            timer1 = new Timer(components);
            richTextBox1 = new RichTextBox();
            SuspendLayout();
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(13, 436);
            progressBar1.MarqueeAnimationSpeed = 1;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(840, 23);
            progressBar1.Step = 1;
            progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(18, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(835, 25);
            label1.TabIndex = 1;
            label1.Text = "Checking integrity of records";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // label2
            // 
            label2.FlatStyle = FlatStyle.Flat;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label2.ForeColor = System.Drawing.Color.Lime;
            label2.Location = new System.Drawing.Point(8, 34);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(840, 25);
            label2.TabIndex = 2;
            label2.Text = "Please wait...";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            label2.Visible = false;
            // 
            // imgButton1
            // 
            imgButton1.BackColor = Color.DarkGray;
            imgButton1.ForeColor = Color.White;
            imgButton1.Image = (Bitmap)resources.GetObject("imgButton1.Image");
            imgButton1.Location = new System.Drawing.Point(837, 12);
            imgButton1.Name = "imgButton1";
            imgButton1.Size = new System.Drawing.Size(16, 16);
            imgButton1.TabIndex = 3;
            imgButton1.Text = "imgButton1";
            imgButton1.Click += new EventHandler(imgButton1_Click);
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // richTextBox1
            // 
            richTextBox1.BackColor = Color.Gray;
            richTextBox1.Location = new System.Drawing.Point(12, 49);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(840, 381);
            richTextBox1.TabIndex = 4;
            richTextBox1.Text = "";
            richTextBox1.ReadOnlyChanged += richTextBox1_ReadOnlyChanged;
            // 
            // IntegrityFrm2
            // 
            this.BackColor = Color.DimGray;
            this.ClientSize = new System.Drawing.Size(865, 467);
            Controls.Add(richTextBox1);
            Controls.Add(imgButton1);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "IntegrityFrm2";
            ResumeLayout(false);
        }

        #endregion
    }
}
