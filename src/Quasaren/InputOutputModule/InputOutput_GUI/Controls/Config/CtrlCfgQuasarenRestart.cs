/*
 * Edits an output action's restart setting: restart instantly, or after a delay in seconds. Init
 * stores the action and copies its config into two radio buttons and a spin box. IsChanged
 * compares those controls with the config, and Save writes them back into the same config object.
 * Until Init receives an action, IsChanged and Save return false and change nothing.
 */
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public class CtrlCfgQUASARENRestart : UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave
    {
        /// <summary>
        /// Null until Init is called; every config read and write in this control goes through it.
        /// </summary>
        private IOutputAction outputAction;

        private System.ComponentModel.IContainer components = null;
        private Label labelRestart;
        private RadioButton radioButtonInstantly;
        private RadioButton radioButtonAfter;
        private NumericUpDown numericUpDownSeconds;
        private Label labelSeconds;

        public IOutputAction OutputAction 
        { 
            get => outputAction;
            set => outputAction = value;
        }

        public TreeNode Node 
        {
            // Each get returns a new empty node and each set discards its value, so nothing
            // assigned here is kept.
            get => new TreeNode();
            set
            {

            }
        }

        public CtrlCfgQUASARENRestart()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the palette colours and localized texts replace
            // the designer values.
            BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            SetTexts();
        }

        public void Init(IOutputAction outputAction)
        {
            // Assigned before SetValues, because SetValues reads the field directly.
            OutputAction = outputAction;

            SetValues();
        }

        public bool IsChanged()
        {
            if (OutputAction == null) return false; 

            // The delay counts as a change only while "After" is checked, so editing the seconds
            // with "Instantly" selected is not reported, although Save still stores it.
            if (OutputAction.Config.ShutdownQUASAREN_IsInstantly != radioButtonInstantly.Checked || 
                (radioButtonAfter.Checked && OutputAction.Config.ShutdownQUASAREN_delay_time != (int)numericUpDownSeconds.Value))
                return true;

            return false;
        }

        public bool Reset()
        {
            return false;
        }

        public string GetInfoChange()
        {
            return string.Empty;
        }

        public bool Save()
        {
            if (OutputAction == null) return false;

            OutputAction.Config.ShutdownQUASAREN_IsInstantly = radioButtonInstantly.Checked; 
            // The delay is stored even when "Instantly" is chosen, so the last entered seconds
            // survive a switch back to "After".
            OutputAction.Config.ShutdownQUASAREN_delay_time = (int)numericUpDownSeconds.Value;

            return true;
        }

        private void SetValues()
        {
            // Expects a non-null action, so Init must not be passed null. The spin box keeps its
            // default 0 to 100 range, so a stored delay outside it throws here.
            radioButtonInstantly.Checked = outputAction.Config.ShutdownQUASAREN_IsInstantly;
            // Set explicitly to the inverse, because clearing Instantly alone would leave neither
            // button checked; this way exactly one is selected.
            radioButtonAfter.Checked = !outputAction.Config.ShutdownQUASAREN_IsInstantly;

            // The stored int converts implicitly to the decimal Value, so a stored 30 shows as 30
            // and Save's (int) cast writes 30 back.
            numericUpDownSeconds.Value = outputAction.Config.ShutdownQUASAREN_delay_time;
        }

        private void SetTexts()
        {
            labelRestart.Text = Common.Static.StaticTexts.text_restartMode;
            radioButtonInstantly.Text = Common.Static.StaticTexts.text_shutdownMode_instant;
            radioButtonAfter.Text = Common.Static.StaticTexts.text_shutdownMode_delayed;
            labelSeconds.Text = Common.Static.StaticTexts.text_shutdownMode_second;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and base.Dispose
            // alone releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The seconds box shares a row with the After button, and BeginInit/EndInit hold back its
        /// property changes until setup ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRestart = new System.Windows.Forms.Label();
            this.radioButtonInstantly = new System.Windows.Forms.RadioButton();
            this.radioButtonAfter = new System.Windows.Forms.RadioButton();
            this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
            this.labelSeconds = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRestart
            // 
            this.labelRestart.AutoSize = true;
            this.labelRestart.Location = new System.Drawing.Point(24, 20);
            this.labelRestart.Name = "labelRestart";
            this.labelRestart.Size = new System.Drawing.Size(70, 13);
            this.labelRestart.TabIndex = 0;
            this.labelRestart.Text = "Restart mode";
            // 
            // radioButtonInstantly
            // 
            this.radioButtonInstantly.AutoSize = true;
            this.radioButtonInstantly.Location = new System.Drawing.Point(27, 58);
            this.radioButtonInstantly.Name = "radioButtonInstantly";
            this.radioButtonInstantly.Size = new System.Drawing.Size(64, 17);
            this.radioButtonInstantly.TabIndex = 1;
            this.radioButtonInstantly.TabStop = true;
            this.radioButtonInstantly.Text = "Instantly";
            this.radioButtonInstantly.UseVisualStyleBackColor = true;
            // 
            // radioButtonAfter
            // 
            this.radioButtonAfter.AutoSize = true;
            this.radioButtonAfter.Location = new System.Drawing.Point(27, 81);
            this.radioButtonAfter.Name = "radioButtonAfter";
            this.radioButtonAfter.Size = new System.Drawing.Size(47, 17);
            this.radioButtonAfter.TabIndex = 2;
            this.radioButtonAfter.TabStop = true;
            this.radioButtonAfter.Text = "After";
            this.radioButtonAfter.UseVisualStyleBackColor = true;
            // 
            // numericUpDownSeconds
            // 
            this.numericUpDownSeconds.Location = new System.Drawing.Point(139, 81);
            this.numericUpDownSeconds.Name = "numericUpDownSeconds";
            this.numericUpDownSeconds.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownSeconds.TabIndex = 3;
            // 
            // labelSeconds
            // 
            this.labelSeconds.AutoSize = true;
            this.labelSeconds.Location = new System.Drawing.Point(188, 85);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(12, 13);
            this.labelSeconds.TabIndex = 4;
            this.labelSeconds.Text = "s";
            // 
            // CtrlCfgQUASARENRestart
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.labelSeconds);
            this.Controls.Add(this.numericUpDownSeconds);
            this.Controls.Add(this.radioButtonAfter);
            this.Controls.Add(this.radioButtonInstantly);
            this.Controls.Add(this.labelRestart);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "CtrlCfgQUASARENRestart";
            this.Size = new System.Drawing.Size(400, 200);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
