using System;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Forms.NBase_GUI
{
    /// <summary>
    /// Editor window with the OK / Cancel / Save bar along its bottom. Save writes the changes and
    /// keeps the window open; OK writes them, when there are any, and closes; Cancel closes
    /// without writing. Derived editors say whether anything changed and how to write it.
    /// </summary>
    public class NBaseFormWithButtons : NBaseForm
    {
        private readonly OKCanceSave okCanceSave = new OKCanceSave();

        public NBaseFormWithButtons()
        {
            okCanceSave.Dock = DockStyle.Bottom;
            okCanceSave.OkClick += okCanceSave_OkClick;
            okCanceSave.CancelClick += okCanceSave_CancelClick;
            okCanceSave.SaveClick += okCanceSave_SaveClick;
            Controls.Add(okCanceSave);
        }

        /// <summary>
        /// True when the edited content differs from what is stored.
        /// </summary>
        protected virtual bool IsContentChanged()
        {
            return false;
        }

        /// <summary>
        /// Stores the edited content.
        /// </summary>
        protected virtual void SaveChanges()
        {
        }

        private void okCanceSave_OkClick(object sender, EventArgs e)
        {
            if (IsContentChanged()) SaveChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCanceSave_CancelClick(object sender, EventArgs e)
        {
            IsCancel = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okCanceSave_SaveClick(object sender, EventArgs e)
        {
            if (IsContentChanged()) SaveChanges();
        }
    }
}
