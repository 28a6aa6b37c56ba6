/*
 * A modal warning dialog: the Next button stays disabled until the user ticks the accept box. Next
 * closes the dialog with DialogResult.OK, and Cancel closes it with DialogResult.Cancel, so a
 * caller using ShowDialog can act on the answer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
	public class ReleaseLocationAsk : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_next;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_cancel;
		private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.CheckBox checkBox_accept;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReleaseLocationAsk()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ctrlNPicture_cancel.BackColor = BasePalette.DimGray;
            ctrlNPicture_next.BackColor = BasePalette.DimGray;

			// This runs after InitializeComponent so that every control already exists when its
			// text is translated.
			Quasaren.Globalizator.Globalizator.TranslateControls(this);
		}		

        private void checkBox_accept_CheckedChanged(object sender, System.EventArgs e)
        {
            // This follows the box both ways, so unticking it disables Next again; the starting
            // Enabled = false comes from InitializeComponent.
            ctrlNPicture_next.Enabled = checkBox_accept.Checked;
        }

        private void ctrlNPicture_next_Click(object sender, System.EventArgs e)
        {
            // The result is set before Close so that the caller of ShowDialog reads OK.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ctrlNPicture_cancel_Click(object sender, System.EventArgs e)
        {
            // Leaving by this button reports Cancel rather than OK.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only during explicit disposal, not from a finalizer.
			if( disposing )
			{				
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseLocationAsk));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_info = new System.Windows.Forms.Label();
            this.checkBox_accept = new System.Windows.Forms.CheckBox();
            this.ctrlNPicture_cancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_next = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(12, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 196);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label_info
            // 
            this.label_info.ForeColor = System.Drawing.Color.Snow;
            this.label_info.Location = new System.Drawing.Point(225, 9);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(284, 135);
            this.label_info.TabIndex = 3;
            this.label_info.Text = "It\'s very dangerus. You have to read this text.\r\n\r\n1) All files will be deleting" +
                ".\r\n2) No rollback options.\r\n3) Device break record.\r\n4) Every player will be di" +
                "sconnect.\r\n5) You leave all data\r\n";
            // 
            // checkBox_accept
            // 
            this.checkBox_accept.AutoSize = true;
            this.checkBox_accept.ForeColor = System.Drawing.Color.Red;
            this.checkBox_accept.Location = new System.Drawing.Point(431, 147);
            this.checkBox_accept.Name = "checkBox_accept";
            this.checkBox_accept.Size = new System.Drawing.Size(63, 17);
            this.checkBox_accept.TabIndex = 4;
            this.checkBox_accept.Text = "Accept.";
            this.checkBox_accept.UseVisualStyleBackColor = true;
            this.checkBox_accept.CheckedChanged += new System.EventHandler(this.checkBox_accept_CheckedChanged);
            // 
            // ctrlNPicture_cancel
            // 
            this.ctrlNPicture_cancel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_cancel.Location = new System.Drawing.Point(458, 193);
            this.ctrlNPicture_cancel.Name = "ctrlNPicture_cancel";
            this.ctrlNPicture_cancel.Size = new System.Drawing.Size(63, 21);
            this.ctrlNPicture_cancel.TabIndex = 2;
            this.ctrlNPicture_cancel.Text = "Cancel";
            this.ctrlNPicture_cancel.ToolTipString = "";
            this.ctrlNPicture_cancel.Click += new System.EventHandler(this.ctrlNPicture_cancel_Click);
            // 
            // ctrlNPicture_next
            // 
            this.ctrlNPicture_next.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_next.Enabled = false;
            this.ctrlNPicture_next.Location = new System.Drawing.Point(228, 193);
            this.ctrlNPicture_next.Name = "ctrlNPicture_next";
            this.ctrlNPicture_next.Size = new System.Drawing.Size(63, 21);
            this.ctrlNPicture_next.TabIndex = 1;
            this.ctrlNPicture_next.Text = "Next";
            this.ctrlNPicture_next.ToolTipString = "";
            this.ctrlNPicture_next.Click += new System.EventHandler(this.ctrlNPicture_next_Click);
            // 
            // ReleaseLocationAsk
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(551, 226);
            this.Controls.Add(this.checkBox_accept);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.ctrlNPicture_cancel);
            this.Controls.Add(this.ctrlNPicture_next);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReleaseLocationAsk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Release Location";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
