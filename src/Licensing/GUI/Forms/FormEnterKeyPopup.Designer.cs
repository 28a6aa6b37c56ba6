namespace Licensing.GUI.Forms
{
    partial class FormEnterKeyPopup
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
            KeyLabel = new System.Windows.Forms.Label();
            KeyTextBox = new System.Windows.Forms.TextBox();
            ConfirmButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            SuspendLayout();
            // 
            // KeyLabel
            // 
            KeyLabel.AutoSize = true;
            KeyLabel.ForeColor = System.Drawing.Color.Gainsboro;
            KeyLabel.Location = new System.Drawing.Point(59, 70);
            KeyLabel.Name = "KeyLabel";
            KeyLabel.Size = new System.Drawing.Size(40, 25);
            KeyLabel.TabIndex = 0;
            KeyLabel.Text = "Key";
            // 
            // KeyTextBox
            // 
            KeyTextBox.Location = new System.Drawing.Point(136, 67);
            KeyTextBox.Name = "KeyTextBox";
            KeyTextBox.Size = new System.Drawing.Size(249, 31);
            KeyTextBox.TabIndex = 1;
            // 
            // ConfirmButton
            // 
            ConfirmButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ConfirmButton.HideText = false;
            ConfirmButton.Location = new System.Drawing.Point(136, 165);
            ConfirmButton.Name = "ConfirmButton";
            ConfirmButton.Size = new System.Drawing.Size(206, 22);
            ConfirmButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            ConfirmButton.TabIndex = 2;
            ConfirmButton.Text = "Confirm";
            ConfirmButton.ToolTipString = "";
            // 
            // FormEnterKeyPopup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            ClientSize = new System.Drawing.Size(478, 233);
            Controls.Add(ConfirmButton);
            Controls.Add(KeyTextBox);
            Controls.Add(KeyLabel);
            Name = "FormEnterKeyPopup";
            Text = "FormEnterKeyPopup";
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label KeyLabel;
        private System.Windows.Forms.TextBox KeyTextBox;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ConfirmButton;
    }
}
