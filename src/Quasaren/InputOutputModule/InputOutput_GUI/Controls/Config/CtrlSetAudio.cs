/*
 * Edits the sound an output action plays: either the buzzer or an audio file, chosen through an
 * embedded ControlPickAudio. Init stores the action and loads the picker with the negated buzzer
 * flag and the audio path. Save reads the picker back and writes through SetAudio with the flag
 * negated again. IsChanged compares both path and buzzer with the configuration. Save dereferences
 * the action without a check, so Init must run first.
 */
using System.Windows.Forms;
using Quasaren.Common.Base.Config;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public partial class CtrlSetAudio : UserControl, IClose, ISave
    {
        private IOutputAction outputAction;
        public IOutputAction OutputAction
        {
            get { return outputAction; }
            set { outputAction = value; }
        }

        /// <summary>
        /// Out-values filled by controlPickAudio.Get in Save; they keep their last values between
        /// calls.
        /// </summary>
        private bool file = false;
        private string filename = string.Empty;

        public CtrlSetAudio()
        {
            InitializeComponent();
            controlPickAudio.BackColor = BasePalette.Graphite;
            controlPickAudio.ForeColor = BasePalette.Gainsboro;
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
        }   
             
        #region IClose Members

        public bool IsChanged()
        {
            if (outputAction == null) return false;
            if (outputAction.Config.AudioPath != controlPickAudio.AudioFilePath) return true;
            if (outputAction.Config.Buzzer != controlPickAudio.Buzzer) return true;
            return false;
		}

        public bool Reset()
        {
            // Reports true without reverting anything.
            return true;
		}

        public TreeNode Node
        {
            get;
            set;
        }

        public string GetInfoChange()
        {
            return string.Empty;
        }
		
		#endregion

        #region ISave Members

        public bool Save()
        {
            // When Get returns false, the configuration is left untouched and Save reports false.
            if (controlPickAudio.Get(ref file, ref filename))
            {
                // The flag is negated as in Init, so the picker's first flag and the
                // configuration's buzzer flag stay opposite in both directions.
                outputAction.Config.SetAudio(!file, filename);
                return true;
            }
            return false;
        }

        #endregion

        public void Init(IOutputAction action)
        {
            OutputAction = action;
            controlPickAudio.Set(!action.Config.Buzzer, action.Config.AudioPath);
        }
    }
}
