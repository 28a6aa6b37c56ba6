/*
 * Shows a WPF open-file window around a fileBrowser control and forwards the file name, filter,
 * multiselect, directory and disk-type settings to it. The Load button is enabled only while the
 * browser's file name points to an existing file. The button and a file selection inside the
 * browser run the same check, raise the cancelable FileOk event, then set the result and close.
 * Closing is turned into hiding unless Dispose has run, so the instance survives to be read and
 * reused.
 */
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
    /// Interaction logic for NOpenFileDialog.xaml
    /// </summary>
    public partial class NOpenFileDialog : Window, IDisposable
    {
        public NOpenFileDialog()
        {
            InitializeComponent();
            Title = Translation.text_OpenFile;
            btnCancel.Content = Translation.text_Cancel;
            btnLoad.Content = Translation.text_Load;
        }

        public event CancelEventHandler FileOk;

        /// <summary>
        /// Every handler receives the same CancelEventArgs instance, and setting Cancel on it stops
        /// btnLoad_Click from accepting the file.
        /// </summary>
        protected virtual void OnFileOk(CancelEventArgs e)
        {
            if (FileOk != null) FileOk(this, e);
        }
        #region Properties

        public string FileName
        {
            get
            {
                return fileBrowser.FileName;
            }
            set
            {
                fileBrowser.FileName = value;
            }
        }

        /// <summary>
        /// Read-only here: the list comes from the browser and cannot be preset.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                return fileBrowser.FileNames;
            }
        }

        public bool Multiselect
        {
            get
            {
                return fileBrowser.Multiselect;
            }
            set
            {
                fileBrowser.Multiselect = value;
            }
        }

        public string Filter
        {
            get
            {
                return fileBrowser.Filter;
            }
            set
            {
                fileBrowser.Filter = value;
            }
        }

        public int FilterIndex
        {
            get
            {
                return fileBrowser.FilterIndex;
            }
            set
            {
                fileBrowser.FilterIndex = value;
            }
        }

        public string DefaultExt
        {
            get
            {
                return fileBrowser.DefaultExt;
            }
            set
            {
                fileBrowser.DefaultExt = value;
            }
        }

        public string InitialDirectory
        {
            get
            {
                return fileBrowser.InitialDirectory;
            }
            set
            {
                fileBrowser.InitialDirectory = value;
            }
        }

        public AllowedDiskType DiskTypesAllowed
        {
            get
            {
                return fileBrowser.DiskTypesAllowed;
            }
            set
            {
                fileBrowser.DiskTypesAllowed = value;
            }
        }

        #endregion

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when the name is not an existing file, so the dialog stays open and
            // gives no feedback.
            if (File.Exists(fileBrowser.FileName))
            {
                CancelEventArgs eventArgs = new CancelEventArgs();
                OnFileOk(eventArgs);

                // A FileOk handler that sets Cancel leaves the dialog open and DialogResult
                // unchanged.
                if (eventArgs.Cancel) return;

                DialogResult = true;
                Close();
            }
        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Hides instead of closing until Dispose sets disposing, which keeps the window object
            // and its selection usable after the user closes it.
            if (!disposing)
            {
                e.Cancel = true;
                Hide();
            }

            base.OnClosing(e);
        }

        #region Realization of OpenFileDialog concepts

        /// <summary>
        /// Hides Window.DialogResult. A title-bar close returns false.
        /// </summary>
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

        public bool ShowDialog(Window owner)
        {
            if (owner != null)
                Owner = owner;

            return ShowDialog();
        }

        public new bool ShowDialog()
        {
            Utils.SetLocationAtMonitorCenter(this);

            // Starts disabled; fileBrowser_FileChanged turns it on once the selected name is an
            // existing file.
            btnLoad.IsEnabled = false;
            // The current name is captured before RefreshContent and put back afterwards when
            // non-empty, so a FileName assigned before showing is kept across the refresh.
            string s = FileName;
            fileBrowser.RefreshContent();

            if (!string.IsNullOrEmpty(s)) fileBrowser.FileName = s;
            // An initial directory that is missing or does not exist falls back to the last folder
            // recorded by NFileDialog.
            if (!Directory.Exists(InitialDirectory)) InitialDirectory = Quasaren.Forms.FileDialog.Controls.NFileDialog.LastFolder;
            // Cleared on every show, so cancel or a title-bar close returns false.
            DialogResult = false;
            base.ShowDialog();
            return DialogResult;
        }

        public void Dispose()
        {
            disposing = true;
            Owner = null;
            Close();
        }

        #endregion Realization Of OpenFileDialog Concepts

        /// <summary>
        /// Set only by Dispose; OnClosing reads it to choose between hiding and a real close.
        /// </summary>
        bool disposing = false;

        private void fileBrowser_FileSelected(object sender, EventArgs e)
        {
            // Sends a selection in the browser through the Load button path, so the existence
            // check and the FileOk veto apply to it too.
            btnLoad_Click(this, new RoutedEventArgs());
        }

        private void fileBrowser_FileChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(fileBrowser.FileName) && File.Exists(fileBrowser.FileName)) btnLoad.IsEnabled = true;
            else btnLoad.IsEnabled = false;
        }
    }
}
