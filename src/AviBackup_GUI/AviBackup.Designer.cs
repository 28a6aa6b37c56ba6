namespace AviBackup_GUI
{
    partial class AviBackup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AviBackup));
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.aviBackup1 = new AviBackup_GUI.Controls.AviBackup();
            this.Column_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SuspendLayout();
            // 
            // Column_Camera
            // 
            this.Column_Camera.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.ReadOnly = true;
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // aviBackup1
            // 
            this.aviBackup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.aviBackup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aviBackup1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.aviBackup1.IsExporting = false;
            this.aviBackup1.Location = new System.Drawing.Point(0, 0);
            this.aviBackup1.Name = "aviBackup1";
            this.aviBackup1.Size = new System.Drawing.Size(534, 505);
            this.aviBackup1.TabIndex = 2;
            // 
            // Column_Select
            // 
            this.Column_Select.HeaderText = "Select";
            this.Column_Select.Name = "Column_Select";
            this.Column_Select.ReadOnly = true;
            // 
            // AviBackup
            // 
            this.ClientSize = new System.Drawing.Size(534, 505);
            this.Controls.Add(this.aviBackup1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AviBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AviBackup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AviBackup_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private AviBackup_GUI.Controls.AviBackup aviBackup1;
    }
}
