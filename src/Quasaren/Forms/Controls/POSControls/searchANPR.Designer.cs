namespace Quasaren.Forms.Controls.POSControls
{
    partial class searchANPR
    {
        private System.Windows.Forms.FlowLayoutPanel lbPlate;
        private System.Windows.Forms.Label labelNumberOKPlate;
        private System.Windows.Forms.TextBox txtPlate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkChannel;
        private System.Windows.Forms.Label lbChannel;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbChannel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkZone;
        private System.Windows.Forms.Label lbZone;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbZone;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkNotes;
        private System.Windows.Forms.Label lbNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkConfidence;
        private System.Windows.Forms.Label lbConfidence;
        private System.Windows.Forms.TextBox txtConfidence;
        private System.Windows.Forms.FlowLayoutPanel panelANPR;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkCountry;
        private System.Windows.Forms.Label lbCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label lbAccess;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbAccess;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelNumberOkDirection;
        private System.Windows.Forms.Label lbDirection;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbDirection;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            lbPlate = new System.Windows.Forms.FlowLayoutPanel();
            labelNumberOKPlate = new System.Windows.Forms.Label();
            txtPlate = new System.Windows.Forms.TextBox();
            flowLayoutPanelNumberOkChannel = new System.Windows.Forms.FlowLayoutPanel();
            lbChannel = new System.Windows.Forms.Label();
            cbChannel = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            flowLayoutPanelNumberOkZone = new System.Windows.Forms.FlowLayoutPanel();
            lbZone = new System.Windows.Forms.Label();
            cbZone = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            flowLayoutPanelNumberOkNotes = new System.Windows.Forms.FlowLayoutPanel();
            lbNotes = new System.Windows.Forms.Label();
            txtNotes = new System.Windows.Forms.TextBox();
            flowLayoutPanelNumberOkConfidence = new System.Windows.Forms.FlowLayoutPanel();
            lbConfidence = new System.Windows.Forms.Label();
            txtConfidence = new System.Windows.Forms.TextBox();
            panelANPR = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanelNumberOkCountry = new System.Windows.Forms.FlowLayoutPanel();
            lbCountry = new System.Windows.Forms.Label();
            txtCountry = new System.Windows.Forms.TextBox();
            flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            lbAccess = new System.Windows.Forms.Label();
            cbAccess = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            flowLayoutPanelNumberOkDirection = new System.Windows.Forms.FlowLayoutPanel();
            lbDirection = new System.Windows.Forms.Label();
            cbDirection = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            lbPlate.SuspendLayout();
            flowLayoutPanelNumberOkChannel.SuspendLayout();
            flowLayoutPanelNumberOkZone.SuspendLayout();
            flowLayoutPanelNumberOkNotes.SuspendLayout();
            flowLayoutPanelNumberOkConfidence.SuspendLayout();
            panelANPR.SuspendLayout();
            flowLayoutPanelNumberOkCountry.SuspendLayout();
            flowLayoutPanel6.SuspendLayout();
            flowLayoutPanelNumberOkDirection.SuspendLayout();
            SuspendLayout();
            // 
            // lbPlate
            // 
            lbPlate.Controls.Add(labelNumberOKPlate);
            lbPlate.Controls.Add(txtPlate);
            lbPlate.Location = new System.Drawing.Point(3, 3);
            lbPlate.Name = "lbPlate";
            lbPlate.Size = new System.Drawing.Size(230, 26);
            lbPlate.TabIndex = 7;
            // 
            // labelNumberOKPlate
            // 
            labelNumberOKPlate.ForeColor = System.Drawing.Color.White;
            labelNumberOKPlate.Location = new System.Drawing.Point(5, 5);
            labelNumberOKPlate.Margin = new System.Windows.Forms.Padding(5);
            labelNumberOKPlate.Name = "labelNumberOKPlate";
            labelNumberOKPlate.Size = new System.Drawing.Size(110, 18);
            labelNumberOKPlate.TabIndex = 0;
            labelNumberOKPlate.Text = "Plate";
            // 
            // txtPlate
            // 
            txtPlate.Location = new System.Drawing.Point(123, 3);
            txtPlate.Name = "txtPlate";
            txtPlate.Size = new System.Drawing.Size(89, 20);
            txtPlate.TabIndex = 1;
            // 
            // flowLayoutPanelNumberOkChannel
            // 
            flowLayoutPanelNumberOkChannel.Controls.Add(lbChannel);
            flowLayoutPanelNumberOkChannel.Controls.Add(cbChannel);
            flowLayoutPanelNumberOkChannel.Location = new System.Drawing.Point(3, 35);
            flowLayoutPanelNumberOkChannel.Name = "flowLayoutPanelNumberOkChannel";
            flowLayoutPanelNumberOkChannel.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkChannel.TabIndex = 10;
            // 
            // lbChannel
            // 
            lbChannel.ForeColor = System.Drawing.Color.White;
            lbChannel.Location = new System.Drawing.Point(5, 5);
            lbChannel.Margin = new System.Windows.Forms.Padding(5);
            lbChannel.Name = "lbChannel";
            lbChannel.Size = new System.Drawing.Size(108, 23);
            lbChannel.TabIndex = 1;
            lbChannel.Text = "Channel";
            // 
            // cbChannel
            // 
            cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbChannel.FormattingEnabled = true;
            cbChannel.Location = new System.Drawing.Point(121, 3);
            cbChannel.Name = "cbChannel";
            cbChannel.Size = new System.Drawing.Size(91, 21);
            cbChannel.TabIndex = 2;
            // 
            // flowLayoutPanelNumberOkZone
            // 
            flowLayoutPanelNumberOkZone.Controls.Add(lbZone);
            flowLayoutPanelNumberOkZone.Controls.Add(cbZone);
            flowLayoutPanelNumberOkZone.Location = new System.Drawing.Point(239, 35);
            flowLayoutPanelNumberOkZone.Name = "flowLayoutPanelNumberOkZone";
            flowLayoutPanelNumberOkZone.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkZone.TabIndex = 11;
            // 
            // lbZone
            // 
            lbZone.ForeColor = System.Drawing.Color.White;
            lbZone.Location = new System.Drawing.Point(5, 5);
            lbZone.Margin = new System.Windows.Forms.Padding(5);
            lbZone.Name = "lbZone";
            lbZone.Size = new System.Drawing.Size(108, 23);
            lbZone.TabIndex = 1;
            lbZone.Text = "Zone";
            // 
            // cbZone
            // 
            cbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbZone.FormattingEnabled = true;
            cbZone.Location = new System.Drawing.Point(121, 3);
            cbZone.Name = "cbZone";
            cbZone.Size = new System.Drawing.Size(91, 21);
            cbZone.TabIndex = 2;
            // 
            // flowLayoutPanelNumberOkNotes
            // 
            flowLayoutPanelNumberOkNotes.Controls.Add(lbNotes);
            flowLayoutPanelNumberOkNotes.Controls.Add(txtNotes);
            flowLayoutPanelNumberOkNotes.Location = new System.Drawing.Point(3, 67);
            flowLayoutPanelNumberOkNotes.Name = "flowLayoutPanelNumberOkNotes";
            flowLayoutPanelNumberOkNotes.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkNotes.TabIndex = 13;
            // 
            // lbNotes
            // 
            lbNotes.ForeColor = System.Drawing.Color.White;
            lbNotes.Location = new System.Drawing.Point(5, 5);
            lbNotes.Margin = new System.Windows.Forms.Padding(5);
            lbNotes.Name = "lbNotes";
            lbNotes.Size = new System.Drawing.Size(108, 23);
            lbNotes.TabIndex = 1;
            lbNotes.Text = "Notes";
            // 
            // txtNotes
            // 
            txtNotes.Location = new System.Drawing.Point(121, 3);
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new System.Drawing.Size(89, 20);
            txtNotes.TabIndex = 2;
            // 
            // flowLayoutPanelNumberOkConfidence
            // 
            flowLayoutPanelNumberOkConfidence.Controls.Add(lbConfidence);
            flowLayoutPanelNumberOkConfidence.Controls.Add(txtConfidence);
            flowLayoutPanelNumberOkConfidence.Location = new System.Drawing.Point(239, 67);
            flowLayoutPanelNumberOkConfidence.Name = "flowLayoutPanelNumberOkConfidence";
            flowLayoutPanelNumberOkConfidence.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkConfidence.TabIndex = 14;
            // 
            // lbConfidence
            // 
            lbConfidence.ForeColor = System.Drawing.Color.White;
            lbConfidence.Location = new System.Drawing.Point(5, 5);
            lbConfidence.Margin = new System.Windows.Forms.Padding(5);
            lbConfidence.Name = "lbConfidence";
            lbConfidence.Size = new System.Drawing.Size(108, 23);
            lbConfidence.TabIndex = 1;
            lbConfidence.Text = "Confidence";
            // 
            // txtConfidence
            // 
            txtConfidence.Location = new System.Drawing.Point(121, 3);
            txtConfidence.Name = "txtConfidence";
            txtConfidence.Size = new System.Drawing.Size(89, 20);
            txtConfidence.TabIndex = 2;
            // 
            // panelANPR
            // 
            panelANPR.Controls.Add(lbPlate);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkCountry);
            panelANPR.Controls.Add(flowLayoutPanel6);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkChannel);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkZone);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkDirection);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkNotes);
            panelANPR.Controls.Add(flowLayoutPanelNumberOkConfidence);
            panelANPR.Location = new System.Drawing.Point(3, 12);
            panelANPR.Name = "panelANPR";
            panelANPR.Size = new System.Drawing.Size(720, 104);
            panelANPR.TabIndex = 81;
            // 
            // flowLayoutPanelNumberOkCountry
            // 
            flowLayoutPanelNumberOkCountry.Controls.Add(lbCountry);
            flowLayoutPanelNumberOkCountry.Controls.Add(txtCountry);
            flowLayoutPanelNumberOkCountry.Location = new System.Drawing.Point(239, 3);
            flowLayoutPanelNumberOkCountry.Name = "flowLayoutPanelNumberOkCountry";
            flowLayoutPanelNumberOkCountry.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkCountry.TabIndex = 8;
            // 
            // lbCountry
            // 
            lbCountry.ForeColor = System.Drawing.Color.White;
            lbCountry.Location = new System.Drawing.Point(5, 5);
            lbCountry.Margin = new System.Windows.Forms.Padding(5);
            lbCountry.Name = "lbCountry";
            lbCountry.Size = new System.Drawing.Size(108, 18);
            lbCountry.TabIndex = 0;
            lbCountry.Text = "Country";
            // 
            // txtCountry
            // 
            txtCountry.Location = new System.Drawing.Point(121, 3);
            txtCountry.Name = "txtCountry";
            txtCountry.Size = new System.Drawing.Size(91, 20);
            txtCountry.TabIndex = 1;
            // 
            // flowLayoutPanel6
            // 
            flowLayoutPanel6.Controls.Add(lbAccess);
            flowLayoutPanel6.Controls.Add(cbAccess);
            flowLayoutPanel6.Location = new System.Drawing.Point(475, 3);
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            flowLayoutPanel6.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanel6.TabIndex = 9;
            // 
            // lbAccess
            // 
            lbAccess.ForeColor = System.Drawing.Color.White;
            lbAccess.Location = new System.Drawing.Point(5, 5);
            lbAccess.Margin = new System.Windows.Forms.Padding(5);
            lbAccess.Name = "lbAccess";
            lbAccess.Size = new System.Drawing.Size(108, 23);
            lbAccess.TabIndex = 0;
            lbAccess.Text = "Access";
            // 
            // cbAccess
            // 
            cbAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAccess.FormattingEnabled = true;
            cbAccess.Location = new System.Drawing.Point(121, 3);
            cbAccess.Name = "cbAccess";
            cbAccess.Size = new System.Drawing.Size(91, 21);
            cbAccess.TabIndex = 1;
            // 
            // flowLayoutPanelNumberOkDirection
            // 
            flowLayoutPanelNumberOkDirection.Controls.Add(lbDirection);
            flowLayoutPanelNumberOkDirection.Controls.Add(cbDirection);
            flowLayoutPanelNumberOkDirection.Location = new System.Drawing.Point(475, 35);
            flowLayoutPanelNumberOkDirection.Name = "flowLayoutPanelNumberOkDirection";
            flowLayoutPanelNumberOkDirection.Size = new System.Drawing.Size(230, 26);
            flowLayoutPanelNumberOkDirection.TabIndex = 12;
            // 
            // lbDirection
            // 
            lbDirection.ForeColor = System.Drawing.Color.White;
            lbDirection.Location = new System.Drawing.Point(5, 5);
            lbDirection.Margin = new System.Windows.Forms.Padding(5);
            lbDirection.Name = "lbDirection";
            lbDirection.Size = new System.Drawing.Size(108, 23);
            lbDirection.TabIndex = 1;
            lbDirection.Text = "Direction";
            // 
            // cbDirection
            // 
            cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDirection.FormattingEnabled = true;
            cbDirection.Location = new System.Drawing.Point(121, 3);
            cbDirection.Name = "cbDirection";
            cbDirection.Size = new System.Drawing.Size(91, 21);
            cbDirection.TabIndex = 2;
            // 
            // searchANPR
            // 
            Controls.Add(panelANPR);
            Name = "searchANPR";
            Size = new System.Drawing.Size(742, 135);
            lbPlate.ResumeLayout(false);
            lbPlate.PerformLayout();
            flowLayoutPanelNumberOkChannel.ResumeLayout(false);
            flowLayoutPanelNumberOkZone.ResumeLayout(false);
            flowLayoutPanelNumberOkNotes.ResumeLayout(false);
            flowLayoutPanelNumberOkNotes.PerformLayout();
            flowLayoutPanelNumberOkConfidence.ResumeLayout(false);
            flowLayoutPanelNumberOkConfidence.PerformLayout();
            panelANPR.ResumeLayout(false);
            flowLayoutPanelNumberOkCountry.ResumeLayout(false);
            flowLayoutPanelNumberOkCountry.PerformLayout();
            flowLayoutPanel6.ResumeLayout(false);
            flowLayoutPanelNumberOkDirection.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
