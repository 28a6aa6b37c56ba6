using Quasaren.Forms.FileDialog.Controls;
using Quasaren.Forms.FileDialog.Utility;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace Quasaren.Forms.FileDialog
{
    /// <summary>
    /// Interaction logic for NSaveFileDialog.xaml: the save counterpart of NOpenFileDialog.
    /// </summary>
    public partial class NSaveFileDialog : Window, IDisposable
    {
        public NSaveFileDialog()
        {
            InitializeComponent();
            Title = Translation.text_SaveFile;
            btnCancel.Content = Translation.text_Cancel;
            btnSave.Content = Translation.text_Save;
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
            get { return fileBrowser.FileName; }
            set { fileBrowser.FileName = value; }
        }

        public string Filter
        {
            get { return fileBrowser.Filter; }
            set { fileBrowser.Filter = value; }
        }

        public int FilterIndex
        {
            get { return fileBrowser.FilterIndex; }
            set { fileBrowser.FilterIndex = value; }
        }

        /// <summary>
        /// Gets the first pattern of the selected filter, for example "*.txt"; setting selects the
        /// filter that holds the extension.
        /// </summary>
        public string DefaultExt
        {
            get { return fileBrowser.DefaultExt; }
            set { fileBrowser.DefaultExt = value; }
        }

        public string InitialDirectory
        {
            get { return fileBrowser.InitialDirectory; }
            set { fileBrowser.InitialDirectory = value; }
        }

        /// <summary>
        /// Adds the extension of the selected filter to a name typed without one.
        /// </summary>
        public bool AddExtension { get; set; } = true;

        /// <summary>
        /// Asks before an existing file is replaced.
        /// </summary>
        public bool OverwritePrompt { get; set; } = true;

        #endregion

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(fileBrowser.FileName)) return;

            if (AddExtension && !Path.HasExtension(fileBrowser.FileName))
            {
                string ext = DefaultExt;
                if (!string.IsNullOrEmpty(ext)) ext = Path.GetExtension(ext);
                if (!string.IsNullOrEmpty(ext) && ext != ".*") fileBrowser.FileName = fileBrowser.FileName + ext;
            }

            if (OverwritePrompt && File.Exists(fileBrowser.FileName) &&
                System.Windows.MessageBox.Show(this, fileBrowser.FileName, Title, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                return;

            CancelEventArgs eventArgs = new CancelEventArgs();
            OnFileOk(eventArgs);

            if (eventArgs.Cancel) return;

            DialogResult = true;
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // As in the open dialog, closing only hides the window until Dispose.
            if (!disposing)
            {
                e.Cancel = true;
                Hide();
            }

            base.OnClosing(e);
        }

        #region Realization of SaveFileDialog concepts

        public new bool DialogResult { get; set; }

        public bool ShowDialog(Form form)
        {
            if (form != null)
            {
                System.Windows.Interop.WindowInteropHelper owner = new System.Windows.Interop.WindowInteropHelper(this);
                owner.Owner = form.Handle;
            }
            return ShowDialog();
        }

        public new bool ShowDialog()
        {
            Utils.SetLocationAtMonitorCenter(this);

            btnSave.IsEnabled = !string.IsNullOrEmpty(FileName);
            string s = FileName;
            fileBrowser.RefreshContent();

            if (!string.IsNullOrEmpty(s)) fileBrowser.FileName = s;
            if (!Directory.Exists(InitialDirectory)) InitialDirectory = NFileDialog.LastFolder;
            base.ShowDialog();
            return DialogResult;
        }

        public void Dispose()
        {
            disposing = true;
            Owner = null;
            Close();
        }

        #endregion

        bool disposing = false;

        private void fileBrowser_FileSelected(object sender, EventArgs e)
        {
            btnSave_Click(this, new RoutedEventArgs());
        }

        private void fileBrowser_FileChanged(object sender, EventArgs e)
        {
            btnSave.IsEnabled = !string.IsNullOrEmpty(fileBrowser.FileName);
        }
    }
}
