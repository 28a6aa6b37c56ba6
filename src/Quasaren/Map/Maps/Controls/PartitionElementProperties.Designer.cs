using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Map.Maps.Controls;

partial class PartitionElementProperties
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private global::System.ComponentModel.IContainer? components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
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
		this.groupBox_Partition = new NGroupBox();
		this.numericUpDown_zoneNb = new global::System.Windows.Forms.NumericUpDown();
		this.label6 = new global::System.Windows.Forms.Label();
		this.textBox_Dev = new NTextBox();
		this.lab_dev = new global::System.Windows.Forms.Label();
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
		this.groupBox_Map.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
		this.panel_Label.SuspendLayout();
		this.groupBox_Icon.SuspendLayout();
		this.groupBox_fontEdit.SuspendLayout();
		this.groupBox_name.SuspendLayout();
		this.groupBox_Partition.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_zoneNb)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox_Map
		// 
		this.groupBox_Map.Visible = false;
		this.groupBox_Map.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// groupBox_Partition
		// 
		this.groupBox_Partition.Controls.Add(this.numericUpDown_zoneNb);
		this.groupBox_Partition.Controls.Add(this.label6);
		this.groupBox_Partition.Controls.Add(this.textBox_Dev);
		this.groupBox_Partition.Controls.Add(this.lab_dev);
		this.groupBox_Partition.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.groupBox_Partition.ForeColor = global::System.Drawing.Color.FromArgb(200,200,201);
		this.groupBox_Partition.Location = new global::System.Drawing.Point(0, 721);
		this.groupBox_Partition.Name = "groupBox_Partition";
		this.groupBox_Partition.Size = new global::System.Drawing.Size(247, 89);
		this.groupBox_Partition.TabIndex = 6;
		this.groupBox_Partition.TabStop = false;
		this.groupBox_Partition.Text = "Partition";
		this.groupBox_Partition.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// numericUpDown_zoneNb
		// 
		this.numericUpDown_zoneNb.Location = new global::System.Drawing.Point(36, 60);
		this.numericUpDown_zoneNb.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
		this.numericUpDown_zoneNb.Name = "numericUpDown_zoneNb";
		this.numericUpDown_zoneNb.ReadOnly = true;
		this.numericUpDown_zoneNb.Size = new global::System.Drawing.Size(55, 21);
		this.numericUpDown_zoneNb.TabIndex = 15;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new global::System.Drawing.Point(6, 62);
		this.label6.Name = "label6";
		this.label6.Size = new global::System.Drawing.Size(24, 13);
		this.label6.TabIndex = 14;
		this.label6.Text = "Nb:";
		this.label6.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// textBox_Dev
		// 
		this.textBox_Dev.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
		this.textBox_Dev.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox_Dev.Location = new global::System.Drawing.Point(6, 33);
		this.textBox_Dev.Name = "textBox_Dev";
		this.textBox_Dev.ReadOnly = true;
		this.textBox_Dev.Size = new global::System.Drawing.Size(235, 21);
		this.textBox_Dev.TabIndex = 13;
		// 
		// lab_dev
		// 
		this.lab_dev.AutoSize = true;
		this.lab_dev.Location = new global::System.Drawing.Point(6, 17);
		this.lab_dev.Name = "lab_dev";
		this.lab_dev.Size = new global::System.Drawing.Size(43, 13);
		this.lab_dev.TabIndex = 12;
		this.lab_dev.Text = "Device:";
		this.lab_dev.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// PartitionElementProperties
		// 
		this.AllowDrop = true;
		this.Controls.Add(this.groupBox_Partition);
		this.Name = "PartitionElementProperties";
		this.Size = new global::System.Drawing.Size(247, 813);
		this.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.PartitionElementProperties_DragDrop);
		this.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.PartitionElementProperties_DragEnter);
		this.Controls.SetChildIndex(this.panel_Label, 0);
		this.Controls.SetChildIndex(this.groupBox_name, 0);
		this.Controls.SetChildIndex(this.groupBox_Icon, 0);
		this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
		this.Controls.SetChildIndex(this.groupBox_Map, 0);
		this.Controls.SetChildIndex(this.groupBox_Partition, 0);
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
		this.groupBox_Map.ResumeLayout(false);
		this.groupBox_Map.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).EndInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).EndInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).EndInit();
		this.panel_Label.ResumeLayout(false);
		this.groupBox_Icon.ResumeLayout(false);
		this.groupBox_Icon.PerformLayout();
		this.groupBox_fontEdit.ResumeLayout(false);
		this.groupBox_name.ResumeLayout(false);
		this.groupBox_name.PerformLayout();
		this.groupBox_Partition.ResumeLayout(false);
		this.groupBox_Partition.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_zoneNb)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private NGroupBox groupBox_Partition;
	private global::System.Windows.Forms.NumericUpDown numericUpDown_zoneNb;
	private global::System.Windows.Forms.Label label6;
	private NTextBox textBox_Dev;
	private global::System.Windows.Forms.Label lab_dev;
}
