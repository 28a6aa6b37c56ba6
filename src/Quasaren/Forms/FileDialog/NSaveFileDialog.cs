using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.Forms.FileDialog
{
    /// <summary>
    /// The save dialog of the WinForms windows: WinForms' SaveFileDialog with the members its
    /// callers use; ShowDialog answers whether a file was chosen.
    /// </summary>
    public class NSaveFileDialog : Component
    {
        private readonly SaveFileDialog dialog = new SaveFileDialog();

        public NSaveFileDialog()
        {
            dialog.FileOk += (sender, e) => OnFileOk(e);
        }

        /// <summary>
        /// Raised when Save is accepted. A handler setting Cancel keeps the dialog open.
        /// </summary>
        public event CancelEventHandler FileOk;

        protected virtual void OnFileOk(CancelEventArgs e)
        {
            if (FileOk != null) FileOk(this, e);
        }

        #region Properties

        public string FileName
        {
            get { return dialog.FileName; }
            set { dialog.FileName = value; }
        }

        public string Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }

        public int FilterIndex
        {
            get { return dialog.FilterIndex; }
            set { dialog.FilterIndex = value; }
        }

        /// <summary>
        /// Gets the first pattern of the chosen filter, for example "*.txt" (what was set while
        /// there is no filter); setting gives the extension added to a name typed without one.
        /// </summary>
        public string DefaultExt
        {
            get
            {
                string[] items = (dialog.Filter ?? "").Split('|');
                int i = dialog.FilterIndex * 2 - 1;
                return i > 0 && i < items.Length ? items[i].Split(';')[0].Trim() : dialog.DefaultExt;
            }
            set { dialog.DefaultExt = value; }
        }

        public bool AddExtension
        {
            get { return dialog.AddExtension; }
            set { dialog.AddExtension = value; }
        }

        public string InitialDirectory
        {
            get { return dialog.InitialDirectory; }
            set { dialog.InitialDirectory = value; }
        }

        public string Title
        {
            get { return dialog.Title; }
            set { dialog.Title = value; }
        }

        /// <summary>
        /// Asks before an existing file is replaced.
        /// </summary>
        public bool OverwritePrompt
        {
            get { return dialog.OverwritePrompt; }
            set { dialog.OverwritePrompt = value; }
        }

        /// <summary>
        /// Whether the last ShowDialog ended with a file chosen.
        /// </summary>
        public bool DialogResult { get; set; }

        #endregion

        public bool ShowDialog()
        {
            DialogResult = dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            return DialogResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                dialog.Dispose();
            base.Dispose(disposing);
        }
    }
}
