/*
 * Modal dialog that asks the user whether to fetch a newer version. The caller sets AviableVersion
 * and AviableVersionSize before showing it, and the Load handler copies them, with the running
 * version, into the labels. Each button sets DialogResult and closes the dialog. The "No" button
 * also stores the chosen reminder delay in DayWaitingCount for the caller to read afterwards.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Version = Quasaren.Common.Static.Version;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;
using Quasaren.Globalizator;

namespace Quasaren.Update.Update_Engine.Forms
{
    /// <summary>
    /// Modal prompt offering a newer version; read DialogResult and DayWaitingCount after it
    /// closes.
    /// </summary>
    public class IsNewUpdate : FormBase
    {
        #region Variables

        /// <summary>
        /// Shown as-is in label_aviable_version_value during Load.
        /// </summary>
        private string
            aviableVersion = "";

        private double
            aviableVersionSize;

        /// <summary>
        /// Stays 0 unless the "No" button is clicked.
        /// </summary>
        private int
            dayWaitingCount;

        #endregion Variables

        /// <summary>
        /// Translation runs after the colours are set and after InitializeComponent, so designer
        /// texts like "Yes"/"No" are the inputs it receives.
        /// </summary>
        public IsNewUpdate()
            : base()
        {
            InitializeComponent();

            // Set Colors
            label_question.ForeColor = BasePalette.Gainsboro;
            // Colours are set again after InitializeComponent so the palette applies even if the
            // designer values are regenerated.
            label_you_version.ForeColor = BasePalette.Gainsboro;
            label_you_version_value.ForeColor = BasePalette.Gainsboro;
            label_aviable_version.ForeColor = BasePalette.Gainsboro;
            label_aviable_version_value.ForeColor = BasePalette.Gainsboro;
            label_no_remember_me_after.ForeColor = BasePalette.Gainsboro;
            numericUpDown1.ForeColor = BasePalette.Gainsboro;
            label_days.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_ok.BackColor = BasePalette.DimGray;
            ctrlNPicture_ok.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_yes.BackColor = BasePalette.DimGray;
            ctrlNPicture_yes.ForeColor = BasePalette.Gainsboro;
            label1.ForeColor = BasePalette.Gainsboro;

            panel1.ForeColor = BasePalette.Gainsboro;
            panel2.ForeColor = BasePalette.Gainsboro;
            
            label_size.ForeColor = BasePalette.Gainsboro;
            // Form background; the control loop above only covers children.
            BackColor = BasePalette.Graphite;
            // TRANSLATION ()
            Globalizator.Globalizator.TranslateControls(this);
            // END TRANSLATION

            numericUpDown1.Value = 1;
        }

        #region Properties

        /// <summary>
        /// Defaults to an empty string, so the label is blank when the caller never sets it.
        /// </summary>
        public string AviableVersion
        {
            set { aviableVersion = value; }
            get { return aviableVersion; }
        }

        /// <summary>
        /// No validation is done, so a negative value shows as a negative megabyte figure.
        /// </summary>
        public double AviableVersionSize
        {
            set { aviableVersionSize = value; }
            get { return aviableVersionSize; }
        }

        /// <summary>
        /// Read-only, because the value is written only by the "No" click handler.
        /// </summary>
        public int DayWaitingCount
        {
            get { return dayWaitingCount; }
        }

        #endregion Properties

        /// <summary>
        /// Runs on Load, after the caller has set AviableVersion and AviableVersionSize; values set
        /// later are not shown.
        /// </summary>
        private void IsNewUpdate_Load(object sender, EventArgs e)
        {
            // Version here is the alias for Quasaren.Common.Static.Version, not System.Version,
            // which the alias at the top keeps from being ambiguous.
            label_you_version_value.Text = Version.GetVersion();
            label_aviable_version_value.Text = aviableVersion;
            // aviableVersionSize is treated as bytes and divided by 1024*1024, so 5242880 becomes
            // "5.00 [MB]"; "N2" uses the current culture's separators.
            label_size.Text = Convert.ToDouble(aviableVersionSize/(1024*1024)).ToString("N2") + " [MB]";
        }

        /// <summary>
        /// Despite its name, this handles the button labelled "No" in InitializeComponent.
        /// </summary>
        private void ctrlNPicture_ok_Click(object sender, EventArgs e)
        {
            // The chosen delay is read only on "No", so after "Yes" DayWaitingCount keeps its
            // default of 0; the designer limits it to 1..30.
            dayWaitingCount = (int)numericUpDown1.Value;
            // "No" returns DialogResult.No and "Yes" returns OK, so callers must compare against
            // those two values rather than Yes/Cancel.
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Leaves dayWaitingCount untouched, so a caller reading DayWaitingCount after "Yes" gets
        /// 0.
        /// </summary>
        private void ctrlNPicture_yes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so the null check prevents a
            // NullReferenceException here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and wires the controls, including both Click handlers and the Load handler. The
        /// equal MinimumSize and MaximumSize plus FixedToolWindow keep the dialog at one size.
        /// Layout is suspended until all controls are added, and numericUpDown1 is wrapped in
        /// BeginInit/EndInit so its Minimum, Maximum and Value are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            label_question = new System.Windows.Forms.Label();
            label_you_version = new System.Windows.Forms.Label();
            label_you_version_value = new System.Windows.Forms.Label();
            label_aviable_version = new System.Windows.Forms.Label();
            label_aviable_version_value = new System.Windows.Forms.Label();
            label_no_remember_me_after = new System.Windows.Forms.Label();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            label_days = new System.Windows.Forms.Label();
            ctrlNPicture_ok = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ctrlNPicture_yes = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            label1 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            label_size = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // label_question
            // 
            label_question.AutoSize = true;
            label_question.ForeColor = BasePalette.Gainsboro;
            label_question.Location = new System.Drawing.Point(51, 52);
            label_question.Name = "label_question";
            label_question.Size = new System.Drawing.Size(177, 13);
            label_question.TabIndex = 0;
            label_question.Text = "Would you like to get new version ?";
            // 
            // label_you_version
            // 
            label_you_version.ForeColor = BasePalette.Gainsboro;
            label_you_version.Location = new System.Drawing.Point(33, 9);
            label_you_version.Name = "label_you_version";
            label_you_version.Size = new System.Drawing.Size(195, 13);
            label_you_version.TabIndex = 1;
            label_you_version.Text = "Your version :";
            label_you_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_you_version_value
            // 
            label_you_version_value.ForeColor = BasePalette.Gainsboro;
            label_you_version_value.Location = new System.Drawing.Point(234, 9);
            label_you_version_value.Name = "label_you_version_value";
            label_you_version_value.Size = new System.Drawing.Size(83, 13);
            label_you_version_value.TabIndex = 2;
            label_you_version_value.Text = "2";
            // 
            // label_aviable_version
            // 
            label_aviable_version.ForeColor = BasePalette.Gainsboro;
            label_aviable_version.Location = new System.Drawing.Point(33, 27);
            label_aviable_version.Name = "label_aviable_version";
            label_aviable_version.Size = new System.Drawing.Size(195, 13);
            label_aviable_version.TabIndex = 3;
            label_aviable_version.Text = "Available version :";
            label_aviable_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_aviable_version_value
            // 
            label_aviable_version_value.ForeColor = BasePalette.Gainsboro;
            label_aviable_version_value.Location = new System.Drawing.Point(234, 27);
            label_aviable_version_value.Name = "label_aviable_version_value";
            label_aviable_version_value.Size = new System.Drawing.Size(51, 13);
            label_aviable_version_value.TabIndex = 4;
            label_aviable_version_value.Text = "2";
            // 
            // label_no_remember_me_after
            // 
            label_no_remember_me_after.ForeColor = BasePalette.Gainsboro;
            label_no_remember_me_after.Location = new System.Drawing.Point(186, 112);
            label_no_remember_me_after.Name = "label_no_remember_me_after";
            label_no_remember_me_after.Size = new System.Drawing.Size(131, 13);
            label_no_remember_me_after.TabIndex = 7;
            label_no_remember_me_after.Text = "Remind me after";
            label_no_remember_me_after.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown1
            // 
            numericUpDown1.ForeColor = BasePalette.Gainsboro;
            numericUpDown1.Location = new System.Drawing.Point(323, 110);
            numericUpDown1.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(43, 21);
            numericUpDown1.TabIndex = 9;
            numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_days
            // 
            label_days.AutoSize = true;
            label_days.ForeColor = BasePalette.Gainsboro;
            label_days.Location = new System.Drawing.Point(372, 112);
            label_days.Name = "label_days";
            label_days.Size = new System.Drawing.Size(34, 13);
            label_days.TabIndex = 10;
            label_days.Text = "days,";
            // 
            // ctrlNPicture_ok
            // 
            ctrlNPicture_ok.BackColor = BasePalette.DimGray;
            ctrlNPicture_ok.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_ok.Location = new System.Drawing.Point(274, 73);
            ctrlNPicture_ok.Name = "ctrlNPicture_ok";
            ctrlNPicture_ok.Size = new System.Drawing.Size(43, 22);
            ctrlNPicture_ok.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.mouseLeaveState;
            ctrlNPicture_ok.TabIndex = 8;
            ctrlNPicture_ok.Text = "No";
            ctrlNPicture_ok.ToolTipString = "";
            ctrlNPicture_ok.Click += new System.EventHandler(ctrlNPicture_ok_Click);
            // 
            // ctrlNPicture_yes
            // 
            ctrlNPicture_yes.BackColor = BasePalette.DimGray;
            ctrlNPicture_yes.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_yes.Location = new System.Drawing.Point(135, 73);
            ctrlNPicture_yes.Name = "ctrlNPicture_yes";
            ctrlNPicture_yes.Size = new System.Drawing.Size(43, 22);
            ctrlNPicture_yes.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.mouseLeaveState;
            ctrlNPicture_yes.TabIndex = 5;
            ctrlNPicture_yes.Text = "Yes";
            ctrlNPicture_yes.ToolTipString = "";
            ctrlNPicture_yes.Click += new System.EventHandler(ctrlNPicture_yes_Click);
            // 
            // label1
            // 
            label1.ForeColor = BasePalette.Gainsboro;
            label1.Location = new System.Drawing.Point(205, 134);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(201, 15);
            label1.TabIndex = 11;
            label1.Text = "or when QUASAREN starts.";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel1.ForeColor = BasePalette.Gainsboro;
            panel1.Location = new System.Drawing.Point(19, 48);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(380, 1);
            panel1.TabIndex = 71;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            panel2.ForeColor = BasePalette.Gainsboro;
            panel2.Location = new System.Drawing.Point(19, 101);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(380, 1);
            panel2.TabIndex = 72;
            // 
            // label_size
            // 
            label_size.ForeColor = BasePalette.Gainsboro;
            label_size.Location = new System.Drawing.Point(310, 27);
            label_size.Name = "label_size";
            label_size.Size = new System.Drawing.Size(71, 13);
            label_size.TabIndex = 73;
            label_size.Text = "0 MB";
            // 
            // IsNewUpdate
            // 
            BackColor = BasePalette.Graphite;
            ClientSize = new System.Drawing.Size(418, 158);
            ControlBox = false;
            Controls.Add(label_size);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(label1);
            Controls.Add(label_days);
            Controls.Add(numericUpDown1);
            Controls.Add(ctrlNPicture_ok);
            Controls.Add(label_no_remember_me_after);
            Controls.Add(ctrlNPicture_yes);
            Controls.Add(label_aviable_version_value);
            Controls.Add(label_aviable_version);
            Controls.Add(label_you_version_value);
            Controls.Add(label_you_version);
            Controls.Add(label_question);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximumSize = new System.Drawing.Size(424, 182);
            MinimumSize = new System.Drawing.Size(424, 182);
            Name = "IsNewUpdate";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Found new update";
            TopMost = true;
            Load += new System.EventHandler(IsNewUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Nothing in this class assigns it, so Dispose skips it unless another path sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_question;
        private System.Windows.Forms.Label label_you_version;
        private System.Windows.Forms.Label label_you_version_value;
        private System.Windows.Forms.Label label_aviable_version;
        private System.Windows.Forms.Label label_aviable_version_value;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_yes;
        private System.Windows.Forms.Label label_no_remember_me_after;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_ok;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label_days;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_size;

        #endregion Windows Form Designer generated code
    }
}
