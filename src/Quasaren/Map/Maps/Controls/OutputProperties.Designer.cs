using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Map.Maps.Controls;

partial class OutputProperties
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
		this.groupBox_Output = new NGroupBox();
		this.checkBox_addAddress = new global::System.Windows.Forms.CheckBox();
		this.label_InputNr = new global::System.Windows.Forms.Label();
		this.numericUpDown_OutputNr = new global::System.Windows.Forms.NumericUpDown();
		this.label_Address = new global::System.Windows.Forms.Label();
		this.textBox_address = new NTextBox();
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
		this.groupBox_Map.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.pictureBox_mapBackground)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapHeight)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_map_width)).BeginInit();
		this.panel_Label.SuspendLayout();
		this.groupBox_Icon.SuspendLayout();
		this.groupBox_fontEdit.SuspendLayout();
		this.groupBox_name.SuspendLayout();
		this.groupBox_Output.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputNr)).BeginInit();
		this.SuspendLayout();
		// 
		// ctrlNPicture_icon_background_clean
		// 
		this.ctrlNPicture_icon_background_clean.Visible = false;
		// 
		// ctrlNPicture_setIconBackground
		// 
		this.ctrlNPicture_setIconBackground.Visible = false;
		// 
		// pictureBox_Icon
		// 
		this.pictureBox_Icon.Visible = false;
		// 
		// groupBox_Map
		// 
		this.groupBox_Map.Size = new global::System.Drawing.Size(225, 206);
		this.groupBox_Map.Visible = false;
		this.groupBox_Map.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// textBox_name
		// 
		this.textBox_name.Size = new global::System.Drawing.Size(219, 21);
		// 
		// panel_Label
		// 
		this.panel_Label.Size = new global::System.Drawing.Size(225, 36);
		// 
		// label_Label
		// 
		this.label_Label.Size = new global::System.Drawing.Size(225, 23);
		this.label_Label.Text = "Output";
		this.label_Label.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// groupBox_Icon
		// 
		this.groupBox_Icon.Size = new global::System.Drawing.Size(225, 347);
		this.groupBox_Icon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// groupBox_fontEdit
		// 
		this.groupBox_fontEdit.Size = new global::System.Drawing.Size(225, 91);
		this.groupBox_fontEdit.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// groupBox_name
		// 
		this.groupBox_name.Size = new global::System.Drawing.Size(225, 41);
		this.groupBox_name.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// checkBox_lockProportion
		// 
		this.checkBox_lockProportion.Visible = false;
		this.checkBox_lockProportion.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// checkBox_drawBackGroundAsAIcon
		// 
		this.checkBox_drawBackGroundAsAIcon.Visible = false;
		this.checkBox_drawBackGroundAsAIcon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// groupBox_Output
		// 
		this.groupBox_Output.Controls.Add(this.checkBox_addAddress);
		this.groupBox_Output.Controls.Add(this.label_InputNr);
		this.groupBox_Output.Controls.Add(this.numericUpDown_OutputNr);
		this.groupBox_Output.Controls.Add(this.label_Address);
		this.groupBox_Output.Controls.Add(this.textBox_address);
		this.groupBox_Output.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.groupBox_Output.ForeColor = global::System.Drawing.Color.FromArgb(200,200,201);
		this.groupBox_Output.Location = new global::System.Drawing.Point(0, 721);
		this.groupBox_Output.Name = "groupBox_Output";
		this.groupBox_Output.Size = new global::System.Drawing.Size(225, 98);
		this.groupBox_Output.TabIndex = 5;
		this.groupBox_Output.TabStop = false;
		this.groupBox_Output.Text = "Input";
		this.groupBox_Output.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// checkBox_addAddress
		// 
		this.checkBox_addAddress.AutoSize = true;
		this.checkBox_addAddress.Location = new global::System.Drawing.Point(9, 65);
		this.checkBox_addAddress.Name = "checkBox_addAddress";
		this.checkBox_addAddress.Size = new global::System.Drawing.Size(154, 17);
		this.checkBox_addAddress.TabIndex = 9;
		this.checkBox_addAddress.Text = "Add address to description";
		this.checkBox_addAddress.UseVisualStyleBackColor = true;
		this.checkBox_addAddress.CheckedChanged += new global::System.EventHandler(this.checkBox_addAddress_CheckedChanged);
		this.checkBox_addAddress.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// label_InputNr
		// 
		this.label_InputNr.Location = new global::System.Drawing.Point(22, 41);
		this.label_InputNr.Name = "label_InputNr";
		this.label_InputNr.Size = new global::System.Drawing.Size(113, 19);
		this.label_InputNr.TabIndex = 8;
		this.label_InputNr.Text = "Output number:";
		this.label_InputNr.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
		this.label_InputNr.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// numericUpDown_OutputNr
		// 
		this.numericUpDown_OutputNr.Location = new global::System.Drawing.Point(137, 39);
		this.numericUpDown_OutputNr.Name = "numericUpDown_OutputNr";
		this.numericUpDown_OutputNr.Size = new global::System.Drawing.Size(82, 21);
		this.numericUpDown_OutputNr.TabIndex = 7;
		this.numericUpDown_OutputNr.Minimum = 1;
		this.numericUpDown_OutputNr.ValueChanged += new global::System.EventHandler(this.numericUpDown_InputNr_ValueChanged);
		// 
		// label_Address
		// 
		this.label_Address.AutoSize = true;
		this.label_Address.Location = new global::System.Drawing.Point(21, 16);
		this.label_Address.Name = "label_Address";
		this.label_Address.Size = new global::System.Drawing.Size(50, 13);
		this.label_Address.TabIndex = 6;
		this.label_Address.Text = "Address:";
		this.label_Address.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
		// 
		// textBox_address
		// 
		this.textBox_address.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
		this.textBox_address.Location = new global::System.Drawing.Point(75, 13);
		this.textBox_address.Name = "textBox_address";
		this.textBox_address.Size = new global::System.Drawing.Size(144, 21);
		this.textBox_address.TabIndex = 0;
		this.textBox_address.TextChanged += new global::System.EventHandler(this.textBox_address_TextChanged);
		// 
		// OutputProperties
		// 
		this.Controls.Add(this.groupBox_Output);
		this.Name = "OutputProperties";
		this.Size = new global::System.Drawing.Size(225, 853);
		this.Controls.SetChildIndex(this.panel_Label, 0);
		this.Controls.SetChildIndex(this.groupBox_name, 0);
		this.Controls.SetChildIndex(this.groupBox_Icon, 0);
		this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
		this.Controls.SetChildIndex(this.groupBox_Map, 0);
		this.Controls.SetChildIndex(this.groupBox_Output, 0);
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
		this.groupBox_Output.ResumeLayout(false);
		this.groupBox_Output.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_OutputNr)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private NGroupBox groupBox_Output;
	private global::System.Windows.Forms.CheckBox checkBox_addAddress;
	private global::System.Windows.Forms.Label label_InputNr;
	private global::System.Windows.Forms.NumericUpDown numericUpDown_OutputNr;
	private global::System.Windows.Forms.Label label_Address;
	private NTextBox textBox_address;
}
