using Quasaren.Forms.NBase_GUI.Controls;
namespace Quasaren.Forms.Controls.Playing
{
	partial class SpeedControl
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
			this.nTrackBar1 = new Quasaren.Forms.Controls.Playing.NTrackBar();
			this.SuspendLayout();
			// 
			// nTrackBar1
			// 
			this.nTrackBar1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			this.nTrackBar1.Location = new System.Drawing.Point(19, 4);
			this.nTrackBar1.Name = "nTrackBar1";
			this.nTrackBar1.Size = new System.Drawing.Size(339, 45);
			this.nTrackBar1.Speed = 1;
			this.nTrackBar1.TabIndex = 2;
			// 
			// SpeedControl
			// 
			this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
			this.Controls.Add(this.nTrackBar1);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "SpeedControl";
			this.Size = new System.Drawing.Size(361, 54);
			this.ResumeLayout(false);
		}
		#endregion

		private NTrackBar nTrackBar1;
	}
}
