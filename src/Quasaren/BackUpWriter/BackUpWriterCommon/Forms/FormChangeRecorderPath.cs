/*
 * Callers set StoredPath, FoundPath and ChangeAll before ShowDialog, then read DialogResult and
 * ChangeAll afterwards. The constructor builds the controls, overrides their designer colours with
 * palette colours and fills in the captions. Each button handler sets DialogResult and Change
 * together, then closes.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Forms
{
    /// <summary>
    /// Dialog that asks whether a camera's stored recording folder should be replaced by a folder
    /// found on disk. Its Change button sets DialogResult to OK. Ticking "change all" tells the
    /// caller to stop asking for later cameras.
    /// </summary>
    public class FormChangeRecorderPath : NBaseForm
    {
        #region Fields

        private Label label_foundPathValue;
        private Label label_storedPathValue;
        private Label label_foundPath;
        private Label label_storedPath;
        private CheckBox cbChangeAll;
        private CtrlNPicture btnCancel;
        private CtrlNPicture btnChange;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes the checkbox directly, so a value set before ShowDialog is what the
        /// user sees ticked.
        /// </summary>
        public bool ChangeAll { get { return cbChangeAll.Checked; } set { cbChangeAll.Checked = value; } }

        /// <summary>
        /// Only the two click handlers set this, so closing the window any other way leaves it
        /// false.
        /// </summary>
        public bool Change { get; set; }

        /// <summary>
        /// Write-only: the text lives only in the label, and the form keeps no copy to read back.
        /// </summary>
        public string StoredPath { set { label_storedPathValue.Text = value; } }

        /// <summary>
        /// Write-only like StoredPath. The value label is AutoSize, so it widens to fit a long
        /// path.
        /// </summary>
        public string FoundPath { set { label_foundPathValue.Text = value; } }

        #endregion

        #region Constructors

        public FormChangeRecorderPath()
        {
            InitializeComponent();
            // Must follow InitializeComponent, or the designer's fixed ARGB colours would
            // overwrite these palette colours.
            btnCancel.BackColor = BasePalette.DimGray;
            btnChange.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            // Replaces the heading and button captions only. The value labels keep their
            // placeholder text until StoredPath and FoundPath are set.
            SetTexts();
        }

        #endregion

        #region Methods

        private void SetTexts()
        {
            Text = StaticTexts.text_changeRecorderPath;
            label_foundPath.Text = StaticTexts.text_foundPath;
            label_storedPath.Text = StaticTexts.text_storedPath;
            cbChangeAll.Text = StaticTexts.text_changeAll;
            btnCancel.Text = StaticTexts.text_Cancel;
            btnChange.Text = StaticTexts.text_change;
        }

        private void ctrlNPicture_change_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Change mirrors DialogResult, so callers can check either one.
            Change = true;
            this.Close();
        }

        private void ctrlNPicture_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Change = false;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only the base disposal runs
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Change has TabIndex 10 and Cancel 11, so Tab reaches Change first.
        /// </summary>
        private void InitializeComponent()
        {
            label_foundPathValue = new Label();
            label_storedPathValue = new Label();
            label_foundPath = new Label();
            label_storedPath = new Label();
            cbChangeAll = new CheckBox();
            btnCancel = new CtrlNPicture();
            btnChange = new CtrlNPicture();
            SuspendLayout();
            // 
            // label_foundPathValue
            // 
            label_foundPathValue.AutoSize = true;
            label_foundPathValue.Location = new Point(93, 44);
            label_foundPathValue.Name = "label_foundPathValue";
            label_foundPathValue.Size = new Size(35, 13);
            label_foundPathValue.TabIndex = 16;
            label_foundPathValue.Text = "label4";
            // 
            // label_storedPathValue
            // 
            label_storedPathValue.AutoSize = true;
            label_storedPathValue.Location = new Point(93, 9);
            label_storedPathValue.Name = "label_storedPathValue";
            label_storedPathValue.Size = new Size(35, 13);
            label_storedPathValue.TabIndex = 15;
            label_storedPathValue.Text = "label3";
            // 
            // label_foundPath
            // 
            label_foundPath.AutoSize = true;
            label_foundPath.Location = new Point(10, 44);
            label_foundPath.Name = "label_foundPath";
            label_foundPath.Size = new Size(66, 13);
            label_foundPath.TabIndex = 14;
            label_foundPath.Text = "Found path:";
            // 
            // label_storedPath
            // 
            label_storedPath.AutoSize = true;
            label_storedPath.Location = new Point(10, 9);
            label_storedPath.Name = "label_storedPath";
            label_storedPath.Size = new Size(68, 13);
            label_storedPath.TabIndex = 13;
            label_storedPath.Text = "Stored path:";
            // 
            // cbChangeAll
            // 
            cbChangeAll.AutoSize = true;
            cbChangeAll.Location = new Point(13, 92);
            cbChangeAll.Name = "cbChangeAll";
            cbChangeAll.Size = new Size(76, 17);
            cbChangeAll.TabIndex = 12;
            cbChangeAll.Text = "Change all";
            cbChangeAll.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(105, 105, 105);
            btnCancel.HideText = false;
            btnCancel.Location = new Point(450, 87);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(106, 22);
            btnCancel.Status = CtrlNPicture.ctrlState.Normal;
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.ToolTipString = "";
            btnCancel.Click += new EventHandler(ctrlNPicture_cancel_Click);
            // 
            // btnChange
            // 
            btnChange.BackColor = Color.FromArgb(105, 105, 105);
            btnChange.HideText = false;
            btnChange.Location = new Point(319, 87);
            btnChange.Name = "btnChange";
            btnChange.Size = new Size(106, 22);
            btnChange.Status = CtrlNPicture.ctrlState.Normal;
            btnChange.TabIndex = 10;
            btnChange.Text = "Change";
            btnChange.ToolTipString = "";
            btnChange.Click += new EventHandler(ctrlNPicture_change_Click);
            // 
            // FormChangeRecorderPath
            // 
            BackColor = Color.FromArgb(65, 65, 65);
            ClientSize = new Size(585, 121);
            Controls.Add(label_foundPathValue);
            Controls.Add(label_storedPathValue);
            Controls.Add(label_foundPath);
            Controls.Add(label_storedPath);
            Controls.Add(cbChangeAll);
            Controls.Add(btnCancel);
            Controls.Add(btnChange);
            ForeColor = Color.FromArgb(220, 220, 220);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormChangeRecorderPath";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FormChangeRecorderPath";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
