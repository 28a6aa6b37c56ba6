/*
 * Shows and edits two POS settings: whether the playback bar is colored for POS operations, held
 * by the Pos_engine singleton, and the directory in Paths.PdbDirectory. SetValues and Reset copy
 * the stored values into the checkbox and folder label, IsChanged compares the controls against
 * them, and Save writes both back through each owner's SaveConfig. The folder label holds the
 * pending path: browsing only changes its text, and nothing is stored until Save.
 */
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.FileDialog.Controls;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class PosConfig : NBaseControl, IClose, ISave
    {
        public PosConfig()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the button; it replaces the
            // designer's DimGray with the palette's DimGray.
            changeDestinationCatalogCtrlNPicture.BackColor = CalsavexPalette.BasePalette.DimGray;
            SetTexts();
        }

        public void SetTexts()
        {
            nGroupBox1.Text = Common.Static.StaticTexts.text_posAndAnalytics;
            posDatabaseGroupBox.Text = Common.Static.StaticTexts.text_posDatabaseCatalog;
            restartQUASARENWarningLabel.Text = Common.Static.StaticTexts.text_pathChangeWillBeApplied;
            allOldPOSWarningLabel.Text = Common.Static.StaticTexts.text_allOldPosDatabaseFiles;
            changeDestinationCatalogLabel.Text = Common.Static.StaticTexts.text_changeDestinationCatalog;
            posPlaybackGroupBox.Text = Common.Static.StaticTexts.text_posInPlaybackBar;
            activateColoringPOSCheckBox.Text = Common.Static.StaticTexts.text_activateColoringPlayback;
        }

        /// <summary>
        /// The constructor does not call this, so the controls show stored values only after
        /// SetValues or Reset runs.
        /// </summary>
        public void SetValues()
        {
            this.activateColoringPOSCheckBox.Checked = Pos.Pos_engine.Instance.PosColorBarActive;
            this.destinationCatalogLabel.Text = Paths.PdbDirectory;
        }
        #region IClose Interface
        public bool IsChanged()
        {
            // The label text is compared as a plain string with the stored path, so any difference
            // in spelling counts as a change.
            if (activateColoringPOSCheckBox.Checked != Pos.Pos_engine.Instance.PosColorBarActive) return true;
            else if (destinationCatalogLabel.Text != Paths.PdbDirectory) return true;
            else return false;
        }

        public bool Reset()
        {
            SetValues();
            return true;
        }
        #endregion
        #region ISave Interface
        public bool Save()
        {
            // Both settings are written on every save, changed or not, with the color flag
            // persisted before the path.
            Pos.Pos_engine.Instance.PosColorBarActive = this.activateColoringPOSCheckBox.Checked;
            Pos.Pos_engine.Instance.SaveConfig();
            Quasaren.Common.Static.Paths.PdbDirectory = this.destinationCatalogLabel.Text;
            Quasaren.Common.Static.Paths.SaveConfig();

            return true;
        }

        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        #endregion
        #region Events
        private void changeDestinationCatalogCtrlNPicture_Click(object sender, EventArgs e)
        {
            // Created on first click and reused afterwards, so later clicks keep its earlier
            // settings, including the disk-type limit set below.
            if (this.folderBrowserDialog1 == null) this.folderBrowserDialog1 = new NFolderBrowserDialog();
            if (Root.IsEmbedded)
            {
                folderBrowserDialog1.DiskTypesAllowed = Root.DiskTypesForRecords | AllowedDiskType.Flash;
            }
            // The dialog opens at the stored directory, not at a folder picked but not yet saved;
            // the label changes only when ShowDialog returns true.
            folderBrowserDialog1.SelectedPath = Paths.PdbDirectory;
            if (folderBrowserDialog1.ShowDialog()) this.destinationCatalogLabel.Text = folderBrowserDialog1.SelectedPath;
        }
        #endregion
    }
}
