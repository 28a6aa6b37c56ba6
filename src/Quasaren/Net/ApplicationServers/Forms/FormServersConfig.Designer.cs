namespace Quasaren.Net.ApplicationServers.Forms
{
    partial class FormServersConfig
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlServersConfig1 = new Quasaren.Net.ApplicationServers.Controls.CtrlServersConfig();
            this.SuspendLayout();
            // 
            // ctrlServersConfig1
            // 
            this.ctrlServersConfig1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ctrlServersConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlServersConfig1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.ctrlServersConfig1.Location = new System.Drawing.Point(0, 0);
            this.ctrlServersConfig1.MinimumSize = new System.Drawing.Size(845, 463);
            this.ctrlServersConfig1.Name = "ctrlServersConfig1";
            this.ctrlServersConfig1.Node = new System.Windows.Forms.TreeNode("");
            this.ctrlServersConfig1.Size = new System.Drawing.Size(845, 463);
            this.ctrlServersConfig1.TabIndex = 1;
            // 
            // FormServersConfig
            // 
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(845, 463);
            this.Controls.Add(this.ctrlServersConfig1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FormServersConfig";
            this.ShowIcon = false;
            this.Text = "FormServersConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormServersConfig_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.CtrlServersConfig ctrlServersConfig1;
    }
}
