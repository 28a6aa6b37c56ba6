/*
 * A WinForms control that lists camera channels in a grid and reports the progress of a recorder
 * creating data files. Assigning CameraChannelList adds one numbered row per channel. A 600 ms
 * timer copies currentRec's percentage into the progress bar once currentRec is set. Step and
 * camera counters appear as "n / total" labels, and each updater has a BeginInvoke wrapper so a
 * worker thread can post the change to the UI thread.
 */
using Quasaren.Common.Base.Recorder;
using Quasaren.Devices;
using Quasaren.Forms.FileDialog;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Devices;
using System.Threading;

namespace Quasaren.Forms.Devices.Control
{
    public class RecorderDeviceCreateSpace : UserControl
    {
        /// <summary>
        /// Holds the list last assigned through CameraChannelList; it may be null.
        /// </summary>
        private List<CameraChannel> cameraChannelList;

        private Settings settings;

        private NProgressBar nProgressBar1;
        private CtrlNPicture ctrlNPicture_start;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private NFolderBrowserDialog folderBrowserDialog_selectDirectory;
        private Label label_total_size_for_all_cameras;
        private NumericUpDown numericUpDown_size;
        private Label label_MB;
        private Panel panel_down;
        private Panel panel_info;
        private Label label_step_value;
        private Label label_step;
        private Label label_camera_nr_value;
        private Label label_camera_nr;
        private System.Windows.Forms.Timer timer1;
        private Panel panel_datagridView;
        private DataGridView dataGridView_camera_list;
        private Label label_cameras_list;
        private DataGridViewTextBoxColumn Column_Lp;
        private DataGridViewTextBoxColumn Column_Name;
        private Label label_spaces;
        private Label label1;

        /// <summary>
        /// The counters start at 1 against maxStep 9 and maxCameraNr 0, so the camera label would
        /// read "1 / 0" until maxCameraNr is raised; the designer shows "0" in both labels until
        /// then.
        /// </summary>
        private int currentStep = 1;
        private int maxStep = 9;
        private int currentCameraNr = 1;
        private int maxCameraNr = 0;

        /// <summary>
        /// Read only by timer1_Tick; while it is null the progress bar keeps its last value.
        /// </summary>
        private Quasaren.Common.Interfaces.IRecorder currentRec = null;

        /// <summary>
        /// Cleaning space or not
        /// </summary>
        private bool canBeClose = true;

        /// <summary>
        /// Owns timer1, so disposing it in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RecorderDeviceCreateSpace()
        {
            InitializeComponent();
            // Runs after InitializeComponent, when the child controls and their texts already
            // exist.
            Globalizator.Globalizator.TranslateControls(this);
        }

        public List<CameraChannel> CameraChannelList
        {
            get { return cameraChannelList; }
            set 
            { 
                // Rows are appended to whatever the grid already holds, so setting the list twice
                // lists each camera again; a null value stores null and leaves the grid as it was.
                cameraChannelList = value;
                if (cameraChannelList != null)
                {
                    RebuildDataGrid();
                }
            }
        }

        /// <summary>
        /// Tells the host window whether closing is allowed; true while no space is being cleaned.
        /// </summary>
        public bool CanBeClose
        {
            get { return canBeClose; }
            set { canBeClose = value; }
        }

        /// <summary>
        /// Needs cameraChannelList to be non-null; the setter checks this before calling.
        /// </summary>
        private void RebuildDataGrid()
        {
            // An empty list adds no rows and leaves the grid unchanged.
            List<CameraChannel>.Enumerator enu = cameraChannelList.GetEnumerator();
            int currentLp = 1;
            while (enu.MoveNext())
            {
                // Each row keeps its CameraChannel so a later run can read the channel back from
                // the grid.
                RecorderDevicesCreateSpaceRow newRow = new RecorderDevicesCreateSpaceRow();
                // The row gets its cells here, one for each grid column (Lp and Name). That is why
                // Cells[0] is only written after this call.
                newRow.CreateCells(dataGridView_camera_list);
                newRow.SetRowsStyle(dataGridView_camera_list);
                newRow.SelectCameraChannel = enu.Current;
                // Cell 0 is the Lp column, a 1-based position in list order, e.g. the third camera
                // gets 3.
                newRow.Cells[0].Value = currentLp;
                currentLp++;
                dataGridView_camera_list.Rows.Add(newRow);
            }
        }

        private void SetStep()
        {
            // Shows progress as "current / total", e.g. "3 / 9" with the default maxStep.
            label_step_value.Text = currentStep.ToString() + " / " + maxStep.ToString();
        }

        private void SetStepBeginInvoke()
        {
            // BeginInvoke queues SetStep on the UI thread so a worker thread can update the label
            // without touching the control directly; it returns at once and needs the handle to
            // exist.
            this.BeginInvoke(new ThreadStart(this.SetStep));
        }

        private void SetCameraNr()
        {
            // Touches a control, so it must run on the UI thread; worker threads go through
            // SetCameraNrBeginInvoke.
            label_camera_nr_value.Text = currentCameraNr.ToString() + " / " + maxCameraNr.ToString();
        }

        private void SetCameraNrBeginInvoke()
        {
            // Same marshalling as SetStepBeginInvoke; the label shows currentCameraNr over
            // maxCameraNr, e.g. "2 / 5".
            this.BeginInvoke(new ThreadStart(this.SetCameraNr));
        }

        private void SuccessfulFinish()
        {
            MessageBox.Show("Successfull. Close this window.", "Finished");
        }

        private void SuccessfulFinishBeginInvoke()
        {
            // BeginInvoke lets the calling thread continue without waiting for the user to dismiss
            // the modal message box.
            this.BeginInvoke(new ThreadStart(this.SuccessfulFinish));
        }

        private void ctrlNPicture_start_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Show progres bar (by timer)
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // currentRec stays null until a recording run assigns it, so the 600 ms timer leaves
            // the bar untouched until then.
            if (currentRec != null)
            {
                // The recorder's percentage is copied as is; with 5 of 20 files created the bar
                // shows 25.
                nProgressBar1.Value = currentRec.CreateDateFilesProcent;
            }
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed components such
            // as the timer are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of addition. The top label and the three
        /// bottom strips (buttons, progress bar, info) therefore take their edges first, and the
        /// grid panel fills the remaining 286 pixels. The size box accepts 100 to 1,000,000 MB in
        /// steps of 50, starting at 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.nProgressBar1 = new NProgressBar();
            this.ctrlNPicture_start = new CtrlNPicture();
            this.folderBrowserDialog_selectDirectory = new NFolderBrowserDialog();
            this.label_total_size_for_all_cameras = new Label();
            this.numericUpDown_size = new NumericUpDown();
            this.label_MB = new Label();
            this.panel_down = new Panel();
            this.label1 = new Label();
            this.panel_info = new Panel();
            this.label_step_value = new Label();
            this.label_step = new Label();
            this.label_spaces = new Label();
            this.label_camera_nr_value = new Label();
            this.label_camera_nr = new Label();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_datagridView = new Panel();
            this.dataGridView_camera_list = new DataGridView();
            this.Column_Lp = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.label_cameras_list = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_size)).BeginInit();
            this.panel_down.SuspendLayout();
            this.panel_info.SuspendLayout();
            this.panel_datagridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_camera_list)).BeginInit();
            this.SuspendLayout();
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 90F;
            this.nProgressBar1.BorderColor = System.Drawing.Color.Black;
            this.nProgressBar1.BorderStyle = BorderStyle.Fixed3D;
            this.nProgressBar1.Color1 = System.Drawing.Color.Red;
            this.nProgressBar1.Color2 = System.Drawing.Color.Black;
            this.nProgressBar1.Dock = DockStyle.Bottom;
            this.nProgressBar1.Location = new System.Drawing.Point(0, 318);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 18);
            this.nProgressBar1.Size = new System.Drawing.Size(418, 18);
            this.nProgressBar1.TabIndex = 2;
            this.nProgressBar1.Value = 0;
            // 
            // ctrlNPicture_start
            // 
            this.ctrlNPicture_start.BackColor = System.Drawing.Color.OrangeRed;
            this.ctrlNPicture_start.Dock = DockStyle.Left;
            this.ctrlNPicture_start.Location = new System.Drawing.Point(262, 0);
            this.ctrlNPicture_start.Name = "ctrlNPicture_start";
            this.ctrlNPicture_start.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_start.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_start.TabIndex = 3;
            this.ctrlNPicture_start.Text = "Start";
            this.ctrlNPicture_start.ToolTipString = "";
            this.ctrlNPicture_start.Click += new EventHandler(this.ctrlNPicture_start_Click);
            // 
            // label_total_size_for_all_cameras
            // 
            this.label_total_size_for_all_cameras.AutoSize = true;
            this.label_total_size_for_all_cameras.Dock = DockStyle.Left;
            this.label_total_size_for_all_cameras.Location = new System.Drawing.Point(0, 0);
            this.label_total_size_for_all_cameras.Name = "label_total_size_for_all_cameras";
            this.label_total_size_for_all_cameras.Size = new System.Drawing.Size(126, 13);
            this.label_total_size_for_all_cameras.TabIndex = 4;
            this.label_total_size_for_all_cameras.Text = "Total size for all cameras:";
            // 
            // numericUpDown_size
            // 
            this.numericUpDown_size.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_size.Dock = DockStyle.Left;
            this.numericUpDown_size.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_size.Location = new System.Drawing.Point(126, 0);
            this.numericUpDown_size.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_size.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_size.Name = "numericUpDown_size";
            this.numericUpDown_size.Size = new System.Drawing.Size(76, 20);
            this.numericUpDown_size.TabIndex = 5;
            this.numericUpDown_size.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // label_MB
            // 
            this.label_MB.AutoSize = true;
            this.label_MB.Dock = DockStyle.Left;
            this.label_MB.Location = new System.Drawing.Point(202, 0);
            this.label_MB.Name = "label_MB";
            this.label_MB.Size = new System.Drawing.Size(23, 13);
            this.label_MB.TabIndex = 6;
            this.label_MB.Text = "MB";
            // 
            // panel_down
            // 
            this.panel_down.Controls.Add(this.ctrlNPicture_start);
            this.panel_down.Controls.Add(this.label1);
            this.panel_down.Controls.Add(this.label_MB);
            this.panel_down.Controls.Add(this.numericUpDown_size);
            this.panel_down.Controls.Add(this.label_total_size_for_all_cameras);
            this.panel_down.Dock = DockStyle.Bottom;
            this.panel_down.Location = new System.Drawing.Point(0, 336);
            this.panel_down.Name = "panel_down";
            this.panel_down.Size = new System.Drawing.Size(418, 20);
            this.panel_down.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(225, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "          ";
            // 
            // panel_info
            // 
            this.panel_info.Controls.Add(this.label_step_value);
            this.panel_info.Controls.Add(this.label_step);
            this.panel_info.Controls.Add(this.label_spaces);
            this.panel_info.Controls.Add(this.label_camera_nr_value);
            this.panel_info.Controls.Add(this.label_camera_nr);
            this.panel_info.Dock = DockStyle.Bottom;
            this.panel_info.Location = new System.Drawing.Point(0, 299);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(418, 19);
            this.panel_info.TabIndex = 8;
            // 
            // label_step_value
            // 
            this.label_step_value.AutoSize = true;
            this.label_step_value.Dock = DockStyle.Left;
            this.label_step_value.Location = new System.Drawing.Point(146, 0);
            this.label_step_value.Name = "label_step_value";
            this.label_step_value.Size = new System.Drawing.Size(13, 13);
            this.label_step_value.TabIndex = 3;
            this.label_step_value.Text = "0";
            // 
            // label_step
            // 
            this.label_step.AutoSize = true;
            this.label_step.Dock = DockStyle.Left;
            this.label_step.Location = new System.Drawing.Point(111, 0);
            this.label_step.Name = "label_step";
            this.label_step.Size = new System.Drawing.Size(35, 13);
            this.label_step.TabIndex = 2;
            this.label_step.Text = "Step :";
            // 
            // label_spaces
            // 
            this.label_spaces.AutoSize = true;
            this.label_spaces.Dock = DockStyle.Left;
            this.label_spaces.Location = new System.Drawing.Point(74, 0);
            this.label_spaces.Name = "label_spaces";
            this.label_spaces.Size = new System.Drawing.Size(37, 13);
            this.label_spaces.TabIndex = 4;
            this.label_spaces.Text = "          ";
            // 
            // label_camera_nr_value
            // 
            this.label_camera_nr_value.AutoSize = true;
            this.label_camera_nr_value.Dock = DockStyle.Left;
            this.label_camera_nr_value.Location = new System.Drawing.Point(61, 0);
            this.label_camera_nr_value.Name = "label_camera_nr_value";
            this.label_camera_nr_value.Size = new System.Drawing.Size(13, 13);
            this.label_camera_nr_value.TabIndex = 1;
            this.label_camera_nr_value.Text = "0";
            // 
            // label_camera_nr
            // 
            this.label_camera_nr.AutoSize = true;
            this.label_camera_nr.Dock = DockStyle.Left;
            this.label_camera_nr.Location = new System.Drawing.Point(0, 0);
            this.label_camera_nr.Name = "label_camera_nr";
            this.label_camera_nr.Size = new System.Drawing.Size(61, 13);
            this.label_camera_nr.TabIndex = 0;
            this.label_camera_nr.Text = "Camera nr :";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Recorder status";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Recorder size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 600;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel_datagridView
            // 
            this.panel_datagridView.Controls.Add(this.dataGridView_camera_list);
            this.panel_datagridView.Dock = DockStyle.Fill;
            this.panel_datagridView.Location = new System.Drawing.Point(0, 13);
            this.panel_datagridView.Name = "panel_datagridView";
            this.panel_datagridView.Size = new System.Drawing.Size(418, 286);
            this.panel_datagridView.TabIndex = 9;
            // 
            // dataGridView_camera_list
            // 
            this.dataGridView_camera_list.AllowUserToAddRows = false;
            this.dataGridView_camera_list.AllowUserToDeleteRows = false;
            this.dataGridView_camera_list.AllowUserToResizeColumns = false;
            this.dataGridView_camera_list.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView_camera_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_camera_list.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_camera_list.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_Name});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView_camera_list.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_camera_list.Dock = DockStyle.Fill;
            this.dataGridView_camera_list.EnableHeadersVisualStyles = false;
            this.dataGridView_camera_list.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_camera_list.MultiSelect = false;
            this.dataGridView_camera_list.Name = "dataGridView_camera_list";
            this.dataGridView_camera_list.ReadOnly = true;
            this.dataGridView_camera_list.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_camera_list.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_camera_list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_camera_list.Size = new System.Drawing.Size(418, 286);
            this.dataGridView_camera_list.TabIndex = 2;
            // 
            // Column_Lp
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Column_Lp.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Lp.HeaderText = "Lp";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Width = 30;
            // 
            // Column_Name
            // 
            this.Column_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.Column_Name.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // label_cameras_list
            // 
            this.label_cameras_list.Dock = DockStyle.Top;
            this.label_cameras_list.Location = new System.Drawing.Point(0, 0);
            this.label_cameras_list.Name = "label_cameras_list";
            this.label_cameras_list.Size = new System.Drawing.Size(418, 13);
            this.label_cameras_list.TabIndex = 10;
            this.label_cameras_list.Text = "Cameras list";
            this.label_cameras_list.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RecorderDeviceCreateSpace
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel_datagridView);
            this.Controls.Add(this.panel_info);
            this.Controls.Add(this.nProgressBar1);
            this.Controls.Add(this.panel_down);
            this.Controls.Add(this.label_cameras_list);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "RecorderDeviceCreateSpace";
            this.Size = new System.Drawing.Size(418, 356);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_size)).EndInit();
            this.panel_down.ResumeLayout(false);
            this.panel_down.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.panel_info.PerformLayout();
            this.panel_datagridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_camera_list)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
