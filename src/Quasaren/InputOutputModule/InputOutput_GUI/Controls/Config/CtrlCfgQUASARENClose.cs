/*
 * Edits the shutdown settings of an output action: instant, or delayed by a number of seconds.
 * Init copies Config.ShutdownQUASAREN_IsInstantly into the two radio buttons and the delay into
 * the spinner. IsChanged compares both values back, and Save writes both, casting the spinner's
 * decimal to int.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using System.Windows.Forms;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
public partial class CtrlCfgQUASARENClose:UserControl, IClose, ISave {
        public IOutputAction OutputAction { get { return outputAction;} set {outputAction = value;} }
        private IOutputAction outputAction;
        public CtrlCfgQUASARENClose() {
            InitializeComponent();
            BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            ISetTexts();
        }

        private void ISetTexts() {
            radioButtonInstant.Text = StaticTexts.text_shutdownMode_instant;
            radioButtonAfter.Text =   StaticTexts.text_shutdownMode_delayed;
            labelSec.Text =   StaticTexts.text_shutdownMode_second;
            labelShutdown.Text =   StaticTexts.text_shutdownMode_title;
        }

        public void Init(IOutputAction action) {
            OutputAction = action;
            SetValues();
        }

        void SetValues() {
            // The spinner keeps the NumericUpDown default range of 0 to 100, so a stored delay
            // outside that range makes this assignment throw ArgumentOutOfRangeException.
            numericUpDownSecond.Value = outputAction.Config.ShutdownQUASAREN_delay_time;
            radioButtonInstant.Checked=outputAction.Config.ShutdownQUASAREN_IsInstantly;
            // The buttons get opposite values, so after Init exactly one is checked: IsInstantly
            // false with delay 30 checks After and shows 30.
            radioButtonAfter.Checked = !outputAction.Config.ShutdownQUASAREN_IsInstantly;
        }

        /// <summary>
        /// The mode and the delay are both compared.
        /// </summary>
        public bool IsChanged() {
            if(outputAction == null) return false;
            if(outputAction.Config.ShutdownQUASAREN_IsInstantly!= radioButtonInstant.Checked) return true;
            // The delay is compared even in instant mode, so changing the seconds while Instant is
            // chosen still counts as a change.
            if(outputAction.Config.ShutdownQUASAREN_delay_time != (int)numericUpDownSecond.Value) return true;
            return false;
        }

        public bool Save() {
            if(outputAction != null) {
                outputAction.Config.ShutdownQUASAREN_IsInstantly = radioButtonInstant.Checked;
                outputAction.Config.ShutdownQUASAREN_delay_time = (int)numericUpDownSecond.Value;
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
        /// Each read returns a new empty node, and the setter ignores its value.
        /// </summary>
        public TreeNode Node { get { return new TreeNode(); } set { } }

        /// <summary>
        /// For Log
        /// </summary>
        public string GetInfoChange() {
            return string.Empty;
        }
    }
