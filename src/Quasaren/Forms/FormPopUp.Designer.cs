namespace Quasaren.Forms
{
    partial class FormPopUp
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopUp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.okCanceSave1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 420);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(451, 30);
            this.panel1.TabIndex = 0;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.CancelVisable = false;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okCanceSave1.Location = new System.Drawing.Point(235, 0);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.SaveVisable = false;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(216, 30);
            this.okCanceSave1.TabIndex = 0;
            this.okCanceSave1.Load += new System.EventHandler(this.okCanceSave1_Load);
            // 
            // FormPopUp
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(451, 450);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPopUp_FormClosed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private NBase_GUI.Controls.OKCanceSave okCanceSave1;

    }
}
