/*
 * Presents a WPF folder-picking window around a folderTree control and exposes its settings
 * through forwarding properties named like the Windows Forms folder browser's. ShowDialog resets
 * the result, refreshes the tree and runs the window modally. The OK and Cancel buttons set the
 * result and request a close. Closing is turned into hiding unless Dispose has set the disposing
 * flag, so one instance can be shown repeatedly and is torn down only by Dispose.
 */
using Quasaren.Forms.FileDialog.Controls;
using Quasaren.Forms.FileDialog.Utility;
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace Quasaren.Forms.FileDialog
{
    /// <summary>
    /// Interaction logic for NFolderBrowserDialog.xaml
    /// </summary>
    public partial class NFolderBrowserDialog : Window, IDisposable
    {
        /// <summary>
        /// Set only by Dispose; while it is false, OnClosing cancels every close and hides the
        /// window instead.
        /// </summary>
        private bool disposing = false;

        public NFolderBrowserDialog()
        {
            InitializeComponent();
            btnCancel.Content = Translation.text_Cancel;
            btnOk.Content = Translation.text_OK;
            Title = Translation.text_SelectDirectory;
        }

        /// <summary>
        /// RootFolder and SelectedPath both read and write the same CurrentFolder, so setting
        /// either one changes the other.
        /// </summary>
        public string RootFolder { get { return folderTree.CurrentFolder; } set { folderTree.CurrentFolder = value; } }

        public string SelectedPath { get { return folderTree.CurrentFolder; } set { folderTree.CurrentFolder = value; } }
        public string Description { get { return Title; } set { Title = value; } }
        /// <summary>
        /// Same setting as NewFolderAllowed, under the folder-browser name.
        /// </summary>
        public bool ShowNewFolderButton { get { return folderTree.NewFolderAllowed; } set { folderTree.NewFolderAllowed = value; } }

        public bool NewFolderAllowed { get { return folderTree.NewFolderAllowed; } set { folderTree.NewFolderAllowed = value; } }

        public bool DeleteFolderAllowed { get { return folderTree.DeleteFolderAllowed; } set { folderTree.DeleteFolderAllowed = value; } }

        public AllowedDiskType DiskTypesAllowed { get { return folderTree.DiskTypesAllowed; } set { folderTree.DiskTypesAllowed = value; } }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void folderTree_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Cancelling here keeps the window object alive after the user closes it, so its
        /// properties and result can still be read and it can be shown again.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!disposing)
            {
                e.Cancel = true;
                Hide();
            }

            base.OnClosing(e);
        }

        #region Realization of OpenFileDialog concepts

        /// <summary>
        /// Hides Window.DialogResult and is set only by the buttons. Closing from the title bar
        /// returns false.
        /// </summary>
        public new bool DialogResult { get; set; }

        public bool ShowDialog(System.Windows.Forms.Control control)
        {
            if (control != null)
            {
                WindowInteropHelper owner = new WindowInteropHelper(this);
                // Sets Win32 ownership from the Windows Forms control's handle, because a WPF
                // Owner can only be a WPF Window.
                owner.Owner = control.Handle;
            }
            return ShowDialog();
        }

        public bool ShowDialog(System.Windows.Forms.Form form)
        {
            if (form != null)
            {
                WindowInteropHelper owner = new WindowInteropHelper(this);
                owner.Owner = form.Handle;
            }
            return ShowDialog();
        }

        public bool ShowDialog(System.Windows.Window owner)
        {
            if (owner != null)
                Owner = owner;

            return ShowDialog();
        }

        public new bool ShowDialog()
        {
            Utils.SetLocationAtMonitorCenter(this);

            folderTree.RefreshContent();

            // Reset before showing, so a title-bar close, which sets nothing, returns false
            // instead of the previous result.
            DialogResult = false;
            base.ShowDialog();
            return DialogResult;
        }

        public void Dispose()
        {

            disposing = true;
            // The owner is cleared before the real close; disposing is already true, so OnClosing
            // lets this close through.
            Owner = null;

            Close();
        }

        #endregion Realization Of OpenFileDialog Concepts
    }
}
