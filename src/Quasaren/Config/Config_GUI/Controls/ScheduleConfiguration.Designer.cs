namespace Quasaren.Config.Config_GUI.Controls
{
    partial class ScheduleConfiguration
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

        private void InitializeComponent()
        {
            this.btnAdd = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.cbSchedule = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.txtName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.btnRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnEdit = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnApply = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.scheduleBarContainer1 = new Quasaren.TorteDor.Controls.ScheduleBarContainer();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.lbNameValidation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.DimGray;
            this.btnAdd.HideText = false;
            this.btnAdd.Location = new System.Drawing.Point(307, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(22, 22);
            this.btnAdd.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnAdd.TabIndex = 500014;
            this.btnAdd.Text = "+";
            this.btnAdd.ToolTipString = "";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbSchedule
            // 
            this.cbSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchedule.FormattingEnabled = true;
            this.cbSchedule.Location = new System.Drawing.Point(119, 17);
            this.cbSchedule.Name = "cbSchedule";
            this.cbSchedule.Size = new System.Drawing.Size(182, 21);
            this.cbSchedule.TabIndex = 4;
            this.cbSchedule.SelectedIndexChanged += new System.EventHandler(this.cbSchedule_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(119, 18);
            this.txtName.MaxLength = 128;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(182, 20);
            this.txtName.TabIndex = 500017;
            this.txtName.Visible = false;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.DimGray;
            this.btnRemove.HideText = false;
            this.btnRemove.Location = new System.Drawing.Point(335, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(22, 22);
            this.btnRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnRemove.TabIndex = 500018;
            this.btnRemove.Text = "-";
            this.btnRemove.ToolTipString = "";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.DimGray;
            this.btnEdit.HideText = false;
            this.btnEdit.Location = new System.Drawing.Point(363, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(50, 22);
            this.btnEdit.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnEdit.TabIndex = 500019;
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipString = "";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.DimGray;
            this.btnApply.HideText = false;
            this.btnApply.Location = new System.Drawing.Point(307, 16);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(50, 22);
            this.btnApply.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnApply.TabIndex = 500020;
            this.btnApply.Text = "Apply";
            this.btnApply.ToolTipString = "";
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // scheduleBarContainer1
            // 
            this.scheduleBarContainer1.AutoSize = true;
            this.scheduleBarContainer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scheduleBarContainer1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.scheduleBarContainer1.DevAndCameraName = "";
            this.scheduleBarContainer1.Enabled = false;
            this.scheduleBarContainer1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.scheduleBarContainer1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.scheduleBarContainer1.Id = -1;
            this.scheduleBarContainer1.Location = new System.Drawing.Point(3, 44);
            this.scheduleBarContainer1.MinimumSize = new System.Drawing.Size(1000, 541);
            this.scheduleBarContainer1.Name = "scheduleBarContainer1";
            this.scheduleBarContainer1.Node = null;
            this.scheduleBarContainer1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.scheduleBarContainer1.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.scheduleBarContainer1.ResetScheduleVisible = true;
            this.scheduleBarContainer1.Size = new System.Drawing.Size(1000, 714);
            this.scheduleBarContainer1.TabIndex = 500015;
            // 
            // labelSchedule
            // 
            this.labelSchedule.AutoSize = true;
            this.labelSchedule.Location = new System.Drawing.Point(12, 20);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelSchedule.Size = new System.Drawing.Size(52, 13);
            this.labelSchedule.TabIndex = 500022;
            this.labelSchedule.Text = "Schedule";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNameValidation
            // 
            this.lbNameValidation.AutoSize = true;
            this.lbNameValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbNameValidation.Location = new System.Drawing.Point(447, 20);
            this.lbNameValidation.Name = "lbNameValidation";
            this.lbNameValidation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbNameValidation.Size = new System.Drawing.Size(60, 13);
            this.lbNameValidation.TabIndex = 500023;
            this.lbNameValidation.Text = "Schedule";
            this.lbNameValidation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ScheduleConfiguration
            // 
            this.Controls.Add(this.lbNameValidation);
            this.Controls.Add(this.labelSchedule);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.scheduleBarContainer1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cbSchedule);
            this.Name = "ScheduleConfiguration";
            this.Size = new System.Drawing.Size(1007, 763);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbSchedule;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnAdd;
        private Quasaren.TorteDor.Controls.ScheduleBarContainer scheduleBarContainer1;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtName;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnRemove;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnEdit;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnApply;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label lbNameValidation;
    }
}
