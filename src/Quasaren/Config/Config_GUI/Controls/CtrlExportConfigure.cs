/*
 * Edits two export settings held in Root.Setup: the server transfer limit, shown in Mb/s, and the
 * new video export flag. SetValues fills the inputs by dividing the stored limit by 1048576, while
 * Save and IsChanged multiply the typed value by the same factor. KeyDown and KeyPress filter what
 * can be typed, and TextChanged keeps the value between 1 and 1000. In client mode the limit box
 * and its labels are hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Base;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System.Threading;
using System.Globalization;


namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public class CtrlExportConfigure : NBaseControl, IClose, ISave
    {
        private NGroupBox ExportNGroupBox;
        private NGroupBox ServerTransferLimitGroupBox;
        private Label UnitLabel;
        private TextBox ServerTransferLimitTextBox;
        private Label InputRequredInfoLabel;
        private NCheckBox CheckboxNewVideoExport;
        private FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// KeyDown sets this and the KeyPress that follows reads it, so the character is dropped
        /// before it reaches the text box.
        /// </summary>
        bool notAllowedKeyEntered = false;
        private const int bitsInMegabit = 1048576;
        private Keys decimalKeyCode = Keys.Oemcomma;                   //default value on polish keyboard 
        private bool handlingServerTransferLimitTextBox = false;

        public CtrlExportConfigure()
        {
            InitializeComponent();

            CultureInfo c = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            if (c.NumberFormat.NumberDecimalSeparator == ".")
                decimalKeyCode = Keys.OemPeriod;
            else
                decimalKeyCode = Keys.Oemcomma;   

            SetTexts();
        }

        #region private methods

        private void SetTexts()
        {
            ExportNGroupBox.Text = StaticTexts.text_exportString;
            ServerTransferLimitGroupBox.Text = StaticTexts.text_serverTransferLimit;
            InputRequredInfoLabel.Text = StaticTexts.text_inputRequred;
            UnitLabel.Text = "Mb/s";

            // The limit group box, its hint label and its unit label share the same client-mode
            // test.
            ServerTransferLimitGroupBox.Visible = !Root.IsClientMode;
            InputRequredInfoLabel.Visible = !Root.IsClientMode;
            UnitLabel.Visible = !Root.IsClientMode;
            CheckboxNewVideoExport.Text = StaticTexts.text_newAviExport;
        }
        #endregion

        #region  Public Members

        /// <summary>
        /// get or set node
        /// </summary>
        public TreeNode Node
        {
            // The getter always returns null and the setter ignores its value.
            get { return null; }
            set { }
        }
       
        /// <summary>
        /// Set configuration to controls input
        /// </summary>
        public void SetValues()
        {
            // For example, a stored limit of 5242880 gives 5, shown as "5.00" or "5,00" depending
            // on the culture.
            var value1 = Root.Setup.ServerTransferLimit / bitsInMegabit;
            ServerTransferLimitTextBox.Text = value1.ToString("F2");
            CheckboxNewVideoExport.Checked = Root.Setup.NewVideoExport;
        }

        #endregion

        #region IClose interface

         public bool IsChanged()
        {
            // Parses with the current culture and scales back, so 2.5 becomes 2621440 before it is
            // compared with the stored limit.
            var value1 = Convert.ToDouble(ServerTransferLimitTextBox.Text) * bitsInMegabit;
            if (value1 != Root.Setup.ServerTransferLimit)
                return true;
            if (Root.Setup.NewVideoExport != CheckboxNewVideoExport.Checked)
                return true;
            return false;
        }

        public bool Reset()
        {
            // Reloads both inputs from Root.Setup, discarding any edits.
            SetValues();
            return true;
        }

        public bool Save()
        {
            var value1 = Convert.ToDouble(ServerTransferLimitTextBox.Text) * bitsInMegabit;
            Root.Setup.ServerTransferLimit = value1;
            Root.Setup.NewVideoExport = CheckboxNewVideoExport.Checked;

            // Setup is written to file as soon as the two values are assigned.
            Root.Setup.SaveToFile();
            return true;
        }

        public string GetInfoChange()
        {
            // Always an empty string.
            return "";
        }
        #endregion

        private void ServerTransferLimitTextBox_KeyDown(object sender, KeyEventArgs e)        
            
        {
            // Cleared on every key, so a rejected key does not block the keys after it.
            notAllowedKeyEntered = false;

            // Only Ctrl on its own exits early, with the flag already cleared, so shortcuts such
            // as copy and paste go through.
            if ((int)Control.ModifierKeys == (int)Keys.Control)
            {
                return;
            }

            // Allows only row digits, numpad digits, Backspace and the culture's decimal key.
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)                        // '1234567890' keys
                && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)           // numpad keys
                && e.KeyCode != Keys.Back                                           // delete
                && e.KeyCode != decimalKeyCode)                                     // separator key
            {
                notAllowedKeyEntered = true;
            }

            // Shift on its own blocks every key, including Shift with a digit, which would type a
            // symbol.
            if ((int)Control.ModifierKeys == (int)Keys.Shift)
                notAllowedKeyEntered = true;


        }

        private void ServerTransferLimitTextBox_KeyPress(object sender, KeyPressEventArgs e)           
        {
            // Marking the press handled keeps the character out of the text box.
            if (notAllowedKeyEntered)
                e.Handled = true;   
        }

        private void ServerTransferLimitTextBox_TextChanged(object sender, EventArgs e)                          
        {
            // Setting Text below raises TextChanged again, and this flag stops that nested call
            // from re-running the clamp.
            if (!handlingServerTransferLimitTextBox)
            {
                handlingServerTransferLimitTextBox = true;
                double x = 0;
                // If parsing fails, x stays 0, so empty or unparsable text is also replaced by the
                // minimum.
                double.TryParse(ServerTransferLimitTextBox.Text, out x);
                var tt = new ToolTip();
                // For example, "0,5" gives 0.5 and becomes "1,0" with a tooltip shown for 3000 ms.
                // "1500" becomes "1000" with no tooltip.
                if (x < 1)
                {
                    if (decimalKeyCode == Keys.OemPeriod)
                        ServerTransferLimitTextBox.Text = "1.0";
                    else
                        ServerTransferLimitTextBox.Text = "1,0";
                    tt.Show(StaticTexts.text_YouCantInputTransferLimitBelow1Mbps, ServerTransferLimitTextBox, 3000);
                }
                else if (x > 1000)
                {
                    ServerTransferLimitTextBox.Text = "1000";
                }
                handlingServerTransferLimitTextBox = false;
            }
        }

        private void ServerTransferLimitGroupBox_Enter(object sender, EventArgs e)
        {
                     
        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ExportNGroupBox = new NGroupBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ServerTransferLimitGroupBox = new NGroupBox();
            InputRequredInfoLabel = new Label();
            UnitLabel = new Label();
            ServerTransferLimitTextBox = new TextBox();
            CheckboxNewVideoExport = new NCheckBox();
            ExportNGroupBox.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ServerTransferLimitGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // ExportNGroupBox
            // 
            ExportNGroupBox.Controls.Add(flowLayoutPanel1);
            ExportNGroupBox.Location = new Point(3, 3);
            ExportNGroupBox.Name = "ExportNGroupBox";
            ExportNGroupBox.Size = new Size(552, 238);
            ExportNGroupBox.TabIndex = 0;
            ExportNGroupBox.TabStop = false;
            ExportNGroupBox.Text = "Export";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(ServerTransferLimitGroupBox);
            flowLayoutPanel1.Controls.Add(CheckboxNewVideoExport);
            flowLayoutPanel1.Location = new Point(16, 30);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(520, 202);
            flowLayoutPanel1.TabIndex = 1;
            flowLayoutPanel1.Paint += new PaintEventHandler(flowLayoutPanel1_Paint);
            // 
            // ServerTransferLimitGroupBox
            // 
            ServerTransferLimitGroupBox.Controls.Add(InputRequredInfoLabel);
            ServerTransferLimitGroupBox.Controls.Add(UnitLabel);
            ServerTransferLimitGroupBox.Controls.Add(ServerTransferLimitTextBox);
            ServerTransferLimitGroupBox.Location = new Point(3, 3);
            ServerTransferLimitGroupBox.Name = "ServerTransferLimitGroupBox";
            ServerTransferLimitGroupBox.Size = new Size(507, 132);
            ServerTransferLimitGroupBox.TabIndex = 0;
            ServerTransferLimitGroupBox.TabStop = false;
            ServerTransferLimitGroupBox.Text = "Server Transfer Limit";
            ServerTransferLimitGroupBox.Enter += new EventHandler(ServerTransferLimitGroupBox_Enter);
            // 
            // InputRequredInfoLabel
            // 
            InputRequredInfoLabel.AutoSize = true;
            InputRequredInfoLabel.ForeColor = Color.FromArgb(255, 128, 128);
            InputRequredInfoLabel.Location = new Point(25, 41);
            InputRequredInfoLabel.Name = "InputRequredInfoLabel";
            InputRequredInfoLabel.Size = new Size(347, 13);
            InputRequredInfoLabel.TabIndex = 6;
            InputRequredInfoLabel.Text = "Input required maximum transfer for this serwer. You can use fraction.";
            // 
            // UnitLabel
            // 
            UnitLabel.AutoSize = true;
            UnitLabel.Location = new Point(134, 83);
            UnitLabel.Name = "UnitLabel";
            UnitLabel.Size = new Size(30, 13);
            UnitLabel.TabIndex = 1;
            UnitLabel.Text = "Mb/s";
            // 
            // ServerTransferLimitTextBox
            // 
            ServerTransferLimitTextBox.Location = new Point(28, 76);
            ServerTransferLimitTextBox.Name = "ServerTransferLimitTextBox";
            ServerTransferLimitTextBox.Size = new Size(100, 21);
            ServerTransferLimitTextBox.TabIndex = 0;
            ServerTransferLimitTextBox.Text = "0";
            ServerTransferLimitTextBox.TextChanged += new EventHandler(ServerTransferLimitTextBox_TextChanged);
            ServerTransferLimitTextBox.KeyDown += new KeyEventHandler(ServerTransferLimitTextBox_KeyDown);
            ServerTransferLimitTextBox.KeyPress += new KeyPressEventHandler(ServerTransferLimitTextBox_KeyPress);
            // 
            // CheckboxNewVideoExport
            // 
            CheckboxNewVideoExport.Location = new Point(3, 141);
            CheckboxNewVideoExport.Name = "CheckboxNewVideoExport";
            CheckboxNewVideoExport.Size = new Size(423, 19);
            CheckboxNewVideoExport.TabIndex = 1;
            CheckboxNewVideoExport.Text = "Export video (beta version)";
            CheckboxNewVideoExport.UseVisualStyleBackColor = true;
            // 
            // CtrlExportConfigure
            // 
            Controls.Add(ExportNGroupBox);
            Name = "CtrlExportConfigure";
            Size = new Size(558, 342);
            ExportNGroupBox.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            ServerTransferLimitGroupBox.ResumeLayout(false);
            ServerTransferLimitGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
