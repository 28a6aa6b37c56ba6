namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    partial class CtrlConfigCurrentEventList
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
            this.groupBox3 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.checkBoxEventState = new System.Windows.Forms.CheckBox();
            this.checkBoxEventSubtype = new System.Windows.Forms.CheckBox();
            this.checkBoxConfirmButton = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numericUpDownSize = new System.Windows.Forms.NumericUpDown();
            this.labelLogCount = new System.Windows.Forms.Label();
            this.checkBoxType = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelSec = new System.Windows.Forms.Label();
            this.numericUpDownBeforePlaybeck = new System.Windows.Forms.NumericUpDown();
            this.labelStartPlaybackBefore = new System.Windows.Forms.Label();
            this.buttonDesc = new System.Windows.Forms.Button();
            this.nDoubleClick = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.radioButtonPlayback = new System.Windows.Forms.RadioButton();
            this.radioButtonLive = new System.Windows.Forms.RadioButton();
            this.checkBoxConfirmedNote = new System.Windows.Forms.CheckBox();
            this.checkBoxConfirmedDate = new System.Windows.Forms.CheckBox();
            this.checkBoxConfirmedBy = new System.Windows.Forms.CheckBox();
            this.checkBoxConfirmed = new System.Windows.Forms.CheckBox();
            this.checkBoxRecording = new System.Windows.Forms.CheckBox();
            this.checkBoxPriority = new System.Windows.Forms.CheckBox();
            this.checkBoxLogName = new System.Windows.Forms.CheckBox();
            this.checkBoxUser = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel = new System.Windows.Forms.CheckBox();
            this.checkBoxDev = new System.Windows.Forms.CheckBox();
            this.checkBoxIP = new System.Windows.Forms.CheckBox();
            this.checkBoxData = new System.Windows.Forms.CheckBox();
            this.checkBoxBlockColumns = new System.Windows.Forms.CheckBox();
            this.labelShowColumns = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeforePlaybeck)).BeginInit();
            this.nDoubleClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox3.Controls.Add(this.checkBoxEventState);
            this.groupBox3.Controls.Add(this.checkBoxEventSubtype);
            this.groupBox3.Controls.Add(this.checkBoxConfirmButton);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.checkBoxType);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.buttonDesc);
            this.groupBox3.Controls.Add(this.nDoubleClick);
            this.groupBox3.Controls.Add(this.checkBoxConfirmedNote);
            this.groupBox3.Controls.Add(this.checkBoxConfirmedDate);
            this.groupBox3.Controls.Add(this.checkBoxConfirmedBy);
            this.groupBox3.Controls.Add(this.checkBoxConfirmed);
            this.groupBox3.Controls.Add(this.checkBoxRecording);
            this.groupBox3.Controls.Add(this.checkBoxPriority);
            this.groupBox3.Controls.Add(this.checkBoxLogName);
            this.groupBox3.Controls.Add(this.checkBoxUser);
            this.groupBox3.Controls.Add(this.checkBoxChannel);
            this.groupBox3.Controls.Add(this.checkBoxDev);
            this.groupBox3.Controls.Add(this.checkBoxIP);
            this.groupBox3.Controls.Add(this.checkBoxData);
            this.groupBox3.Controls.Add(this.checkBoxBlockColumns);
            this.groupBox3.Controls.Add(this.labelShowColumns);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.groupBox3.Location = new System.Drawing.Point(3, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 487);
            this.groupBox3.TabIndex = 36;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Current log configuration";
            // 
            // checkBoxEventState
            // 
            this.checkBoxEventState.AutoSize = true;
            this.checkBoxEventState.Checked = true;
            this.checkBoxEventState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventState.Location = new System.Drawing.Point(15, 409);
            this.checkBoxEventState.Name = "checkBoxEventState";
            this.checkBoxEventState.Size = new System.Drawing.Size(51, 17);
            this.checkBoxEventState.TabIndex = 71;
            this.checkBoxEventState.Text = "State";
            this.checkBoxEventState.UseVisualStyleBackColor = true;
            this.checkBoxEventState.CheckedChanged += new System.EventHandler(this.checkBoxEventState_CheckedChanged);
            // 
            // checkBoxEventSubtype
            // 
            this.checkBoxEventSubtype.AutoSize = true;
            this.checkBoxEventSubtype.Checked = true;
            this.checkBoxEventSubtype.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEventSubtype.Location = new System.Drawing.Point(15, 386);
            this.checkBoxEventSubtype.Name = "checkBoxEventSubtype";
            this.checkBoxEventSubtype.Size = new System.Drawing.Size(65, 17);
            this.checkBoxEventSubtype.TabIndex = 70;
            this.checkBoxEventSubtype.Text = "Subtype";
            this.checkBoxEventSubtype.UseVisualStyleBackColor = true;
            this.checkBoxEventSubtype.CheckedChanged += new System.EventHandler(this.checkBoxEventSubtype_CheckedChanged);
            // 
            // checkBoxConfirmButton
            // 
            this.checkBoxConfirmButton.AutoSize = true;
            this.checkBoxConfirmButton.Checked = true;
            this.checkBoxConfirmButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirmButton.Location = new System.Drawing.Point(15, 363);
            this.checkBoxConfirmButton.Name = "checkBoxConfirmButton";
            this.checkBoxConfirmButton.Size = new System.Drawing.Size(94, 17);
            this.checkBoxConfirmButton.TabIndex = 69;
            this.checkBoxConfirmButton.Text = "Confirm button";
            this.checkBoxConfirmButton.UseVisualStyleBackColor = true;
            this.checkBoxConfirmButton.CheckedChanged += new System.EventHandler(this.checkBoxConfirmButton_CheckedChanged);
            this.checkBoxConfirmButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numericUpDownSize);
            this.panel2.Controls.Add(this.labelLogCount);
            this.panel2.Location = new System.Drawing.Point(147, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(209, 48);
            this.panel2.TabIndex = 68;
            // 
            // numericUpDownSize
            // 
            this.numericUpDownSize.Location = new System.Drawing.Point(6, 20);
            this.numericUpDownSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSize.Name = "numericUpDownSize";
            this.numericUpDownSize.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownSize.TabIndex = 46;
            this.numericUpDownSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownSize.ValueChanged += new System.EventHandler(this.numericUpDownSize_ValueChanged);
            this.numericUpDownSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // labelLogCount
            // 
            this.labelLogCount.AutoSize = true;
            this.labelLogCount.Location = new System.Drawing.Point(3, 4);
            this.labelLogCount.Name = "labelLogCount";
            this.labelLogCount.Size = new System.Drawing.Size(58, 13);
            this.labelLogCount.TabIndex = 37;
            this.labelLogCount.Text = "Log count:";
            // 
            // checkBoxType
            // 
            this.checkBoxType.AutoSize = true;
            this.checkBoxType.Checked = true;
            this.checkBoxType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxType.Location = new System.Drawing.Point(15, 340);
            this.checkBoxType.Name = "checkBoxType";
            this.checkBoxType.Size = new System.Drawing.Size(50, 17);
            this.checkBoxType.TabIndex = 67;
            this.checkBoxType.Text = "Type";
            this.checkBoxType.UseVisualStyleBackColor = true;
            this.checkBoxType.CheckedChanged += new System.EventHandler(this.checkBoxType_CheckedChanged);
            this.checkBoxType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelSec);
            this.panel1.Controls.Add(this.numericUpDownBeforePlaybeck);
            this.panel1.Controls.Add(this.labelStartPlaybackBefore);
            this.panel1.Location = new System.Drawing.Point(147, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(209, 51);
            this.panel1.TabIndex = 66;
            // 
            // labelSec
            // 
            this.labelSec.AutoSize = true;
            this.labelSec.Location = new System.Drawing.Point(57, 23);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new System.Drawing.Size(12, 13);
            this.labelSec.TabIndex = 48;
            this.labelSec.Text = "s";
            // 
            // numericUpDownBeforePlaybeck
            // 
            this.numericUpDownBeforePlaybeck.Location = new System.Drawing.Point(6, 21);
            this.numericUpDownBeforePlaybeck.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownBeforePlaybeck.Name = "numericUpDownBeforePlaybeck";
            this.numericUpDownBeforePlaybeck.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownBeforePlaybeck.TabIndex = 47;
            this.numericUpDownBeforePlaybeck.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownBeforePlaybeck.ValueChanged += new System.EventHandler(this.numericUpDownBeforePlaybeck_ValueChanged);
            this.numericUpDownBeforePlaybeck.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // labelStartPlaybackBefore
            // 
            this.labelStartPlaybackBefore.AutoSize = true;
            this.labelStartPlaybackBefore.Location = new System.Drawing.Point(3, 3);
            this.labelStartPlaybackBefore.Name = "labelStartPlaybackBefore";
            this.labelStartPlaybackBefore.Size = new System.Drawing.Size(111, 13);
            this.labelStartPlaybackBefore.TabIndex = 2;
            this.labelStartPlaybackBefore.Text = "Start playback before:";
            // 
            // buttonDesc
            // 
            this.buttonDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDesc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.buttonDesc.Location = new System.Drawing.Point(6, 443);
            this.buttonDesc.Name = "buttonDesc";
            this.buttonDesc.Size = new System.Drawing.Size(350, 38);
            this.buttonDesc.TabIndex = 65;
            this.buttonDesc.Text = "Displayed events filter can be configured in users tab for each group";
            this.buttonDesc.UseVisualStyleBackColor = true;
            this.buttonDesc.Click += new System.EventHandler(this.buttonDesc_Click);
            // 
            // nDoubleClick
            // 
            this.nDoubleClick.Controls.Add(this.radioButtonPlayback);
            this.nDoubleClick.Controls.Add(this.radioButtonLive);
            this.nDoubleClick.Location = new System.Drawing.Point(147, 118);
            this.nDoubleClick.Name = "nDoubleClick";
            this.nDoubleClick.Size = new System.Drawing.Size(209, 71);
            this.nDoubleClick.TabIndex = 64;
            this.nDoubleClick.TabStop = false;
            this.nDoubleClick.Text = "Double click opens:";
            // 
            // radioButtonPlayback
            // 
            this.radioButtonPlayback.AutoSize = true;
            this.radioButtonPlayback.Location = new System.Drawing.Point(13, 42);
            this.radioButtonPlayback.Name = "radioButtonPlayback";
            this.radioButtonPlayback.Size = new System.Drawing.Size(123, 17);
            this.radioButtonPlayback.TabIndex = 64;
            this.radioButtonPlayback.Text = "radioButtonPlayback";
            this.radioButtonPlayback.UseVisualStyleBackColor = true;
            this.radioButtonPlayback.CheckedChanged += new System.EventHandler(this.radioButtonPlayback_CheckedChanged);
            this.radioButtonPlayback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // radioButtonLive
            // 
            this.radioButtonLive.AutoSize = true;
            this.radioButtonLive.Checked = true;
            this.radioButtonLive.Location = new System.Drawing.Point(13, 19);
            this.radioButtonLive.Name = "radioButtonLive";
            this.radioButtonLive.Size = new System.Drawing.Size(99, 17);
            this.radioButtonLive.TabIndex = 63;
            this.radioButtonLive.TabStop = true;
            this.radioButtonLive.Text = "radioButtonLive";
            this.radioButtonLive.UseVisualStyleBackColor = true;
            this.radioButtonLive.CheckedChanged += new System.EventHandler(this.radioButtonLive_CheckedChanged);
            this.radioButtonLive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxConfirmedNote
            // 
            this.checkBoxConfirmedNote.AutoSize = true;
            this.checkBoxConfirmedNote.Checked = true;
            this.checkBoxConfirmedNote.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirmedNote.Location = new System.Drawing.Point(15, 317);
            this.checkBoxConfirmedNote.Name = "checkBoxConfirmedNote";
            this.checkBoxConfirmedNote.Size = new System.Drawing.Size(96, 17);
            this.checkBoxConfirmedNote.TabIndex = 60;
            this.checkBoxConfirmedNote.Text = "ConfirmedNote";
            this.checkBoxConfirmedNote.UseVisualStyleBackColor = true;
            this.checkBoxConfirmedNote.CheckedChanged += new System.EventHandler(this.checkBoxConfirmedNote_CheckedChanged);
            this.checkBoxConfirmedNote.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxConfirmedDate
            // 
            this.checkBoxConfirmedDate.AutoSize = true;
            this.checkBoxConfirmedDate.Checked = true;
            this.checkBoxConfirmedDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirmedDate.Location = new System.Drawing.Point(15, 294);
            this.checkBoxConfirmedDate.Name = "checkBoxConfirmedDate";
            this.checkBoxConfirmedDate.Size = new System.Drawing.Size(96, 17);
            this.checkBoxConfirmedDate.TabIndex = 59;
            this.checkBoxConfirmedDate.Text = "ConfirmedDate";
            this.checkBoxConfirmedDate.UseVisualStyleBackColor = true;
            this.checkBoxConfirmedDate.CheckedChanged += new System.EventHandler(this.checkBoxConfirmedDate_CheckedChanged);
            this.checkBoxConfirmedDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxConfirmedBy
            // 
            this.checkBoxConfirmedBy.AutoSize = true;
            this.checkBoxConfirmedBy.Checked = true;
            this.checkBoxConfirmedBy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirmedBy.Location = new System.Drawing.Point(15, 271);
            this.checkBoxConfirmedBy.Name = "checkBoxConfirmedBy";
            this.checkBoxConfirmedBy.Size = new System.Drawing.Size(85, 17);
            this.checkBoxConfirmedBy.TabIndex = 58;
            this.checkBoxConfirmedBy.Text = "ConfirmedBy";
            this.checkBoxConfirmedBy.UseVisualStyleBackColor = true;
            this.checkBoxConfirmedBy.CheckedChanged += new System.EventHandler(this.checkBoxConfirmedBy_CheckedChanged);
            this.checkBoxConfirmedBy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxConfirmed
            // 
            this.checkBoxConfirmed.AutoSize = true;
            this.checkBoxConfirmed.Checked = true;
            this.checkBoxConfirmed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxConfirmed.Location = new System.Drawing.Point(15, 248);
            this.checkBoxConfirmed.Name = "checkBoxConfirmed";
            this.checkBoxConfirmed.Size = new System.Drawing.Size(73, 17);
            this.checkBoxConfirmed.TabIndex = 57;
            this.checkBoxConfirmed.Text = "Confirmed";
            this.checkBoxConfirmed.UseVisualStyleBackColor = true;
            this.checkBoxConfirmed.CheckedChanged += new System.EventHandler(this.checkBoxConfirmed_CheckedChanged);
            this.checkBoxConfirmed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxRecording
            // 
            this.checkBoxRecording.AutoSize = true;
            this.checkBoxRecording.Checked = true;
            this.checkBoxRecording.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecording.Location = new System.Drawing.Point(15, 225);
            this.checkBoxRecording.Name = "checkBoxRecording";
            this.checkBoxRecording.Size = new System.Drawing.Size(75, 17);
            this.checkBoxRecording.TabIndex = 56;
            this.checkBoxRecording.TabStop = false;
            this.checkBoxRecording.Text = "Recording";
            this.checkBoxRecording.UseVisualStyleBackColor = true;
            this.checkBoxRecording.CheckedChanged += new System.EventHandler(this.checkBoxVideo_CheckedChanged);
            this.checkBoxRecording.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxPriority
            // 
            this.checkBoxPriority.AutoSize = true;
            this.checkBoxPriority.Checked = true;
            this.checkBoxPriority.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPriority.Location = new System.Drawing.Point(15, 202);
            this.checkBoxPriority.Name = "checkBoxPriority";
            this.checkBoxPriority.Size = new System.Drawing.Size(57, 17);
            this.checkBoxPriority.TabIndex = 54;
            this.checkBoxPriority.Text = "Priority";
            this.checkBoxPriority.UseVisualStyleBackColor = true;
            this.checkBoxPriority.CheckedChanged += new System.EventHandler(this.checkBoxPriority_CheckedChanged);
            this.checkBoxPriority.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxLogName
            // 
            this.checkBoxLogName.AutoSize = true;
            this.checkBoxLogName.Checked = true;
            this.checkBoxLogName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogName.Location = new System.Drawing.Point(15, 179);
            this.checkBoxLogName.Name = "checkBoxLogName";
            this.checkBoxLogName.Size = new System.Drawing.Size(73, 17);
            this.checkBoxLogName.TabIndex = 53;
            this.checkBoxLogName.Text = "Log name";
            this.checkBoxLogName.UseVisualStyleBackColor = true;
            this.checkBoxLogName.CheckedChanged += new System.EventHandler(this.checkBoxLogName_CheckedChanged);
            this.checkBoxLogName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxUser
            // 
            this.checkBoxUser.AutoSize = true;
            this.checkBoxUser.Checked = true;
            this.checkBoxUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUser.Location = new System.Drawing.Point(15, 156);
            this.checkBoxUser.Name = "checkBoxUser";
            this.checkBoxUser.Size = new System.Drawing.Size(48, 17);
            this.checkBoxUser.TabIndex = 52;
            this.checkBoxUser.Text = "User";
            this.checkBoxUser.UseVisualStyleBackColor = true;
            this.checkBoxUser.CheckedChanged += new System.EventHandler(this.checkBoxUser_CheckedChanged);
            this.checkBoxUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxChannel
            // 
            this.checkBoxChannel.AutoSize = true;
            this.checkBoxChannel.Checked = true;
            this.checkBoxChannel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxChannel.Location = new System.Drawing.Point(15, 133);
            this.checkBoxChannel.Name = "checkBoxChannel";
            this.checkBoxChannel.Size = new System.Drawing.Size(65, 17);
            this.checkBoxChannel.TabIndex = 51;
            this.checkBoxChannel.Text = "Channel";
            this.checkBoxChannel.UseVisualStyleBackColor = true;
            this.checkBoxChannel.CheckedChanged += new System.EventHandler(this.checkBoxChannel_CheckedChanged);
            this.checkBoxChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxDev
            // 
            this.checkBoxDev.AutoSize = true;
            this.checkBoxDev.Checked = true;
            this.checkBoxDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDev.Location = new System.Drawing.Point(15, 110);
            this.checkBoxDev.Name = "checkBoxDev";
            this.checkBoxDev.Size = new System.Drawing.Size(60, 17);
            this.checkBoxDev.TabIndex = 50;
            this.checkBoxDev.Text = "Device";
            this.checkBoxDev.UseVisualStyleBackColor = true;
            this.checkBoxDev.CheckedChanged += new System.EventHandler(this.checkBoxDev_CheckedChanged);
            this.checkBoxDev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxIP
            // 
            this.checkBoxIP.AutoSize = true;
            this.checkBoxIP.Checked = true;
            this.checkBoxIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIP.Location = new System.Drawing.Point(15, 87);
            this.checkBoxIP.Name = "checkBoxIP";
            this.checkBoxIP.Size = new System.Drawing.Size(36, 17);
            this.checkBoxIP.TabIndex = 49;
            this.checkBoxIP.Text = "IP";
            this.checkBoxIP.UseVisualStyleBackColor = true;
            this.checkBoxIP.CheckedChanged += new System.EventHandler(this.checkBoxIP_CheckedChanged);
            this.checkBoxIP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // checkBoxData
            // 
            this.checkBoxData.AutoSize = true;
            this.checkBoxData.Checked = true;
            this.checkBoxData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxData.Enabled = false;
            this.checkBoxData.Location = new System.Drawing.Point(15, 64);
            this.checkBoxData.Name = "checkBoxData";
            this.checkBoxData.Size = new System.Drawing.Size(49, 17);
            this.checkBoxData.TabIndex = 48;
            this.checkBoxData.Text = "Data";
            this.checkBoxData.UseVisualStyleBackColor = true;
            // 
            // checkBoxBlockColumns
            // 
            this.checkBoxBlockColumns.AutoSize = true;
            this.checkBoxBlockColumns.Checked = true;
            this.checkBoxBlockColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBlockColumns.Location = new System.Drawing.Point(15, 25);
            this.checkBoxBlockColumns.Name = "checkBoxBlockColumns";
            this.checkBoxBlockColumns.Size = new System.Drawing.Size(126, 17);
            this.checkBoxBlockColumns.TabIndex = 47;
            this.checkBoxBlockColumns.Text = "Block columns layout";
            this.checkBoxBlockColumns.UseVisualStyleBackColor = true;
            this.checkBoxBlockColumns.CheckedChanged += new System.EventHandler(this.checkBoxBlockColumns_CheckedChanged);
            this.checkBoxBlockColumns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSize_MouseDown);
            // 
            // labelShowColumns
            // 
            this.labelShowColumns.AutoSize = true;
            this.labelShowColumns.Location = new System.Drawing.Point(12, 48);
            this.labelShowColumns.Name = "labelShowColumns";
            this.labelShowColumns.Size = new System.Drawing.Size(79, 13);
            this.labelShowColumns.TabIndex = 1;
            this.labelShowColumns.Text = "Show columns:";
            // 
            // CtrlConfigCurrentEventList
            // 
            this.Controls.Add(this.groupBox3);
            this.Name = "CtrlConfigCurrentEventList";
            this.Size = new System.Drawing.Size(374, 508);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBeforePlaybeck)).EndInit();
            this.nDoubleClick.ResumeLayout(false);
            this.nDoubleClick.PerformLayout();
            this.ResumeLayout(false);

        }

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox3;
        private System.Windows.Forms.Label labelShowColumns;
        private System.Windows.Forms.Label labelLogCount;
        private System.Windows.Forms.NumericUpDown numericUpDownSize;
        private System.Windows.Forms.CheckBox checkBoxData;
        private System.Windows.Forms.CheckBox checkBoxBlockColumns;
        private System.Windows.Forms.CheckBox checkBoxIP;
        private System.Windows.Forms.CheckBox checkBoxConfirmedBy;
        private System.Windows.Forms.CheckBox checkBoxConfirmed;
        private System.Windows.Forms.CheckBox checkBoxRecording;
        private System.Windows.Forms.CheckBox checkBoxPriority;
        private System.Windows.Forms.CheckBox checkBoxLogName;
        private System.Windows.Forms.CheckBox checkBoxUser;
        private System.Windows.Forms.CheckBox checkBoxChannel;
        private System.Windows.Forms.CheckBox checkBoxDev;
        private System.Windows.Forms.CheckBox checkBoxConfirmedNote;
        private System.Windows.Forms.CheckBox checkBoxConfirmedDate;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nDoubleClick;
        private System.Windows.Forms.RadioButton radioButtonPlayback;
        private System.Windows.Forms.RadioButton radioButtonLive;
        private System.Windows.Forms.Button buttonDesc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDownBeforePlaybeck;
        private System.Windows.Forms.Label labelStartPlaybackBefore;
        private System.Windows.Forms.Label labelSec;
        private System.Windows.Forms.CheckBox checkBoxType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxConfirmButton;
        private System.Windows.Forms.CheckBox checkBoxEventState;
        private System.Windows.Forms.CheckBox checkBoxEventSubtype;
    }
}
