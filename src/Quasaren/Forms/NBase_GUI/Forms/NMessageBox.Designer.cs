namespace Quasaren.Forms.NBase_GUI.Forms
{
    partial class NMessageBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NMessageBox));
            this.pictureBox_icon = new System.Windows.Forms.PictureBox();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.btnDetails = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.yesNoCancelButtons = new Quasaren.Forms.NBase_GUI.Controls.YesNoCancel();
            this.txtMessageRichBox = new System.Windows.Forms.RichTextBox();
            this.tbDetails = new System.Windows.Forms.TextBox();
            this.txtMessage = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).BeginInit();
            this.panel_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_icon
            // 
            this.pictureBox_icon.Location = new System.Drawing.Point(14, 14);
            this.pictureBox_icon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox_icon.Name = "pictureBox_icon";
            this.pictureBox_icon.Size = new System.Drawing.Size(56, 55);
            this.pictureBox_icon.TabIndex = 0;
            this.pictureBox_icon.TabStop = false;
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.btnDetails);
            this.panel_buttons.Controls.Add(this.yesNoCancelButtons);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(0, 95);
            this.panel_buttons.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(506, 46);
            this.panel_buttons.TabIndex = 2;
            // 
            // btnDetails
            // 
            this.btnDetails.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.btnDetails.HideText = false;
            this.btnDetails.Location = new System.Drawing.Point(14, 12);
            this.btnDetails.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(88, 22);
            this.btnDetails.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.btnDetails.TabIndex = 10;
            this.btnDetails.Text = "Details";
            this.btnDetails.ToolTipString = "";
            this.btnDetails.Visible = false;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // yesNoCancelButtons
            // 
            this.yesNoCancelButtons.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.yesNoCancelButtons.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.yesNoCancelButtons.CancelVisible = true;
            this.yesNoCancelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yesNoCancelButtons.Location = new System.Drawing.Point(0, 0);
            this.yesNoCancelButtons.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.yesNoCancelButtons.MinimumSize = new System.Drawing.Size(252, 32);
            this.yesNoCancelButtons.Name = "yesNoCancelButtons";
            this.yesNoCancelButtons.NoStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.yesNoCancelButtons.NoVisible = true;
            this.yesNoCancelButtons.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.yesNoCancelButtons.ShowLineOnTheTop = false;
            this.yesNoCancelButtons.Size = new System.Drawing.Size(506, 46);
            this.yesNoCancelButtons.TabIndex = 0;
            this.yesNoCancelButtons.YesStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.enabled;
            this.yesNoCancelButtons.YesVisible = true;
            // 
            // txtMessageRichBox
            // 
            this.txtMessageRichBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessageRichBox.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.txtMessageRichBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessageRichBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtMessageRichBox.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.txtMessageRichBox.Location = new System.Drawing.Point(82, 14);
            this.txtMessageRichBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtMessageRichBox.Name = "txtMessageRichBox";
            this.txtMessageRichBox.ReadOnly = true;
            this.txtMessageRichBox.ShortcutsEnabled = false;
            this.txtMessageRichBox.Size = new System.Drawing.Size(413, 70);
            this.txtMessageRichBox.TabIndex = 3;
            this.txtMessageRichBox.Text = "";
            this.txtMessageRichBox.Visible = false;
            // 
            // tbDetails
            // 
            this.tbDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbDetails.Location = new System.Drawing.Point(16, 140);
            this.tbDetails.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbDetails.MaximumSize = new System.Drawing.Size(524, 172);
            this.tbDetails.Multiline = true;
            this.tbDetails.Name = "tbDetails";
            this.tbDetails.ReadOnly = true;
            this.tbDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDetails.Size = new System.Drawing.Size(466, 115);
            this.tbDetails.TabIndex = 7;
            this.tbDetails.Visible = false;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtMessage.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.txtMessage.Location = new System.Drawing.Point(82, 14);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtMessage.MaxLength = 128;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ShortcutsEnabled = false;
            this.txtMessage.Size = new System.Drawing.Size(413, 82);
            this.txtMessage.TabIndex = 4;
            this.txtMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMessage.TextChanged += new System.EventHandler(this.textBox_message_TextChanged);
            // 
            // NMessageBox
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.ClientSize = new System.Drawing.Size(506, 141);
            this.Controls.Add(this.tbDetails);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtMessageRichBox);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.pictureBox_icon);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(697, 340);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(464, 167);
            this.Name = "NMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NMessageBox";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NMessageBox_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_icon)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_icon;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.RichTextBox txtMessageRichBox;
        private Quasaren.Forms.NBase_GUI.Controls.YesNoCancel yesNoCancelButtons;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtMessage;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnDetails;
        private System.Windows.Forms.TextBox tbDetails;
    }
}
