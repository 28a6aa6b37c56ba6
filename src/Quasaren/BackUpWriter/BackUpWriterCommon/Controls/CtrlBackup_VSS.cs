/*
 * Hosts a path browser above a parameters panel and forwards each path chosen in the browser to
 * that panel. The constructor builds the designer layout, then subscribes to the browser's
 * FileSelect and keeps the parameters panel disabled until the first selection. Setting IsExport
 * pushes the mode to both child controls, and export mode also makes the parameters panel visible.
 */
using Quasaren.BackUpWriter.BackUpWriter_GUI;
using Quasaren.BackUpWriter.BackUpWriterCommon;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Controls
{
    public partial class CtrlBackup_VSS : NBaseControl
    {
        #region Global Vars
        private bool isExport = false;
        #endregion

        #region Global Properties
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
        #endregion

        #region Constructor
        public CtrlBackup_VSS()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the child controls it wires up.
            Initialize();
        }
        #endregion

        #region Methods
        private void Initialize()
        {
            cPathBrowser.FileSelect += new EventHandler<MessageArgument<string>>(UpdateAfterReselect);
            cBackupParameters.Enabled = false;
        }
        public void UpdateAfterReselect(object sender, MessageArgument<string> e)
        {
            cBackupParameters.Enabled = true;
            // Reads the browser's own mode, which matches this control's only after IsExport has
            // been set here.
            if (cPathBrowser.IsExport)
                cBackupParameters.UpdateDestinationPath(e.Message);
            else
            {
                cBackupParameters.UpdateSourcePath(e.Message);
            }
        }
        #endregion

        #region Import/Export
        private void Initialize_ImportMode()
        {
            cPathBrowser.IsExport = isExport;
            cBackupParameters.IsExport = isExport;
        }
        private void Initialize_ExportMode()
        {
            cPathBrowser.IsExport = isExport;
            cBackupParameters.IsExport = isExport;
            cBackupParameters.Visible = true;
        }
        #endregion
    }
}
