using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Where an action's snapshots or report go, as its config keeps it: the snapshot window, a
    /// folder on disk, an FTP path, e-mail recipients, and the name the files take instead of the
    /// camera's. Derived controls put their picker above these options.
    /// </summary>
    public abstract class CtrlCfgSnapshotTargets : UserControl, IClose, ISave
    {
        protected IOutputAction outputAction;

        protected TableLayoutPanel tableLayout;
        private CheckBox checkBoxShowWindow;
        private CheckBox checkBoxDisk;
        private NTextBox textBoxLocalPath;
        private CtrlNPicture btnLocalPath;
        private CheckBox checkBoxFtp;
        private NTextBox textBoxFtpPath;
        protected CheckBox checkBoxEmail;
        private NTextBox textBoxEmails;
        private NTextBox textBoxAlternativeName;

        protected CtrlCfgSnapshotTargets()
        {
            InitializeComponent();
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            btnLocalPath.BackColor = BasePalette.DimGray;
        }

        public IOutputAction OutputAction
        {
            get { return outputAction; }
            set
            {
                outputAction = value;
                SetValues();
            }
        }

        protected virtual void SetValues()
        {
            ActionConfig config = outputAction.Config;
            checkBoxShowWindow.Checked = config.ShowSnapshotWindow;
            checkBoxDisk.Checked = config.WriteOnDisk;
            textBoxLocalPath.Text = config.LocalPath ?? "";
            checkBoxFtp.Checked = config.SendToFtp;
            textBoxFtpPath.Text = config.FTPRemotePath ?? "";
            checkBoxEmail.Checked = config.SendWithEmail;
            textBoxEmails.Text = string.Join("; ", config.EmailList ?? new List<string>());
            textBoxAlternativeName.Text = config.AlternativeName ?? "";
        }

        /// <summary>The recipients typed, split at ';' or ','.</summary>
        private List<string> Emails
        {
            get { return textBoxEmails.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim()).Where(e => e != "").ToList(); }
        }

        public virtual bool IsChanged()
        {
            if (outputAction == null) return false;
            ActionConfig config = outputAction.Config;
            return config.ShowSnapshotWindow != checkBoxShowWindow.Checked
                || config.WriteOnDisk != checkBoxDisk.Checked
                || (config.LocalPath ?? "") != textBoxLocalPath.Text
                || config.SendToFtp != checkBoxFtp.Checked
                || (config.FTPRemotePath ?? "") != textBoxFtpPath.Text
                || config.SendWithEmail != checkBoxEmail.Checked
                || !(config.EmailList ?? new List<string>()).SequenceEqual(Emails)
                || (config.AlternativeName ?? "") != textBoxAlternativeName.Text;
        }

        public virtual bool Save()
        {
            ActionConfig config = outputAction.Config;
            config.ShowSnapshotWindow = checkBoxShowWindow.Checked;
            config.WriteOnDisk = checkBoxDisk.Checked;
            config.LocalPath = textBoxLocalPath.Text;
            config.SendToFtp = checkBoxFtp.Checked;
            config.FTPRemotePath = textBoxFtpPath.Text;
            config.SendWithEmail = checkBoxEmail.Checked;
            config.EmailList = Emails;
            config.AlternativeName = textBoxAlternativeName.Text;
            return true;
        }

        public bool Reset()
        {
            return false;
        }

        public TreeNode Node { get { return new TreeNode(); } set { } }

        public string GetInfoChange()
        {
            return "";
        }

        private void btnLocalPath_Click(object sender, EventArgs e)
        {
            global::Quasaren.Forms.FileDialog.NFolderBrowserDialog dlg = new global::Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.DiskTypesAllowed = Common.Root.DiskTypesForWrite;
            if (dlg.ShowDialog())
                textBoxLocalPath.Text = dlg.SelectedPath;
        }

        private static Label NewLabel(string text)
        {
            return new Label { AutoSize = true, Text = text, Anchor = AnchorStyles.Left };
        }

        private void InitializeComponent()
        {
            tableLayout = new TableLayoutPanel();
            checkBoxShowWindow = new CheckBox();
            checkBoxDisk = new CheckBox();
            textBoxLocalPath = new NTextBox();
            btnLocalPath = new CtrlNPicture();
            checkBoxFtp = new CheckBox();
            textBoxFtpPath = new NTextBox();
            checkBoxEmail = new CheckBox();
            textBoxEmails = new NTextBox();
            textBoxAlternativeName = new NTextBox();
            tableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayout: the derived control's picker goes in row 0
            // 
            tableLayout.ColumnCount = 3;
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayout.Dock = DockStyle.Fill;
            tableLayout.Name = "tableLayout";
            tableLayout.RowCount = 7;
            tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            for (int i = 1; i < 7; i++)
                tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // 
            // checkBoxShowWindow
            // 
            checkBoxShowWindow.AutoSize = true;
            checkBoxShowWindow.Name = "checkBoxShowWindow";
            checkBoxShowWindow.Text = StaticTexts.text_showSnapshotWindow;
            tableLayout.Controls.Add(checkBoxShowWindow, 0, 1);
            tableLayout.SetColumnSpan(checkBoxShowWindow, 3);
            // 
            // checkBoxDisk, textBoxLocalPath, btnLocalPath
            // 
            checkBoxDisk.AutoSize = true;
            checkBoxDisk.Name = "checkBoxDisk";
            checkBoxDisk.Text = StaticTexts.text_saveToDisk;
            tableLayout.Controls.Add(checkBoxDisk, 0, 2);
            textBoxLocalPath.Dock = DockStyle.Fill;
            textBoxLocalPath.Name = "textBoxLocalPath";
            tableLayout.Controls.Add(textBoxLocalPath, 1, 2);
            btnLocalPath.Name = "btnLocalPath";
            btnLocalPath.Size = new Size(78, 22);
            btnLocalPath.Status = CtrlNPicture.ctrlState.Normal;
            btnLocalPath.Text = StaticTexts.text_browse;
            btnLocalPath.Click += new EventHandler(btnLocalPath_Click);
            tableLayout.Controls.Add(btnLocalPath, 2, 2);
            // 
            // checkBoxFtp, textBoxFtpPath
            // 
            checkBoxFtp.AutoSize = true;
            checkBoxFtp.Name = "checkBoxFtp";
            checkBoxFtp.Text = StaticTexts.text_ftp;
            tableLayout.Controls.Add(checkBoxFtp, 0, 3);
            textBoxFtpPath.Dock = DockStyle.Fill;
            textBoxFtpPath.Name = "textBoxFtpPath";
            tableLayout.Controls.Add(textBoxFtpPath, 1, 3);
            tableLayout.SetColumnSpan(textBoxFtpPath, 2);
            // 
            // checkBoxEmail, textBoxEmails
            // 
            checkBoxEmail.AutoSize = true;
            checkBoxEmail.Name = "checkBoxEmail";
            checkBoxEmail.Text = StaticTexts.text_email;
            tableLayout.Controls.Add(checkBoxEmail, 0, 4);
            textBoxEmails.Dock = DockStyle.Fill;
            textBoxEmails.Name = "textBoxEmails";
            tableLayout.Controls.Add(textBoxEmails, 1, 4);
            tableLayout.SetColumnSpan(textBoxEmails, 2);
            // 
            // textBoxAlternativeName
            // 
            tableLayout.Controls.Add(NewLabel(StaticTexts.text_name), 0, 5);
            textBoxAlternativeName.Dock = DockStyle.Fill;
            textBoxAlternativeName.Name = "textBoxAlternativeName";
            tableLayout.Controls.Add(textBoxAlternativeName, 1, 5);
            tableLayout.SetColumnSpan(textBoxAlternativeName, 2);
            // 
            // CtrlCfgSnapshotTargets
            // 
            Controls.Add(tableLayout);
            Name = "CtrlCfgSnapshotTargets";
            Size = new Size(400, 500);
            tableLayout.ResumeLayout(false);
            tableLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
