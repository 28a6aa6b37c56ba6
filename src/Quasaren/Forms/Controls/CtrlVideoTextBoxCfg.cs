/*
 * A WinForms user control that shows and edits the position, anchor, colours, enabled flag and
 * pixel-or-percent units of a bound TextBoxConfig. Assigning TextOsd calls OnTextOsdSet, which
 * loads each value into its control. Each control's change handler writes its value back into the
 * object, but only while one is bound. The anchor combo box is bound once to an ElementCollection
 * list. UpdateOffsetRange keeps the X and Y ceilings in line with the selected unit.
 */
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base.Translates;
using Quasaren.Video;
// globalizator
using Quasaren.Globalizator;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Edits a TextBoxConfig in place. Every control change writes straight into the bound object,
    /// and while none is bound the edits change only the controls.
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(false)]
    public class CtrlVideoTextBoxCfg : UserControl
    {
        /// <summary>
        /// Stays null until the first TextOsd assignment, and OnTextOsdSet uses that null to build
        /// and bind the anchor list exactly once.
        /// </summary>
        ElementCollection <TextBoxAnchor> coll = null;
        /// <summary>
        /// Every change handler tests this for null before writing, so with no config bound the
        /// edits stay in the controls.
        /// </summary>
        private Quasaren.Video.TextBoxConfig textOsd = null;

        public CtrlVideoTextBoxCfg()
        {
            // Called before InitializeComponent, so at this point the child control fields are
            // still null.
            Globalizator.Globalizator.TranslateStrings(this, "");

            InitializeComponent();
            groupBoxPos.ForeColor = BasePalette.Gainsboro;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
        }

        public Quasaren.Video.TextBoxConfig TextOsd
        {
            get { return textOsd; }
            // Assigning a config reloads every control from it. The controls' change handlers then
            // fire and write the same values back into the object.
            set 
            { 
                textOsd = value;
                OnTextOsdSet();
            }
        }

        void OnTextOsdSet()
        {
            // The anchor list is built and bound only on the first assignment. Later assignments
            // reuse it and only move the selection.
            if (coll == null)
            {
                comboBoxScale.Items.Clear();
                coll = new ElementCollection<TextBoxAnchor>(typeof(TextBoxAnchor));
                // The handler is detached while DataSource is set, because binding moves the
                // selection to the first list entry. Without this, that first anchor would be
                // written into textOsd before the stored anchor is selected.
                comboBoxScale.SelectedIndexChanged -= comboBoxScale_SelectedIndexChanged;
                comboBoxScale.DataSource = coll;
                comboBoxScale.SelectedIndexChanged += comboBoxScale_SelectedIndexChanged;
                // Any exception from this first selection is swallowed. The same assignment a few
                // lines below has no guard.
                try
                {
                    if (textOsd != null)
                        comboBoxScale.SelectedItem = coll.GetTranslateItem(textOsd.Anchor);
                }
                catch { }
            }
            if (textOsd != null)
            {
                // GetTranslateItem maps a TextBoxAnchor value to its translated list entry;
                // GetItem in comboBoxScale_SelectedIndexChanged maps it back.
                comboBoxScale.SelectedItem = coll.GetTranslateItem(textOsd.Anchor);
                // The ceilings are raised before Value is set because NumericUpDown throws when
                // Value is above Maximum. For example, a stored X of 250 would fail against the
                // percent ceiling of 100.
                numericUpDownPosX.Maximum = 1000;
                numericUpDownPosY.Maximum = 1000;
                // Value also throws when it is below Minimum, which stays 0, so stored coordinates
                // must lie between 0 and 1000.
                numericUpDownPosX.Value = (decimal)textOsd.Position.X;
                numericUpDownPosY.Value = (decimal)textOsd.Position.Y;
                ctrlSelColorBg.SelectedColor = textOsd.ColorBackground;
                ctrlSelColorText.SelectedColor = textOsd.ColorText;
                checkBoxEnabled.Checked = textOsd.Enabled;
                // Checking one radio button unchecks the other, so both CheckedChanged handlers
                // run. Both derive PixelUnits from their own state and agree on the result.
                if (textOsd.PixelUnits)
                    radioButtonPix.Checked = true;
                else
                    radioButtonPercent.Checked = true;
            }
            // Runs even when textOsd is null. If percent mode lowers a ceiling below the current
            // value, NumericUpDown clamps the value, and the ValueChanged handler writes that
            // clamped value back.
            UpdateOffsetRange();
        }

        private void numericUpDownPosX_ValueChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
            {
                // PointF is a struct, so this is a copy. Only X is changed, and the whole point
                // must be assigned back for the change to reach the config.
                PointF point = textOsd.Position;
                point.X = (float)numericUpDownPosX.Value;
                textOsd.Position = point;
            }
        }

        private void numericUpDownPosY_ValueChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
            {
                // Same copy-and-assign pattern as the X handler, keeping the stored X.
                PointF point = textOsd.Position;
                point.Y = (float)numericUpDownPosY.Value;
                textOsd.Position = point;
            }
        }

        private void comboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
            {
                // The list is taken from DataSource here rather than from the field, so the
                // handler reads whatever list is currently bound.
                ElementCollection<TextBoxAnchor> coll = comboBoxScale.DataSource as ElementCollection<TextBoxAnchor>;
                // SelectedItem is null when the list is empty or nothing is selected, and in that
                // case Anchor keeps its current value.
                if (comboBoxScale.SelectedItem != null)
                    textOsd.Anchor = coll.GetItem(comboBoxScale.SelectedItem);
            }
        }

        private void ctrlSelColorText_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
        {
            if (textOsd != null)
                textOsd.ColorText = e.NewColor;
        }

        private void ctrlSelColorBg_SelectedColorChanged(object sender, CtrlSelColor.ColorEventArgs e)
        {
            if (textOsd != null)
                textOsd.ColorBackground = e.NewColor;
        }

        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
                textOsd.Enabled = checkBoxEnabled.Checked;
        }

        private void CtrlVideoTextBoxCfg_Load(object sender, EventArgs e)
        {

        }

        private void radioButtonPix_CheckedChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
                textOsd.PixelUnits = radioButtonPix.Checked;
            UpdateOffsetRange();
        }

        /// <summary>
        /// Writes the inverse of this button's state. After a switch exactly one button is checked,
        /// so this and the pixel handler agree.
        /// </summary>
        private void radioButtonPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (textOsd != null)
                textOsd.PixelUnits = false == radioButtonPercent.Checked;
            UpdateOffsetRange();
        }

        private void checkBoxShadow_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Upper bound for X and Y is 1000 in pixel units and 100 in percent. The lower bound stays
        /// at the NumericUpDown default of 0.
        /// </summary>
        private void UpdateOffsetRange()
        {
            // Percent is the fallback, so the ceiling is 100 while neither radio button is
            // checked, as before the first assignment.
            if (radioButtonPix.Checked == true)
            {
                numericUpDownPosX.Maximum = 1000;
                numericUpDownPosY.Maximum = 1000;
            }
            else
            {
                numericUpDownPosX.Maximum = 100;
                numericUpDownPosY.Maximum = 100;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached before the colours are set to Black here. Any change events raised
        /// during setup find textOsd null and write nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownPosY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPosX = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxPos = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.radioButtonPercent = new System.Windows.Forms.RadioButton();
            this.radioButtonPix = new System.Windows.Forms.RadioButton();
            this.comboBoxScale = new System.Windows.Forms.ComboBox();
            this.labelAnchor = new System.Windows.Forms.Label();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.ctrlSelColorBg = new CtrlSelColor();
            this.ctrlSelColorText = new CtrlSelColor();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosX)).BeginInit();
            this.groupBoxPos.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownPosY
            // 
            this.numericUpDownPosY.Location = new System.Drawing.Point(29, 41);
            this.numericUpDownPosY.Name = "numericUpDownPosY";
            this.numericUpDownPosY.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPosY.TabIndex = 0;
            this.numericUpDownPosY.ValueChanged += new System.EventHandler(this.numericUpDownPosY_ValueChanged);
            // 
            // numericUpDownPosX
            // 
            this.numericUpDownPosX.Location = new System.Drawing.Point(29, 19);
            this.numericUpDownPosX.Name = "numericUpDownPosX";
            this.numericUpDownPosX.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownPosX.TabIndex = 0;
            this.numericUpDownPosX.ValueChanged += new System.EventHandler(this.numericUpDownPosX_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Y";
            // 
            // groupBoxPos
            // 
            this.groupBoxPos.Controls.Add(this.radioButtonPercent);
            this.groupBoxPos.Controls.Add(this.radioButtonPix);
            this.groupBoxPos.Controls.Add(this.label2);
            this.groupBoxPos.Controls.Add(this.label1);
            this.groupBoxPos.Controls.Add(this.numericUpDownPosX);
            this.groupBoxPos.Controls.Add(this.numericUpDownPosY);
            this.groupBoxPos.ForeColor = BasePalette.Gainsboro;
            this.groupBoxPos.Location = new System.Drawing.Point(3, 23);
            this.groupBoxPos.Name = "groupBoxPos";
            this.groupBoxPos.Size = new System.Drawing.Size(187, 67);
            this.groupBoxPos.TabIndex = 2;
            this.groupBoxPos.TabStop = false;
            this.groupBoxPos.Text = "Position [%]";
            // 
            // radioButtonPercent
            // 
            this.radioButtonPercent.AutoSize = true;
            this.radioButtonPercent.Location = new System.Drawing.Point(96, 39);
            this.radioButtonPercent.Name = "radioButtonPercent";
            this.radioButtonPercent.Size = new System.Drawing.Size(39, 17);
            this.radioButtonPercent.TabIndex = 2;
            this.radioButtonPercent.TabStop = true;
            this.radioButtonPercent.Text = "[%]";
            this.radioButtonPercent.UseVisualStyleBackColor = true;
            this.radioButtonPercent.CheckedChanged += new System.EventHandler(this.radioButtonPercent_CheckedChanged);
            // 
            // radioButtonPix
            // 
            this.radioButtonPix.AutoSize = true;
            this.radioButtonPix.Location = new System.Drawing.Point(96, 17);
            this.radioButtonPix.Name = "radioButtonPix";
            this.radioButtonPix.Size = new System.Drawing.Size(44, 17);
            this.radioButtonPix.TabIndex = 2;
            this.radioButtonPix.TabStop = true;
            this.radioButtonPix.Text = "[pix]";
            this.radioButtonPix.UseVisualStyleBackColor = true;
            this.radioButtonPix.CheckedChanged += new System.EventHandler(this.radioButtonPix_CheckedChanged);
            // 
            // comboBoxScale
            // 
            this.comboBoxScale.FormattingEnabled = true;
            this.comboBoxScale.Location = new System.Drawing.Point(6, 96);
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.Size = new System.Drawing.Size(94, 21);
            this.comboBoxScale.TabIndex = 4;
            this.comboBoxScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScale_SelectedIndexChanged);
            // 
            // labelAnchor
            // 
            this.labelAnchor.AutoSize = true;
            this.labelAnchor.Location = new System.Drawing.Point(106, 99);
            this.labelAnchor.Name = "labelAnchor";
            this.labelAnchor.Size = new System.Drawing.Size(41, 13);
            this.labelAnchor.TabIndex = 5;
            this.labelAnchor.Text = "Anchor";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(6, 0);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkBoxEnabled.TabIndex = 6;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // ctrlSelColorBg
            // 
            this.ctrlSelColorBg.Location = new System.Drawing.Point(3, 153);
            this.ctrlSelColorBg.Name = "ctrlSelColorBg";
            this.ctrlSelColorBg.SelectedColor = System.Drawing.Color.Black;
            this.ctrlSelColorBg.Size = new System.Drawing.Size(183, 24);
            this.ctrlSelColorBg.TabIndex = 3;
            this.ctrlSelColorBg.TextDisplay = "Background";
            this.ctrlSelColorBg.Visible = false;
            this.ctrlSelColorBg.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(this.ctrlSelColorBg_SelectedColorChanged);
            // 
            // ctrlSelColorText
            // 
            this.ctrlSelColorText.Location = new System.Drawing.Point(3, 123);
            this.ctrlSelColorText.Name = "ctrlSelColorText";
            this.ctrlSelColorText.SelectedColor = System.Drawing.Color.Black;
            this.ctrlSelColorText.Size = new System.Drawing.Size(183, 24);
            this.ctrlSelColorText.TabIndex = 3;
            this.ctrlSelColorText.TextDisplay = "Text";
            this.ctrlSelColorText.Visible = false;
            this.ctrlSelColorText.SelectedColorChanged += new CtrlSelColor.ColorEventHandler(this.ctrlSelColorText_SelectedColorChanged);
            // 
            // CtrlVideoTextBoxCfg
            // 
            this.BackColor = BasePalette.Graphite;
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.labelAnchor);
            this.Controls.Add(this.comboBoxScale);
            this.Controls.Add(this.ctrlSelColorBg);
            this.Controls.Add(this.ctrlSelColorText);
            this.Controls.Add(this.groupBoxPos);
            this.ForeColor = BasePalette.Gainsboro;
            this.Name = "CtrlVideoTextBoxCfg";
            this.Size = new System.Drawing.Size(199, 180);
            this.Load += new System.EventHandler(this.CtrlVideoTextBoxCfg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPosX)).EndInit();
            this.groupBoxPos.ResumeLayout(false);
            this.groupBoxPos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numericUpDownPosY;
        private System.Windows.Forms.NumericUpDown numericUpDownPosX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBoxPos;
        private CtrlSelColor ctrlSelColorText;
        private CtrlSelColor ctrlSelColorBg;
        private System.Windows.Forms.ComboBox comboBoxScale;
        private System.Windows.Forms.Label labelAnchor;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.RadioButton radioButtonPercent;
        private System.Windows.Forms.RadioButton radioButtonPix;
        private System.ComponentModel.IContainer components = null;
    }
}
