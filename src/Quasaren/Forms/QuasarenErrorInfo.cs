/*
 * Shows a numbered list of startup errors in a read-only grid, copies the same list to a log file,
 * and closes itself after ten seconds or on user input. Setting ErrorList fills the grid and
 * writes the file. The constructor starts a timer whose ticks refresh the countdown label and
 * close the form once waitFor seconds have passed. OK, Enter, Escape and the hidden button each
 * lead to Close. PointFlo is a separate pair of floats that starts at the origin.
 */
using System;
using System.Drawing;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Quasaren.Forms
{
    /// <summary>
    /// A mutable pair of float coordinates with public fields, set to (0, 0) by the parameterless
    /// constructor.
    /// </summary>
    public class PointFlo
    {
        public float x;
        public float y;
        public PointFlo() { x = 0; y = 0; }
    }

    /// <summary>
    /// Lists startup errors, writes them to a log file, and closes on OK, Enter, Escape or after
    /// the countdown.
    /// </summary>
    public class QuasarenErrorInfo : Form
    {
        private DataGridViewTextBoxColumn Column_Lp;
        private DataGridViewTextBoxColumn Column_des;
        private OKCanceSave okCanceSave1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column_Desc;
        /// <summary>
        /// Hidden and never shown; it exists only to be the form's AcceptButton and CancelButton.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Created inside components, so Dispose releases it together with the form.
        /// </summary>
        private Timer timer1;
        private Label label_timeToCloseValue;
        private System.ComponentModel.IContainer components = null;

        public QuasarenErrorInfo()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            // Must run after InitializeComponent because it writes to controls that the designer
            // code creates.
            InitializeControlsColors();
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopLevel = true;
            this.TopMost = true;
            this.Icon = Resource1.server;
            // Replaces the designer header text for the description column with the shared
            // localized text.
            this.Column_Desc.HeaderText = Quasaren.Common.Static.StaticTexts.text_description;
            // Holds only the base text here; each timer tick appends ":  " and the seconds left.
            this.label_timeToCloseValue.Text = Quasaren.Common.Static.StaticTexts.timeToWindowClose;
            // The countdown starts at construction, not when the dialog is shown, so time spent
            // before showing counts against the ten seconds.
            timerStart = DateTime.Now;
            // No Interval is set, so the Windows Forms default of 100 ms applies and the label
            // follows each whole-second change within a tenth of a second.
            timer1.Start();
        }
        private void InitializeControlsColors()
        {
            // Repeats the designer colors so palette values are applied at run time too.
            if(dataGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
                dataGridView1.ColumnHeadersDefaultCellStyle.SelectionBackColor = BasePalette.BlackLight;
                dataGridView1.ColumnHeadersDefaultCellStyle.SelectionForeColor = BasePalette.TextLight;
            }
            if(dataGridView1.DefaultCellStyle != null)
            {
                dataGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
                dataGridView1.DefaultCellStyle.ForeColor = BasePalette.TextDark;
            }
            label_timeToCloseValue.ForeColor = BasePalette.Gainsboro;
            okCanceSave1.BackColor = BasePalette.Transparent;
            this.BackColor = BasePalette.Graphite;
        }
        public System.Collections.Generic.List<string> ErrorList
        {
            set
            {
                // Clearing first makes each assignment replace the rows instead of appending to
                // them.
                dataGridView1.Rows.Clear();
                if (value != null)
                {
                    // Rows are numbered from 1; for example, the list ["a", "b"] becomes rows (1,
                    // "a") and (2, "b").
                    for (int i = 0; i < value.Count; i++)
                        dataGridView1.Rows.Add((i + 1), value[i]);
                }
                // The file is overwritten on every assignment, so it keeps only the latest list;
                // an empty list leaves an empty file.
                try
                {
                    // Failure to write the log file is swallowed so a missing or locked log
                    // directory never stops the dialog from showing; a null list clears the grid
                    // and writes nothing.
                    if(value!=null)System.IO.File.WriteAllLines(
                            System.IO.Path.Combine(
                            Quasaren.Common.Static.Paths.LogDirectory,
                            "StartErrorInfo.txt"), value.ToArray());
                }
                catch
                {
                }
            }
        }
        public int ErrorListCount
        {
            get
            {
                // Counts grid rows, which equal the last list set because the user cannot add
                // rows.
                return this.dataGridView1.Rows.Count;
            }
        }
        void OkCanceSave1OkClick(object sender, EventArgs e)
        {
            this.Close();
        }
        void QuasarenErrorInfoKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) this.Close();
        }
        /// <summary>
        /// The constructor resets this value just before starting the timer.
        /// </summary>
        private DateTime timerStart = DateTime.Now;
        /// <summary>
        /// Seconds until the dialog closes by itself.
        /// </summary>
        private int waitFor = 10;
        /// <summary>
        /// The hidden button is both AcceptButton and CancelButton, so Enter and Escape reach this
        /// handler as well as the KeyUp handler.
        /// </summary>
        private void Button1Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Timer1Tick(object sender, EventArgs e)
        {
            // Whole seconds are truncated, so the label shows 10 for the first second and the
            // dialog closes on the first tick at or after ten seconds; e.g. 9.8 s elapsed shows 1.
            int secElapses = (int)(DateTime.Now - timerStart).TotalSeconds;
            if (secElapses >= waitFor)
            {
                this.Close();
            }
            else label_timeToCloseValue.Text = Quasaren.Common.Static.StaticTexts.timeToWindowClose + ":  " + string.Format("{0}", (waitFor - secElapses));
        }

        /// <summary>
        /// Disposing components also disposes timer1, which stops further ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// okCanceSave1 is added to Controls last, so it is docked first along the bottom and the
        /// Fill-docked grid takes the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.button1 = new Button();
            this.timer1 = new Timer(this.components);
            this.label_timeToCloseValue = new Label();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.Column_Desc = new DataGridViewTextBoxColumn();
            this.okCanceSave1 = new OKCanceSave();
            this.Column_Lp = new DataGridViewTextBoxColumn();
            this.Column_des = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.GhostWhite;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = BasePalette.BlackLight;
            dataGridViewCellStyle1.SelectionForeColor = BasePalette.TextLight;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column_Desc});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = BasePalette.TextDark;
            dataGridViewCellStyle2.NullValue = "0";
            dataGridViewCellStyle2.SelectionBackColor = BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = Color.Black;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 30;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(676, 354);
            this.dataGridView1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(12, 360);
            this.button1.Name = "button1";
            this.button1.Size = new Size(42, 14);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.Button1Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.Timer1Tick);
            // 
            // label_timeToCloseValue
            // 
            this.label_timeToCloseValue.AutoSize = true;
            this.label_timeToCloseValue.ForeColor = BasePalette.Gainsboro;
            this.label_timeToCloseValue.Location = new Point(199, 361);
            this.label_timeToCloseValue.Name = "label_timeToCloseValue";
            this.label_timeToCloseValue.Size = new Size(35, 13);
            this.label_timeToCloseValue.TabIndex = 9;
            this.label_timeToCloseValue.Text = "label2";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = "0";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Description";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Column_Desc
            // 
            this.Column_Desc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = "0";
            this.Column_Desc.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Desc.HeaderText = "Description";
            this.Column_Desc.MinimumWidth = 150;
            this.Column_Desc.Name = "Column_Desc";
            this.Column_Desc.ReadOnly = true;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = BasePalette.Transparent;
            this.okCanceSave1.CancelStatus = CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.CancelVisable = false;
            this.okCanceSave1.Dock = DockStyle.Bottom;
            this.okCanceSave1.Location = new Point(0, 354);
            this.okCanceSave1.MinimumSize = new Size(214, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = CtrlNPicture.ctrlState.Normal;
            this.okCanceSave1.SaveVisable = false;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new Size(676, 28);
            this.okCanceSave1.TabIndex = 2;
            this.okCanceSave1.OkClick += new EventHandler(this.OkCanceSave1OkClick);
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "Lp";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Lp.Width = 30;
            // 
            // Column_des
            // 
            this.Column_des.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column_des.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_des.HeaderText = "Description";
            this.Column_des.Name = "Column_des";
            this.Column_des.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // QuasarenErrorInfo
            // 
            this.AcceptButton = this.button1;
            this.BackColor = BasePalette.Graphite;
            this.CancelButton = this.button1;
            this.ClientSize = new Size(676, 382);
            this.Controls.Add(this.label_timeToCloseValue);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.okCanceSave1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "QuasarenErrorInfo";
            this.Text = "Quasaren info";
            this.TopMost = true;
            this.KeyUp += new KeyEventHandler(this.QuasarenErrorInfoKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
