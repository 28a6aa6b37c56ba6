/*
 * A borderless, topmost progress window that implements IProgress by forwarding the value, text
 * and state to a ProgressControl. Work that reports through the interface can poll Abort; the
 * Cancel button sets that flag and closes the window.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Forms
{
    public partial class ProgressRecorder : Form, IProgress
    {
        bool isCancel = false;
        bool abort = false;

        public ProgressRecorder()
        {
            InitializeComponent();

            progressControl1.BackColor = BasePalette.Graphite;
            progressControl1.ForeColor = BasePalette.Gainsboro;
            btnCancel.BackColor = BasePalette.DimGray;
            btnCancel.Text = StaticTexts.text_Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel sets Abort so work polling Abort stops, then closes the dialog.
            isCancel = true;
            abort = true;
            this.Close();
        }

        #region Implementation of IProgress

        /// <inheritdoc/>
        public double ProgressValue
        {
            get
            {
                return progressControl1.ProgressValue;
            }
            set
            {
                // The double is truncated to int, so 42.9 shows as 42.
                progressControl1.ProgressValue = (int)value;
            }
        }

        public void SetText(string text)
        {
            progressControl1.SetText(text);
        }
        
        /// <inheritdoc/>
        public string ProgressInfo
        {
            get
            {
                // The getter always returns an empty string. The setter sends the text to the same
                // SetText call as the SetText method.
                return "";
            }
            set
            {                
                progressControl1.SetText(value);
            }
        }

        /// <inheritdoc/>
        public string ProgressState
        {
            get
            {
                return progressControl1.ProgressState;
            }
            set
            {
                progressControl1.ProgressState = value;
            }
        }

        /// <inheritdoc/>
        public bool Abort
        {
            get
            {
                return abort;
            }
            // Abort can also be set from outside, not only by the Cancel button.
            set
            {
                abort = value;
            }
        }

        #endregion //Implementation of IProgress

    }
}
