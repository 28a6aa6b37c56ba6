/*
 * Edits the folder where an output action saves its recordings report. Init stores the action and
 * copies its configured path into a read-only text box, so the path can change only through the
 * folder dialog. IsChanged compares the box with the configuration and Save writes the box back.
 * Both return false before Init has been called. A red validation label shows a "not set" text
 * whenever the path is empty.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.Windows.Forms;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
	public partial class CtrlSaveRecordingsReport : UserControl, IClose, ISave
    {
        /// <summary>
        /// Stays null until Init, which keeps IsChanged and Save as no-ops that return false.
        /// </summary>
        private IOutputAction action = null;

        public CtrlSaveRecordingsReport()
        {
            InitializeComponent();
            SetTexts();
        }

        private void SetTexts()
        {
            labelDescription.Text = StaticTexts.text_SaveRecordingReport;
            labelPath.Text = StaticTexts.text_path;
            labelValidation.Text = StaticTexts.text_notSet;
            ButtonSetPath.Text = "...";
        }
        internal void Init(IOutputAction _outputAction)
		{
            action = _outputAction;
            SetControls();
		}
		
        private void SetControls()
        {
            // Assigning Text raises TextChanged when the value differs, which refreshes the
            // validation label for the loaded path.
            nTextBox1.Text = action.Config.RecordingsReportPath;
        }
		
        #region IClose Members

        public bool IsChanged()
        {
            if (action == null) return false;
            if (action.Config.RecordingsReportPath != nTextBox1.Text) return true;
     
            return false;
	    }

        public bool Save()
        {
            if (action != null)
            {
                action.Config.RecordingsReportPath = nTextBox1.Text;
                return true;
            }

            return false;
        }

        public bool Reset()
        {
            // Nothing is reverted; the box keeps its current text.
            return false;
        }

        public System.Windows.Forms.TreeNode Node
        {
            // Each read returns a new empty node, and assigned values are discarded.
            get { return new System.Windows.Forms.TreeNode(); }
            set { }
        }

        public string GetInfoChange()
        {
            return string.Empty;
        }

        #endregion

        private void ButtonSetPath_Click(object sender, EventArgs e)
        {
            global::Quasaren.Forms.FileDialog.NFolderBrowserDialog dlg = new global::Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            // Limits the dialog to the disk types listed as writable.
            dlg.DiskTypesAllowed = Common.Root.DiskTypesForWrite;
            // The box is updated only when the dialog reports a confirmed choice, so cancelling
            // keeps the previous path.
            if(dlg.ShowDialog())
            {
                nTextBox1.Text = dlg.SelectedPath;
            }       
        }

        private void nTextBox1_TextChanged(object sender, EventArgs e)
        {
            // An empty path shows the "not set" text; any other text clears the label.
            if (string.IsNullOrEmpty(nTextBox1.Text))
                labelValidation.Text = StaticTexts.text_notSet;
            else
                labelValidation.Text = "";
        }           
    }
}
