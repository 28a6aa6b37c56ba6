namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
    partial class CreateLocationAsk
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateLocationAsk));
            this.label_1 = new System.Windows.Forms.Label();
            this.label_location = new System.Windows.Forms.Label();
            this.label_error = new System.Windows.Forms.Label();
            this.ctrlNPicture_close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label1 = new System.Windows.Forms.Label();
            this.label_selected_disc = new System.Windows.Forms.Label();
            this.label_system_type = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_free_space = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_nead_space = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_ntfs = new System.Windows.Forms.Label();
            this.label_space_after = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_error_disk_is_to_smal = new System.Windows.Forms.Label();
            this.ctrlNPicture_continue = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_error_isnt_local_disk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_1
            // 
            this.label_1.AutoSize = true;
            this.label_1.Location = new System.Drawing.Point(56, 29);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(184, 13);
            this.label_1.TabIndex = 0;
            this.label_1.Text = "You have to create folder in location: ";
            // 
            // label_location
            // 
            this.label_location.AutoSize = true;
            this.label_location.Location = new System.Drawing.Point(332, 29);
            this.label_location.Name = "label_location";
            this.label_location.Size = new System.Drawing.Size(28, 13);
            this.label_location.TabIndex = 1;
            this.label_location.Text = "path";
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_error.ForeColor = System.Drawing.Color.Red;
            this.label_error.Location = new System.Drawing.Point(267, 42);
            this.label_error.Name = "label_error";
            this.label_error.Size = new System.Drawing.Size(309, 16);
            this.label_error.TabIndex = 2;
            this.label_error.Text = "Error this folder exist. Use other folder names.";
            this.label_error.Visible = false;
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_close.Location = new System.Drawing.Point(462, 199);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new System.Drawing.Size(63, 21);
            this.ctrlNPicture_close.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_close.TabIndex = 3;
            this.ctrlNPicture_close.Text = "close";
            this.ctrlNPicture_close.ToolTipString = "";
            this.ctrlNPicture_close.Visible = false;
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Selected disc: ";
            // 
            // label_selected_disc
            // 
            this.label_selected_disc.AutoSize = true;
            this.label_selected_disc.Location = new System.Drawing.Point(154, 62);
            this.label_selected_disc.Name = "label_selected_disc";
            this.label_selected_disc.Size = new System.Drawing.Size(17, 13);
            this.label_selected_disc.TabIndex = 5;
            this.label_selected_disc.Text = "A:";
            // 
            // label_system_type
            // 
            this.label_system_type.AutoSize = true;
            this.label_system_type.Location = new System.Drawing.Point(147, 86);
            this.label_system_type.Name = "label_system_type";
            this.label_system_type.Size = new System.Drawing.Size(25, 13);
            this.label_system_type.TabIndex = 7;
            this.label_system_type.Text = "Null";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(74, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "System type:";
            // 
            // label_free_space
            // 
            this.label_free_space.Location = new System.Drawing.Point(177, 134);
            this.label_free_space.Name = "label_free_space";
            this.label_free_space.Size = new System.Drawing.Size(89, 13);
            this.label_free_space.TabIndex = 9;
            this.label_free_space.Text = "0";
            this.label_free_space.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(109, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Now:";
            // 
            // label_nead_space
            // 
            this.label_nead_space.Location = new System.Drawing.Point(177, 147);
            this.label_nead_space.Name = "label_nead_space";
            this.label_nead_space.Size = new System.Drawing.Size(89, 13);
            this.label_nead_space.TabIndex = 11;
            this.label_nead_space.Text = "0";
            this.label_nead_space.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(105, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Nead:";
            // 
            // label_ntfs
            // 
            this.label_ntfs.AutoSize = true;
            this.label_ntfs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_ntfs.ForeColor = System.Drawing.Color.Red;
            this.label_ntfs.Location = new System.Drawing.Point(199, 83);
            this.label_ntfs.Name = "label_ntfs";
            this.label_ntfs.Size = new System.Drawing.Size(292, 16);
            this.label_ntfs.TabIndex = 12;
            this.label_ntfs.Text = "File system must be NTFS. Check file system.";
            this.label_ntfs.Visible = false;
            // 
            // label_space_after
            // 
            this.label_space_after.Location = new System.Drawing.Point(177, 158);
            this.label_space_after.Name = "label_space_after";
            this.label_space_after.Size = new System.Drawing.Size(89, 15);
            this.label_space_after.TabIndex = 14;
            this.label_space_after.Text = "0";
            this.label_space_after.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(107, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "After :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(74, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Space [ MB ]";
            // 
            // label_error_disk_is_to_smal
            // 
            this.label_error_disk_is_to_smal.AutoSize = true;
            this.label_error_disk_is_to_smal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_error_disk_is_to_smal.ForeColor = System.Drawing.Color.Red;
            this.label_error_disk_is_to_smal.Location = new System.Drawing.Point(211, 173);
            this.label_error_disk_is_to_smal.Name = "label_error_disk_is_to_smal";
            this.label_error_disk_is_to_smal.Size = new System.Drawing.Size(103, 16);
            this.label_error_disk_is_to_smal.TabIndex = 16;
            this.label_error_disk_is_to_smal.Text = "Disc is to smal.";
            this.label_error_disk_is_to_smal.Visible = false;
            // 
            // ctrlNPicture_continue
            // 
            this.ctrlNPicture_continue.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_continue.Location = new System.Drawing.Point(532, 199);
            this.ctrlNPicture_continue.Name = "ctrlNPicture_continue";
            this.ctrlNPicture_continue.Size = new System.Drawing.Size(63, 21);
            this.ctrlNPicture_continue.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_continue.TabIndex = 17;
            this.ctrlNPicture_continue.Text = "Continue";
            this.ctrlNPicture_continue.ToolTipString = "";
            this.ctrlNPicture_continue.Click += new System.EventHandler(this.ctrlNPicture_continue_Click);
            // 
            // label_error_isnt_local_disk
            // 
            this.label_error_isnt_local_disk.AutoSize = true;
            this.label_error_isnt_local_disk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_error_isnt_local_disk.ForeColor = System.Drawing.Color.Red;
            this.label_error_isnt_local_disk.Location = new System.Drawing.Point(169, 199);
            this.label_error_isnt_local_disk.Name = "label_error_isnt_local_disk";
            this.label_error_isnt_local_disk.Size = new System.Drawing.Size(287, 16);
            this.label_error_isnt_local_disk.TabIndex = 18;
            this.label_error_isnt_local_disk.Text = "Isn't local disc or device not be ready now.";
            this.label_error_isnt_local_disk.Visible = false;
            // 
            // CreateLocationAsk
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(607, 229);
            this.Controls.Add(this.label_error_isnt_local_disk);
            this.Controls.Add(this.ctrlNPicture_continue);
            this.Controls.Add(this.label_error_disk_is_to_smal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label_space_after);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label_ntfs);
            this.Controls.Add(this.label_nead_space);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_free_space);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_system_type);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_selected_disc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrlNPicture_close);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.label_location);
            this.Controls.Add(this.label_1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CreateLocationAsk";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create location ask";
            this.Load += new System.EventHandler(this.CreateLocationAsk_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.Label label_location;
        private System.Windows.Forms.Label label_error;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_selected_disc;
        private System.Windows.Forms.Label label_system_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_free_space;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_nead_space;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_ntfs;
        private System.Windows.Forms.Label label_space_after;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_error_disk_is_to_smal;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_continue;
        private System.Windows.Forms.Label label_error_isnt_local_disk;
    }
}
