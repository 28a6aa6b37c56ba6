/*
 * A property panel for input elements. It builds on SelectedElementProperties: it hides the base
 * icon-background and map controls and adds a docked group for the address, the input number and
 * the add-address flag. SetPrivateValues copies the element's values into these controls. The
 * change handlers write edits back only when the inherited isSetting flag is false. Every read and
 * write goes through the Input cast.
 */
namespace Quasaren.Map.Maps.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Quasaren.Forms.NBase_GUI.Controls;
    using Quasaren.Map.Maps.Elements;

    /// <summary>
    /// Input properties.
    /// </summary>
    public class InputProperties : SelectedElementProperties
    {
        private NGroupBox groupBox_Input;
        private CheckBox checkBox_addAddress;
        private Label label_InputNr;
        private NumericUpDown numericUpDown_InputNr;
        private Label label_Address;
        private NTextBox textBox_address;

        /// <summary>
        /// Starts as "Input". At the end of the constructor it replaces the label text that
        /// InitializeComponent set.
        /// </summary>
        private string text_Input = "Input";

        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputProperties" /> class.
        /// </summary>
        public InputProperties()
        {
            // Runs before InitializeComponent, when this class has not yet created its own child
            // controls. Those controls are translated separately near the end of the constructor.
            Globalizator.Globalizator.TranslateStrings(this,"");

            this.InitializeComponent();

            // Sets again the palette foreground colour that InitializeComponent assigns, so every
            // listed control ends with the palette colour.
            this.groupBox_Map.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_Label.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            this.groupBox_Icon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.groupBox_fontEdit.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.groupBox_name.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBox_lockProportion.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBox_drawBackGroundAsAIcon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.groupBox_Input.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBox_addAddress.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_InputNr.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_Address.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // Only the controls inside groupBox_Input are translated here.
            Globalizator.Globalizator.TranslateControls(this.groupBox_Input);
            // Replaces the "Input" text set in InitializeComponent with text_Input.
            this.label_Label.Text = this.text_Input;
        }

        /// <summary>
        /// Gets the input.
        /// </summary>
        /// <value>The input.</value>
        public InputElement Input
        {
            get
            {
                // The explicit cast throws if Element is not an InputElement. A null Element gives
                // null. Only input elements belong in this panel.
                return (InputElement)this.Element;
            }
        }

        /// <summary>
        /// Sets the private values.
        /// </summary>
        protected override void SetPrivateValues()
        {
            // Needs an element to be set. With a null Element, Input is null and this line throws.
            this.textBox_address.Text = this.Input.Address;
            // InputNr counts from zero but is shown counting from one, so 0 shows as 1. Setting
            // Value outside the control's Minimum and Maximum throws.
            this.numericUpDown_InputNr.Value = this.Input.InputNr + 1;
            // Assigning Checked, Text or Value raises the change handlers below. They write
            // nothing back while isSetting is true.
            this.checkBox_addAddress.Checked = this.Input.AddAddressToDescription;
        }

        private void textBox_address_TextChanged(object sender, EventArgs e)
        {
            // Edits are written back only when isSetting is false and an element is set.
            if (!this.isSetting & this.element != null)
            {
                this.Input.Address = this.textBox_address.Text;
            }
        }

        /// <summary>
        /// The control has Minimum 1 and the default Maximum of 100, so it can show stored values 0
        /// to 99 as 1 to 100.
        /// </summary>
        private void numericUpDown_InputNr_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isSetting & this.element != null)
            {
                // Converts back to zero-based, so a shown 1 is stored as 0.
                this.Input.InputNr = Convert.ToInt32(this.numericUpDown_InputNr.Value - 1);
            }
        }

        private void checkBox_addAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.isSetting & this.element != null)
            {
                this.Input.AddAddressToDescription = this.checkBox_addAddress.Checked;
                // Only this change refreshes the parent. Address and number edits do not.
                this.RefreshParent();
            }
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // Runs whether or not disposing is true, so the base control still releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the base icon and map controls. Each SetChildIndex call moves a control to the
        /// front, so groupBox_Input ends frontmost and panel_Label furthest back.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Input = new NGroupBox();
            this.checkBox_addAddress = new CheckBox();
            this.label_InputNr = new Label();
            this.numericUpDown_InputNr = new NumericUpDown();
            this.label_Address = new Label();
            this.textBox_address = new NTextBox();
            ((ISupportInitialize)this.pictureBox_Icon).BeginInit();
            this.groupBox_Map.SuspendLayout();
            ((ISupportInitialize)this.pictureBox_mapBackground).BeginInit();
            ((ISupportInitialize)this.numericUpDown_mapHeight).BeginInit();
            ((ISupportInitialize)this.numericUpDown_map_width).BeginInit();
            this.panel_Label.SuspendLayout();
            this.groupBox_Icon.SuspendLayout();
            this.groupBox_fontEdit.SuspendLayout();
            this.groupBox_name.SuspendLayout();
            this.groupBox_Input.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_InputNr).BeginInit();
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
            this.groupBox_Map.Location = new System.Drawing.Point(0, 528);
            this.groupBox_Map.Size = new System.Drawing.Size(258, 206);
            this.groupBox_Map.Visible = false;
            this.groupBox_Map.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // textBox_name
            //
            this.textBox_name.Size = new System.Drawing.Size(252, 21);
            //
            // panel_Label
            //
            this.panel_Label.Size = new System.Drawing.Size(258, 36);
            this.panel_Label.TabIndex = 0;
            //
            // label_Label
            //
            this.label_Label.Size = new System.Drawing.Size(258, 33);
            this.label_Label.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_Label.Text = "Input";
            //
            // groupBox_Icon
            //
            this.groupBox_Icon.Size = new System.Drawing.Size(258, 347);
            this.groupBox_Icon.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // groupBox_fontEdit
            //
            this.groupBox_fontEdit.Size = new System.Drawing.Size(258, 104);
            this.groupBox_fontEdit.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // groupBox_name
            //
            this.groupBox_name.Size = new System.Drawing.Size(258, 41);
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
            // groupBox_Input
            //
            this.groupBox_Input.Controls.Add(this.checkBox_addAddress);
            this.groupBox_Input.Controls.Add(this.label_InputNr);
            this.groupBox_Input.Controls.Add(this.numericUpDown_InputNr);
            this.groupBox_Input.Controls.Add(this.label_Address);
            this.groupBox_Input.Controls.Add(this.textBox_address);
            this.groupBox_Input.Dock = DockStyle.Top;
            this.groupBox_Input.ForeColor = System.Drawing.Color.FromArgb(200, 200, 201);
            this.groupBox_Input.Location = new System.Drawing.Point(0, 734);
            this.groupBox_Input.Name = "groupBox_Input";
            this.groupBox_Input.Size = new System.Drawing.Size(258, 98);
            this.groupBox_Input.TabIndex = 4;
            this.groupBox_Input.TabStop = false;
            this.groupBox_Input.Text = "Input";
            this.groupBox_Input.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // checkBox_addAddress
            //
            this.checkBox_addAddress.AutoSize = true;
            this.checkBox_addAddress.Location = new System.Drawing.Point(9, 65);
            this.checkBox_addAddress.Name = "checkBox_addAddress";
            this.checkBox_addAddress.Size = new System.Drawing.Size(154, 17);
            this.checkBox_addAddress.TabIndex = 9;
            this.checkBox_addAddress.Text = "Add address to description";
            this.checkBox_addAddress.UseVisualStyleBackColor = true;
            this.checkBox_addAddress.CheckedChanged += new EventHandler(this.checkBox_addAddress_CheckedChanged);
            this.checkBox_addAddress.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // label_InputNr
            //
            this.label_InputNr.Location = new System.Drawing.Point(22, 41);
            this.label_InputNr.Name = "label_InputNr";
            this.label_InputNr.Size = new System.Drawing.Size(113, 19);
            this.label_InputNr.TabIndex = 8;
            this.label_InputNr.Text = "Input number:";
            this.label_InputNr.TextAlign = ContentAlignment.TopRight;
            this.label_InputNr.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // numericUpDown_InputNr
            //
            this.numericUpDown_InputNr.Location = new System.Drawing.Point(137, 39);
            this.numericUpDown_InputNr.Name = "numericUpDown_InputNr";
            this.numericUpDown_InputNr.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_InputNr.TabIndex = 7;
            this.numericUpDown_InputNr.Minimum = 1;
            this.numericUpDown_InputNr.ValueChanged += new EventHandler(this.numericUpDown_InputNr_ValueChanged);
            //
            // label_Address
            //
            this.label_Address.AutoSize = true;
            this.label_Address.Location = new System.Drawing.Point(21, 16);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new System.Drawing.Size(50, 13);
            this.label_Address.TabIndex = 6;
            this.label_Address.Text = "Address:";
            this.label_Address.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            //
            // textBox_address
            //
            this.textBox_address.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_address.Location = new System.Drawing.Point(75, 13);
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Size = new System.Drawing.Size(144, 21);
            this.textBox_address.TabIndex = 0;
            this.textBox_address.TextChanged += new EventHandler(this.textBox_address_TextChanged);
            //
            // InputProperties
            //
            this.Controls.Add(this.groupBox_Input);
            this.Name = "InputProperties";
            this.Size = new System.Drawing.Size(258, 880);
            this.Controls.SetChildIndex(this.panel_Label, 0);
            this.Controls.SetChildIndex(this.groupBox_name, 0);
            this.Controls.SetChildIndex(this.groupBox_Icon, 0);
            this.Controls.SetChildIndex(this.groupBox_fontEdit, 0);
            this.Controls.SetChildIndex(this.groupBox_Map, 0);
            this.Controls.SetChildIndex(this.groupBox_Input, 0);
            ((ISupportInitialize)this.pictureBox_Icon).EndInit();
            this.groupBox_Map.ResumeLayout(false);
            this.groupBox_Map.PerformLayout();
            ((ISupportInitialize)this.pictureBox_mapBackground).EndInit();
            ((ISupportInitialize)this.numericUpDown_mapHeight).EndInit();
            ((ISupportInitialize)this.numericUpDown_map_width).EndInit();
            this.panel_Label.ResumeLayout(false);
            this.groupBox_Icon.ResumeLayout(false);
            this.groupBox_Icon.PerformLayout();
            this.groupBox_fontEdit.ResumeLayout(false);
            this.groupBox_name.ResumeLayout(false);
            this.groupBox_name.PerformLayout();
            this.groupBox_Input.ResumeLayout(false);
            this.groupBox_Input.PerformLayout();
            ((ISupportInitialize)this.numericUpDown_InputNr).EndInit();
            this.ResumeLayout(false);
        }
    }
}
