/*
 * Wraps CtrlFileOvewrite as a dialog. Each of the Yes, No and Cancel buttons sets the matching
 * DialogResult, which in WinForms closes a modally shown form. The caller sets CopiedFile before
 * showing the form and afterwards reads OverwriteAll to learn whether the Overwrite all box was
 * ticked.
 */
using System;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI.Forms
{
    public partial class FormFileOverwrite : NBaseForm
    {
        /// <summary>
        /// Reads the check box state each time it is called rather than storing it.
        /// </summary>
        public bool OverwriteAll
        {
            get
            {
                return ctrlFileOvewrite1.OverwriteCheckBox.Checked;
            }
        }
        /// <summary>
        /// This property is write-only. A blank name leaves the control's label at its prefix text.
        /// </summary>
        public string CopiedFile
        {
            set
            {
                ctrlFileOvewrite1.FileName = value;
            }
        }
        public FormFileOverwrite()
        {
            InitializeComponent();

            ctrlFileOvewrite1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            // Dispose detaches these same three handlers before disposing components.
            ctrlFileOvewrite1.YesNoCancel.YesClick += YesNoCancel_YesClick;
            ctrlFileOvewrite1.YesNoCancel.NoClick += YesNoCancel_NoClick;
            ctrlFileOvewrite1.YesNoCancel.CancelClick += YesNoCancel_CancelClick;
        }

        private void YesNoCancel_CancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void YesNoCancel_NoClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void YesNoCancel_YesClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ctrlFileOvewrite1.YesNoCancel.YesClick -= YesNoCancel_YesClick;
                ctrlFileOvewrite1.YesNoCancel.NoClick -= YesNoCancel_NoClick;
                ctrlFileOvewrite1.YesNoCancel.CancelClick -= YesNoCancel_CancelClick;

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
