namespace Quasaren.Config.Config_GUI.Forms
{
    partial class CameraConfigure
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_Cancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_save = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_OK = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.cameraConfigure1 = new Quasaren.Config.Config_GUI.Controls.CameraConfigure();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.ctrlNPicture_Cancel);
            this.panel1.Controls.Add(this.ctrlNPicture_save);
            this.panel1.Controls.Add(this.ctrlNPicture_OK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 287);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(318, 29);
            this.panel1.TabIndex = 10;
            // 
            // ctrlNPicture_Cancel
            // 
            this.ctrlNPicture_Cancel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Cancel.Location = new System.Drawing.Point(159, 3);
            this.ctrlNPicture_Cancel.Name = "ctrlNPicture_Cancel";
            this.ctrlNPicture_Cancel.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_Cancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Cancel.TabIndex = 10;
            this.ctrlNPicture_Cancel.Text = "Cancel";
            this.ctrlNPicture_Cancel.ToolTipString = "";
            this.ctrlNPicture_Cancel.Click += new System.EventHandler(this.ctrlNPicture_Cancel_Click);
            // 
            // ctrlNPicture_save
            // 
            this.ctrlNPicture_save.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_save.Location = new System.Drawing.Point(239, 3);
            this.ctrlNPicture_save.Name = "ctrlNPicture_save";
            this.ctrlNPicture_save.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_save.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_save.TabIndex = 9;
            this.ctrlNPicture_save.Text = "Save";
            this.ctrlNPicture_save.ToolTipString = "";
            this.ctrlNPicture_save.Click += new System.EventHandler(this.ctrlNPicture_save_Click);
            // 
            // ctrlNPicture_OK
            // 
            this.ctrlNPicture_OK.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_OK.Location = new System.Drawing.Point(79, 3);
            this.ctrlNPicture_OK.Name = "ctrlNPicture_OK";
            this.ctrlNPicture_OK.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_OK.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_OK.TabIndex = 8;
            this.ctrlNPicture_OK.Text = "OK";
            this.ctrlNPicture_OK.ToolTipString = "";
            this.ctrlNPicture_OK.Click += new System.EventHandler(this.ctrlNPicture_OK_Click);
            // 
            // cameraConfigure1
            // 
            this.cameraConfigure1.BackColor = System.Drawing.Color.Black;
            this.cameraConfigure1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraConfigure1.ForeColor = System.Drawing.Color.White;
            this.cameraConfigure1.Location = new System.Drawing.Point(0, 0);
            this.cameraConfigure1.Name = "cameraConfigure1";
            this.cameraConfigure1.Node = null;
            this.cameraConfigure1.Size = new System.Drawing.Size(318, 287);
            this.cameraConfigure1.TabIndex = 11;
            // 
            // CameraConfigure
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(318, 316);
            this.Controls.Add(this.cameraConfigure1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CameraConfigure";
            this.Text = "Camera configuration";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Cancel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_save;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_OK;
        private Controls.CameraConfigure cameraConfigure1;
    }
}
