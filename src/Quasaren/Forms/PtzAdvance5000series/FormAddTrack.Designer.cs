namespace Quasaren.Forms.PtzAdvance5000series
{
    partial class FormAddTrack
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctrlNPictureCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureEnd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureStart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nComboBoxTrackAvailableList = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.labelTrackId = new System.Windows.Forms.Label();
            this.nTextBoxName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureCancel.HideText = false;
            this.ctrlNPictureCancel.Location = new System.Drawing.Point(291, 41);
            this.ctrlNPictureCancel.Name = "ctrlNPictureCancel";
            this.ctrlNPictureCancel.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPictureCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureCancel.TabIndex = 0;
            this.ctrlNPictureCancel.Text = "Cancel";
            this.ctrlNPictureCancel.ToolTipString = "";
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // ctrlNPictureEnd
            // 
            this.ctrlNPictureEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureEnd.HideText = false;
            this.ctrlNPictureEnd.Location = new System.Drawing.Point(147, 41);
            this.ctrlNPictureEnd.Name = "ctrlNPictureEnd";
            this.ctrlNPictureEnd.Size = new System.Drawing.Size(137, 22);
            this.ctrlNPictureEnd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureEnd.TabIndex = 1;
            this.ctrlNPictureEnd.Text = "End";
            this.ctrlNPictureEnd.ToolTipString = "";
            this.ctrlNPictureEnd.Click += new System.EventHandler(this.ctrlNPictureEnd_Click);
            // 
            // ctrlNPictureStart
            // 
            this.ctrlNPictureStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureStart.HideText = false;
            this.ctrlNPictureStart.Location = new System.Drawing.Point(7, 41);
            this.ctrlNPictureStart.Name = "ctrlNPictureStart";
            this.ctrlNPictureStart.Size = new System.Drawing.Size(125, 22);
            this.ctrlNPictureStart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureStart.TabIndex = 2;
            this.ctrlNPictureStart.Text = "Start";
            this.ctrlNPictureStart.ToolTipString = "";
            this.ctrlNPictureStart.Click += new System.EventHandler(this.ctrlNPictureStart_Click);
            // 
            // nComboBoxTrackAvailableList
            // 
            this.nComboBoxTrackAvailableList.FormattingEnabled = true;
            this.nComboBoxTrackAvailableList.Location = new System.Drawing.Point(210, 6);
            this.nComboBoxTrackAvailableList.Name = "nComboBoxTrackAvailableList";
            this.nComboBoxTrackAvailableList.Size = new System.Drawing.Size(74, 21);
            this.nComboBoxTrackAvailableList.TabIndex = 3;
            // 
            // labelTrackId
            // 
            this.labelTrackId.AutoSize = true;
            this.labelTrackId.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelTrackId.Location = new System.Drawing.Point(145, 14);
            this.labelTrackId.Name = "labelTrackId";
            this.labelTrackId.Size = new System.Drawing.Size(16, 13);
            this.labelTrackId.TabIndex = 4;
            this.labelTrackId.Text = "Id";
            // 
            // nTextBoxName
            // 
            this.nTextBoxName.Location = new System.Drawing.Point(338, 6);
            this.nTextBoxName.MaxLength = 20;
            this.nTextBoxName.Name = "nTextBoxName";
            this.nTextBoxName.Size = new System.Drawing.Size(87, 20);
            this.nTextBoxName.TabIndex = 5;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelName.Location = new System.Drawing.Point(288, 14);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 6;
            this.labelName.Text = "Name";
            // 
            // FormAddTrack
            // 
            this.ClientSize = new System.Drawing.Size(435, 68);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.nTextBoxName);
            this.Controls.Add(this.labelTrackId);
            this.Controls.Add(this.nComboBoxTrackAvailableList);
            this.Controls.Add(this.ctrlNPictureStart);
            this.Controls.Add(this.ctrlNPictureEnd);
            this.Controls.Add(this.ctrlNPictureCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddTrack";
            this.Text = "Add Track";
            this.Load += new System.EventHandler(this.FormAddTrack_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCancel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureEnd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureStart;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox nComboBoxTrackAvailableList;
        private System.Windows.Forms.Label labelTrackId;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBoxName;
        private System.Windows.Forms.Label labelName;
    }
}
