/*
 * Lets the user pick the two ends of a backup or restore. The IsExport setter switches the layout.
 * Export mode fixes the source to the configuration directory and asks for a destination folder.
 * Import mode asks for a backup file and fixes the destination to the configuration directory.
 * Each successful pick writes the path into its text box and raises FileSelect with that path.
 * SourcePath and DestinationPath read the text boxes back.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.BackUpWriter.BackUpWriter_GUI
{
    public partial class CtrlBackupPathBrowser : NBaseControl
    {
        public string SourcePath => txtSourcePath.Text;
        public string DestinationPath => txtDestinationPath.Text;

        /// <summary>
        /// The constructor calls neither mode method, so the text boxes keep their designer state
        /// until IsExport is assigned.
        /// </summary>
        private bool isExport = false;
        public CtrlBackupPathBrowser()
        {
            InitializeComponent();
            SetTexts();
        }

        private void SetTexts()
        {
            lbSource.Text = StaticTexts.text_source;
            lbDest.Text = StaticTexts.text_destination;
            btnSourcePath.Text = StaticTexts.text_browse;
            btnDestinationPath.Text = StaticTexts.text_browse;
        }

        public bool IsExport
        {
            get { return isExport; }
            set
            {
                isExport = value;
                if (isExport)
                    Initialize_ExportMode();
                else
                    Initialize_ImportMode();
            }
        }

        private void Initialize_ImportMode()
        {
            // The source box is read-only, so in import mode it is filled only through the browse
            // button.
            txtSourcePath.ReadOnly = true;
            btnSourcePath.Visible = true;
            txtDestinationPath.Text = Paths.ConfigurationDirectory;
            txtDestinationPath.ReadOnly = true;
            btnDestinationPath.Visible = false;
        }

        private void Initialize_ExportMode()
        {
            txtSourcePath.Text = Paths.ConfigurationDirectory;
            txtSourcePath.ReadOnly = true;
            btnSourcePath.Visible = false;
            // Clears any destination left from an earlier selection.
            txtDestinationPath.Text = "";
            btnDestinationPath.Visible = true;
        }

        private void btnSourcePath_Click(object sender, EventArgs e)
        {
            using (var dialog = new NOpenFileDialog())
            {
                dialog.Filter = "QUASAREN VSS backup files (*" + ConfigConst.BackupExtention + ")|*" + ConfigConst.BackupExtention;
                if (dialog.ShowDialog())
                {
                    var file = new System.IO.FileInfo(dialog.FileName);
                    // A file that no longer exists or whose extension differs is ignored: the text
                    // box keeps its old value and no event is raised. The == comparison is ordinal
                    // and case-sensitive, so an extension in other letter case does not match.
                    if (file.Exists)
                    {
                        if (file.Extension == ConfigConst.BackupExtention)
                        {
                            txtSourcePath.Text = dialog.FileName;
                            OnFileSelect(new MessageArgument<string>(dialog.FileName));
                        }
                    }
                }
            }
        }

        private void btnDestinationPath_Click(object sender, EventArgs e)
        {
            using (var dialog = new NFolderBrowserDialog())
            {
                if (dialog.ShowDialog())
                {
                    txtDestinationPath.Text = dialog.SelectedPath;
                    OnFileSelect(new MessageArgument<string>(dialog.SelectedPath));
                }
            }
        }

        public event EventHandler<MessageArgument<string>> FileSelect;
        /// <summary>
        /// Raises FileSelect with this control as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        private void OnFileSelect(MessageArgument<string> args)
        {
            FileSelect?.Invoke(this, args);
        }
    }
}
