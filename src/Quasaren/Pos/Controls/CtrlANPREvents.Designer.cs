namespace Quasaren.Pos.Controls
{
    partial class CtrlANPREvents
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanelTHERMAL = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbEnableEvent = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelCountry = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPlate = new System.Windows.Forms.Label();
            this.txtPlate = new System.Windows.Forms.TextBox();
            this.flowLayoutPaneCountry = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCountry = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtIsAllowed = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbAccess = new global::Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.labelAccess = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelDirection = new System.Windows.Forms.Label();
            this.cbDirection = new global::Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbFrameType = new System.Windows.Forms.Label();
            this.cbFrameType = new global::Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.flowLayoutPanelTHERMAL.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanelCountry.SuspendLayout();
            this.flowLayoutPaneCountry.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelTHERMAL
            // 
            this.flowLayoutPanelTHERMAL.AutoSize = true;
            this.flowLayoutPanelTHERMAL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanelCountry);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPaneCountry);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanelTHERMAL.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanelTHERMAL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTHERMAL.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelTHERMAL.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanelTHERMAL.Name = "flowLayoutPanelTHERMAL";
            this.flowLayoutPanelTHERMAL.Size = new System.Drawing.Size(397, 537);
            this.flowLayoutPanelTHERMAL.TabIndex = 79;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.cbEnableEvent);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(217, 26);
            this.flowLayoutPanel4.TabIndex = 4;
            // 
            // checkBoxEnableEvent
            // 
            this.cbEnableEvent.AutoSize = true;
            this.cbEnableEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbEnableEvent.ForeColor = System.Drawing.Color.White;
            this.cbEnableEvent.Location = new System.Drawing.Point(7, 3);
            this.cbEnableEvent.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.cbEnableEvent.Name = "checkBoxEnableEvent";
            this.cbEnableEvent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbEnableEvent.Size = new System.Drawing.Size(65, 17);
            this.cbEnableEvent.TabIndex = 2;
            this.cbEnableEvent.Text = "Enabled";
            this.cbEnableEvent.UseVisualStyleBackColor = true;
            this.cbEnableEvent.CheckedChanged += new System.EventHandler(this.checkBoxEnableEvent_CheckedChanged);
            // 
            // flowLayoutPanelCountry
            // 
            this.flowLayoutPanelCountry.Controls.Add(this.labelPlate);
            this.flowLayoutPanelCountry.Controls.Add(this.txtPlate);
            this.flowLayoutPanelCountry.Location = new System.Drawing.Point(3, 35);
            this.flowLayoutPanelCountry.Name = "flowLayoutPanelCountry";
            this.flowLayoutPanelCountry.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPanelCountry.TabIndex = 0;
            // 
            // labelPlate
            // 
            this.labelPlate.ForeColor = System.Drawing.Color.White;
            this.labelPlate.Location = new System.Drawing.Point(5, 5);
            this.labelPlate.Margin = new System.Windows.Forms.Padding(5);
            this.labelPlate.Name = "labelPlate";
            this.labelPlate.Size = new System.Drawing.Size(100, 13);
            this.labelPlate.TabIndex = 0;
            this.labelPlate.Text = "Plate";
            // 
            // textBoxPlate
            // 
            this.txtPlate.Location = new System.Drawing.Point(113, 3);
            this.txtPlate.Name = "textBoxPlate";
            this.txtPlate.Size = new System.Drawing.Size(100, 20);
            this.txtPlate.TabIndex = 1;
            this.txtPlate.TextChanged += new System.EventHandler(this.textBoxPlate_TextChanged);
            // 
            // flowLayoutPaneCountry
            // 
            this.flowLayoutPaneCountry.Controls.Add(this.labelCountry);
            this.flowLayoutPaneCountry.Controls.Add(this.txtCountry);
            this.flowLayoutPaneCountry.Location = new System.Drawing.Point(3, 67);
            this.flowLayoutPaneCountry.Name = "flowLayoutPaneCountry";
            this.flowLayoutPaneCountry.Size = new System.Drawing.Size(220, 26);
            this.flowLayoutPaneCountry.TabIndex = 1;
            // 
            // labelCountry
            // 
            this.labelCountry.ForeColor = System.Drawing.Color.White;
            this.labelCountry.Location = new System.Drawing.Point(5, 5);
            this.labelCountry.Margin = new System.Windows.Forms.Padding(5);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(100, 13);
            this.labelCountry.TabIndex = 0;
            this.labelCountry.Text = "Country";
            // 
            // textBoxCountry
            // 
            this.txtCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCountry.Location = new System.Drawing.Point(113, 3);
            this.txtCountry.Name = "textBoxCountry";
            this.txtCountry.Size = new System.Drawing.Size(100, 20);
            this.txtCountry.TabIndex = 1;
            this.txtCountry.TextChanged += new System.EventHandler(this.textBoxCountry_TextChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.txtIsAllowed);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 99);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(217, 26);
            this.flowLayoutPanel1.TabIndex = 3;
            this.flowLayoutPanel1.Visible = false;
            // 
            // checkBoxAllowed
            // 
            this.txtIsAllowed.AutoSize = true;
            this.txtIsAllowed.ForeColor = System.Drawing.Color.White;
            this.txtIsAllowed.Location = new System.Drawing.Point(128, 3);
            this.txtIsAllowed.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.txtIsAllowed.Name = "checkBoxAllowed";
            this.txtIsAllowed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtIsAllowed.Size = new System.Drawing.Size(86, 17);
            this.txtIsAllowed.TabIndex = 2;
            this.txtIsAllowed.Text = "Only allowed";
            this.txtIsAllowed.UseVisualStyleBackColor = true;
            this.txtIsAllowed.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cbAccess);
            this.flowLayoutPanel2.Controls.Add(this.labelAccess);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 131);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(217, 26);
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // nComboBoxAccess
            // 
            this.cbAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccess.FormattingEnabled = true;
            this.cbAccess.Location = new System.Drawing.Point(93, 3);
            this.cbAccess.Name = "nComboBoxAccess";
            this.cbAccess.Size = new System.Drawing.Size(121, 21);
            this.cbAccess.TabIndex = 0;
            this.cbAccess.SelectedIndexChanged += new System.EventHandler(this.nComboBoxAccess_SelectedIndexChanged);
            // 
            // labelAccess
            // 
            this.labelAccess.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelAccess.Location = new System.Drawing.Point(8, 3);
            this.labelAccess.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelAccess.Name = "labelAccess";
            this.labelAccess.Size = new System.Drawing.Size(79, 21);
            this.labelAccess.TabIndex = 1;
            this.labelAccess.Text = "Access";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.labelDirection);
            this.flowLayoutPanel3.Controls.Add(this.cbDirection);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 163);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(217, 29);
            this.flowLayoutPanel3.TabIndex = 5;
            // 
            // labelDirection
            // 
            this.labelDirection.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelDirection.Location = new System.Drawing.Point(3, 3);
            this.labelDirection.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(84, 21);
            this.labelDirection.TabIndex = 2;
            this.labelDirection.Text = "Direction";
            // 
            // nComboBoxDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.Location = new System.Drawing.Point(93, 3);
            this.cbDirection.Name = "nComboBoxDirection";
            this.cbDirection.Size = new System.Drawing.Size(121, 21);
            this.cbDirection.TabIndex = 3;
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.nComboBoxDirection_SelectedIndexChanged);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.lbFrameType);
            this.flowLayoutPanel5.Controls.Add(this.cbFrameType);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 198);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(217, 29);
            this.flowLayoutPanel5.TabIndex = 6;
            // 
            // lbFrameType
            // 
            this.lbFrameType.ForeColor = System.Drawing.Color.Gainsboro;
            this.lbFrameType.Location = new System.Drawing.Point(3, 3);
            this.lbFrameType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lbFrameType.Name = "lbFrameType";
            this.lbFrameType.Size = new System.Drawing.Size(84, 21);
            this.lbFrameType.TabIndex = 2;
            this.lbFrameType.Text = "Frame Type";
            // 
            // cbFrameType
            // 
            this.cbFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrameType.FormattingEnabled = true;
            this.cbFrameType.Location = new System.Drawing.Point(93, 3);
            this.cbFrameType.Name = "cbFrameType";
            this.cbFrameType.Size = new System.Drawing.Size(121, 21);
            this.cbFrameType.TabIndex = 3;
            this.cbFrameType.SelectedIndexChanged += new System.EventHandler(this.cbFrameType_SelectedIndexChanged);
            // 
            // CtrlNumberOkEvents
            // 
            this.Controls.Add(this.flowLayoutPanelTHERMAL);
            this.Name = "CtrlNumberOkEvents";
            this.Size = new System.Drawing.Size(397, 537);
            this.flowLayoutPanelTHERMAL.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanelCountry.ResumeLayout(false);
            this.flowLayoutPanelCountry.PerformLayout();
            this.flowLayoutPaneCountry.ResumeLayout(false);
            this.flowLayoutPaneCountry.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTHERMAL;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCountry;
        private System.Windows.Forms.Label labelPlate;
        private System.Windows.Forms.TextBox txtPlate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPaneCountry;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox txtIsAllowed;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private global::Quasaren.Forms.NBase_GUI.Controls.NComboBox cbAccess;
        private System.Windows.Forms.Label labelAccess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label labelDirection;
        private global::Quasaren.Forms.NBase_GUI.Controls.NComboBox cbDirection;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.CheckBox cbEnableEvent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label lbFrameType;
        private global::Quasaren.Forms.NBase_GUI.Controls.NComboBox cbFrameType;

    }
}
