/*
 * Edits the default export path and the SD directory through a working copy of DefaultPaths.CONFIG
 * held in current. The constructor, and every change to visible, loads a fresh copy and pushes its
 * values into the browse controls. Apply copies the controls back into current before IsChanged
 * compares it with CONFIG and before Save makes it the global config and writes it to file. The SD
 * label and browser are shown only in test mode.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;
using SettingsAndPermissions.ApplicationSettings;
using Quasaren.Forms.FileDialog;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class CtrlApplicationPaths:  Quasaren.Forms.NBase_GUI.Controls.NBaseControl, IClose, ISave
    {
        NFolderBrowserDialog fBrowserDialog;
        private DefaultPaths current;
        private string PathNew = "";
        /// <summary>
        /// current is null until LoadCurrentConfig runs, so that call must come before
        /// InitializeControls, which reads from current.
        /// </summary>
        public CtrlApplicationPaths()
        {
            InitializeComponent();
            SetText();
            this.LoadCurrentConfig();
            InitializeControls();
            Initialize();

        }

        private void SetText()
        {
            this.lbRestartQUASARENWarning.Text = StaticTexts.text_pathChangeWillBeApplied;
            this.btnLoadDefault.Text = StaticTexts.text_default;
        }

        private void InitializeControls()
        {
            this.brDefaultExportPath.Path = current.DefaultExportPath;
            brSD.Path = current.SD_Directory;
        }

        private void Initialize()
        {
            if (Quasaren.Common.Static.Version.TestMode)
            {
                brSD.Visible = true;
                lbSD.Visible = true;
            }
        }

        #region IClose

        /// <summary>
        /// This method has a side effect: it first writes the control values into current, so the
        /// comparison with CONFIG sees edits that have not been saved.
        /// </summary>
        public bool IsChanged()
        {
            Apply();
            return DefaultPaths.CONFIG.IsDifferent(current);
        }

        /// <summary>
        /// Unsaved edits are dropped by reloading a copy of CONFIG into current and then into the
        /// controls; the result is always true.
        /// </summary>
        public bool Reset()
        {
            this.LoadCurrentConfig();
            InitializeControls();

            return true;
        }

        public TreeNode Node
        {
            get { return null; }
            set { }
        }

        #endregion

        #region ISave

        public string GetInfoChange()
        {
            return "";
        }

        public void LoadCurrentConfig()
        {
            current = new DefaultPaths(DefaultPaths.CONFIG);

        }

        public bool Save()
        {
            Apply();
            // The working copy becomes the global config, and current is then reloaded as a new
            // copy, so later edits to current do not change CONFIG.
            DefaultPaths.CONFIG = current;
            DefaultPaths.CONFIG.SaveToFile();
            this.LoadCurrentConfig();
            return true;
        }

        #endregion

        /// <summary>
        /// Each time the control is shown, current and the fields are reloaded from CONFIG, so
        /// edits left unsaved before it was hidden are lost.
        /// </summary>
        private void CtrlApplicationPaths_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                LoadCurrentConfig();
                InitializeControls();
            }
        }

        private void Apply()
        {
            current.DefaultExportPath = brDefaultExportPath.Path;
            current.SD_Directory = brSD.Path;
        }

        /// <summary>
        /// Only current and the fields are reset to a default-constructed DefaultPaths; CONFIG
        /// stays as it is until Save runs.
        /// </summary>
        private void btnLoadDefault_Click(object sender, EventArgs e)
        {
            current = new DefaultPaths();
            InitializeControls();
        }
    }
}
