/*
 * Edits the message text of an output action in a rich text box. Init loads Config.Message into
 * the box, IsChanged compares the two strings, and Save writes the box back to the config.
 * IsChanged and Save both return false when no action has been set.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using System;
using System.Windows.Forms;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
public partial class CtrlCfgMessage:UserControl, IClose, ISave {
        public IOutputAction OutputAction { get { return outputAction;} set {outputAction = value;} }
        private IOutputAction outputAction;

        public CtrlCfgMessage() {
            InitializeComponent();
            BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            SetTexts();
        }

        private void SetTexts() {
            label_message.Text = StaticTexts.text_message;
        }

        public void Init(IOutputAction action) {
            OutputAction = action;
            SetValues();
        }

        void SetValues() {
            richTextBox_message.Text = outputAction.Config.Message;
        }

        private void richTextBox_message_KeyUp(object sender, KeyEventArgs e) {
            // This matches only when Control is the sole modifier, so Ctrl+Shift+C is ignored, and
            // it copies the whole text rather than the selection.
            if(e.KeyCode == Keys.C && ModifierKeys== Keys.Control) {
                if(!String.IsNullOrWhiteSpace(richTextBox_message.Text)) {
                    // Whitespace-only text is skipped. With copy set to false, the data does not
                    // stay on the clipboard after the application exits, and the call retries up
                    // to five times, 200 ms apart, if the clipboard is busy.
                    Clipboard.SetDataObject(richTextBox_message.Text, false, 5, 200);
                }
            }
        }

        public bool IsChanged() {
            if(outputAction == null) return false;
            if(outputAction.Config.Message != richTextBox_message.Text) return true;
            return false;
        }

        public bool Save() {
            if(outputAction!= null) {
                outputAction.Config.Message = richTextBox_message.Text;
                return true;
            }
            return false;
        }

        /// <summary>
        /// For Try/Exception
        /// </summary>
        public bool Reset() {
            return false;
        }

        /// <summary>
        /// Each read returns a new empty node, and the setter discards the assigned value.
        /// </summary>
        public TreeNode Node { get { return new TreeNode(); } set {}}

        /// <summary>
        /// For Log
        /// </summary>
        public string GetInfoChange() {
            return string.Empty;
        }
    }
