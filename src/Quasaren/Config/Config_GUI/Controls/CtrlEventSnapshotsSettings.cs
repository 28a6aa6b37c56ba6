/*
 * Edits two event snapshot settings through numeric boxes: how many images to display on a page
 * and after how many days snapshots are removed. Assigning Setup clones it into a working copy and
 * loads the boxes. Each ValueChanged handler writes only into that copy, so the live setup stays
 * untouched until Save. Setup must be assigned before IsChanged, Save or Reset is called, because
 * they dereference it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Vss.Enums;

namespace Quasaren.Config.Config_GUI.Controls
{
    public class CtrlEventSnapshotsSettings : NBaseControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave
    {
        /// <summary>
        /// The live settings object from the host; it stays null until Setup is assigned.
        /// </summary>
        private ModulesSetup setup;
        /// <summary>
        /// The copy the boxes edit. It starts as a fresh ModulesSetup and is replaced by a clone on
        /// every Reset.
        /// </summary>
        private ModulesSetup setupCopy = new ModulesSetup();
        private TreeNode node;
        private Label lRemoveSnapshotsAfter;
        private NumericUpDown nNumberOfImagesShowOnWindow;
        private Label lDisplaySnapshotsOnPage;
        private NGroupBox gSnapshots;
        private NumericUpDown nStorageTimeInDay;
        private System.ComponentModel.IContainer components = null;

        public CtrlEventSnapshotsSettings()
        {
            InitializeComponent();
            SetText();
        }

        private void SetText()
        {
            gSnapshots.Text = StaticTexts.text_EventSnapshots;
            lRemoveSnapshotsAfter.Text = StaticTexts.text_RemoveSnapshotsAfterDays;
            lDisplaySnapshotsOnPage.Text = StaticTexts.text_DisplaySnapshotsInPage;
        }

        public ModulesSetup Setup
        {
            get { return setup; }
            set
            {
                setup = value;
                // Assigning null stores it without reloading, so the boxes and the working copy
                // keep their old values.
                if(setup != null)
                Reset();
            }
        }

        public TreeNode Node
        {
            get { return node; }
            set { node = value; }
        }

        public bool IsChanged()
        {
            return Setup.IsChanged(setupCopy);
        }

        private void ApplyChanges()
        {
            Setup.Copy(setupCopy);
        }

        /// <summary>
        /// Edits are passed to Setup first so that SaveToFile writes the edited values.
        /// </summary>
        public bool Save()
        {
            ApplyChanges();
            Setup.SaveToFile();
            return true;
        }

        /// <summary>
        /// Drops pending edits by recloning setup. Setting each Value raises ValueChanged, which
        /// writes the same number back into the new copy: a StorageTimeInDay of 7 shows 7, and the
        /// copy stays at 7. A stored value outside 1 to 100, the default NumericUpDown maximum,
        /// makes the Value setter throw.
        /// </summary>
        public bool Reset()
        {
            setupCopy = setup.Clone();
            nNumberOfImagesShowOnWindow.Value = setupCopy.EventSnapshot.NumberOfImagesShowOnWindow;
            nStorageTimeInDay.Value = setupCopy.EventSnapshot.StorageTimeInDay;
            return true;
        }

        public string GetInfoChange()
        {
            return " ";
        }

        private void nStorageTimeInDay_ValueChanged(object sender, EventArgs e)
        {
            setupCopy.EventSnapshot.StorageTimeInDay = (int)nStorageTimeInDay.Value;
        }

        private void nShowOnWindow_ValueChanged(object sender, EventArgs e)
        {
            setupCopy.EventSnapshot.NumberOfImagesShowOnWindow = (int)nNumberOfImagesShowOnWindow.Value;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lRemoveSnapshotsAfter = new System.Windows.Forms.Label();
            this.nNumberOfImagesShowOnWindow = new System.Windows.Forms.NumericUpDown();
            this.lDisplaySnapshotsOnPage = new System.Windows.Forms.Label();
            this.gSnapshots = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.nStorageTimeInDay = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nNumberOfImagesShowOnWindow)).BeginInit();
            this.gSnapshots.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStorageTimeInDay)).BeginInit();
            this.SuspendLayout();
            // 
            // lRemoveSnapshotsAfter
            // 
            this.lRemoveSnapshotsAfter.AutoSize = true;
            this.lRemoveSnapshotsAfter.Location = new System.Drawing.Point(10, 82);
            this.lRemoveSnapshotsAfter.Name = "lRemoveSnapshotsAfter";
            this.lRemoveSnapshotsAfter.Size = new System.Drawing.Size(124, 13);
            this.lRemoveSnapshotsAfter.TabIndex = 0;
            this.lRemoveSnapshotsAfter.Text = "Remove logs after  days";
            // 
            // nNumberOfImagesShowOnWindow
            // 
            this.nNumberOfImagesShowOnWindow.Location = new System.Drawing.Point(20, 48);
            this.nNumberOfImagesShowOnWindow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nNumberOfImagesShowOnWindow.Name = "nNumberOfImagesShowOnWindow";
            this.nNumberOfImagesShowOnWindow.Size = new System.Drawing.Size(50, 21);
            this.nNumberOfImagesShowOnWindow.TabIndex = 1;
            this.nNumberOfImagesShowOnWindow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nNumberOfImagesShowOnWindow.ValueChanged += new System.EventHandler(this.nShowOnWindow_ValueChanged);
            // 
            // lDisplaySnapshotsOnPage
            // 
            this.lDisplaySnapshotsOnPage.AutoSize = true;
            this.lDisplaySnapshotsOnPage.Location = new System.Drawing.Point(10, 24);
            this.lDisplaySnapshotsOnPage.Name = "lDisplaySnapshotsOnPage";
            this.lDisplaySnapshotsOnPage.Size = new System.Drawing.Size(83, 13);
            this.lDisplaySnapshotsOnPage.TabIndex = 7;
            this.lDisplaySnapshotsOnPage.Text = "Display on page";
            // 
            // gSnapshots
            // 
            this.gSnapshots.Controls.Add(this.lRemoveSnapshotsAfter);
            this.gSnapshots.Controls.Add(this.nNumberOfImagesShowOnWindow);
            this.gSnapshots.Controls.Add(this.lDisplaySnapshotsOnPage);
            this.gSnapshots.Controls.Add(this.nStorageTimeInDay);
            this.gSnapshots.Location = new System.Drawing.Point(10, 10);
            this.gSnapshots.Name = "gSnapshots";
            this.gSnapshots.Size = new System.Drawing.Size(274, 145);
            this.gSnapshots.TabIndex = 17;
            this.gSnapshots.TabStop = false;
            this.gSnapshots.Text = "Snapshots";
            // 
            // nStorageTimeInDay
            // 
            this.nStorageTimeInDay.Location = new System.Drawing.Point(20, 106);
            this.nStorageTimeInDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nStorageTimeInDay.Name = "nStorageTimeInDay";
            this.nStorageTimeInDay.Size = new System.Drawing.Size(50, 21);
            this.nStorageTimeInDay.TabIndex = 2;
            this.nStorageTimeInDay.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nStorageTimeInDay.ValueChanged += new System.EventHandler(this.nStorageTimeInDay_ValueChanged);
            // 
            // CtrlEventSnapshotsSettings
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.gSnapshots);
            this.Name = "CtrlEventSnapshotsSettings";
            this.Size = new System.Drawing.Size(300, 184);
            ((System.ComponentModel.ISupportInitialize)(this.nNumberOfImagesShowOnWindow)).EndInit();
            this.gSnapshots.ResumeLayout(false);
            this.gSnapshots.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStorageTimeInDay)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
