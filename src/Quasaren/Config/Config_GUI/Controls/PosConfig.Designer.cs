namespace Quasaren.Config.Config_GUI.Controls
{
    partial class PosConfig
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Käytetyt resurssit puhdistetaan.
        /// </summary>
        /// <param name="disposing">jos true, hallinnoidut resurssit suljetaan; muussa tapauksessa false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Älä muokkaa tämän metodin sisältöä koodieditorilla.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            posPlaybackGroupBox = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            activateColoringPOSCheckBox = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            posDatabaseGroupBox = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            changeDestinationCatalogCtrlNPicture = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            allOldPOSWarningLabel = new System.Windows.Forms.Label();
            changeDestinationCatalogLabel = new System.Windows.Forms.Label();
            destinationCatalogLabel = new System.Windows.Forms.Label();
            restartQUASARENWarningLabel = new System.Windows.Forms.Label();
            nGroupBox1.SuspendLayout();
            posPlaybackGroupBox.SuspendLayout();
            posDatabaseGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // nGroupBox1
            // 
            nGroupBox1.Controls.Add(posPlaybackGroupBox);
            nGroupBox1.Controls.Add(posDatabaseGroupBox);
            nGroupBox1.Location = new System.Drawing.Point(0, 0);
            nGroupBox1.Name = "nGroupBox1";
            nGroupBox1.Size = new System.Drawing.Size(509, 375);
            nGroupBox1.TabIndex = 0;
            nGroupBox1.TabStop = false;
            nGroupBox1.Text = "POS and Analytics";
            // 
            // posPlaybackGroupBox
            // 
            posPlaybackGroupBox.Controls.Add(activateColoringPOSCheckBox);
            posPlaybackGroupBox.Location = new System.Drawing.Point(24, 247);
            posPlaybackGroupBox.Name = "posPlaybackGroupBox";
            posPlaybackGroupBox.Size = new System.Drawing.Size(451, 100);
            posPlaybackGroupBox.TabIndex = 4;
            posPlaybackGroupBox.TabStop = false;
            posPlaybackGroupBox.Text = "POS in playback bar";
            // 
            // activateColoringPOSCheckBox
            // 
            activateColoringPOSCheckBox.Location = new System.Drawing.Point(16, 40);
            activateColoringPOSCheckBox.Name = "activateColoringPOSCheckBox";
            activateColoringPOSCheckBox.Size = new System.Drawing.Size(386, 24);
            activateColoringPOSCheckBox.TabIndex = 0;
            activateColoringPOSCheckBox.Text = "Activate coloring playback bar for POS operations.";
            activateColoringPOSCheckBox.UseVisualStyleBackColor = true;
            // 
            // posDatabaseGroupBox
            // 
            posDatabaseGroupBox.Controls.Add(restartQUASARENWarningLabel);
            posDatabaseGroupBox.Controls.Add(changeDestinationCatalogCtrlNPicture);
            posDatabaseGroupBox.Controls.Add(allOldPOSWarningLabel);
            posDatabaseGroupBox.Controls.Add(changeDestinationCatalogLabel);
            posDatabaseGroupBox.Controls.Add(destinationCatalogLabel);
            posDatabaseGroupBox.Location = new System.Drawing.Point(24, 52);
            posDatabaseGroupBox.Name = "posDatabaseGroupBox";
            posDatabaseGroupBox.Size = new System.Drawing.Size(451, 174);
            posDatabaseGroupBox.TabIndex = 4;
            posDatabaseGroupBox.TabStop = false;
            posDatabaseGroupBox.Text = "POS Database Catalog";
            // 
            // changeDestinationCatalogCtrlNPicture
            // 
            changeDestinationCatalogCtrlNPicture.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            changeDestinationCatalogCtrlNPicture.BackColor = System.Drawing.Color.DimGray;
            changeDestinationCatalogCtrlNPicture.HideText = false;
            changeDestinationCatalogCtrlNPicture.Location = new System.Drawing.Point(165, 93);
            changeDestinationCatalogCtrlNPicture.Name = "changeDestinationCatalogCtrlNPicture";
            changeDestinationCatalogCtrlNPicture.Size = new System.Drawing.Size(35, 22);
            changeDestinationCatalogCtrlNPicture.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            changeDestinationCatalogCtrlNPicture.TabIndex = 500013;
            changeDestinationCatalogCtrlNPicture.Text = "...";
            changeDestinationCatalogCtrlNPicture.ToolTipString = "";
            changeDestinationCatalogCtrlNPicture.Click += changeDestinationCatalogCtrlNPicture_Click;
            // 
            // allOldPOSWarningLabel
            // 
            allOldPOSWarningLabel.AutoSize = true;
            allOldPOSWarningLabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            allOldPOSWarningLabel.Location = new System.Drawing.Point(13, 65);
            allOldPOSWarningLabel.Name = "allOldPOSWarningLabel";
            allOldPOSWarningLabel.Size = new System.Drawing.Size(247, 13);
            allOldPOSWarningLabel.TabIndex = 4;
            allOldPOSWarningLabel.Text = "All old POS Database files will remain in old catalog";
            // 
            // changeDestinationCatalogLabel
            // 
            changeDestinationCatalogLabel.AutoSize = true;
            changeDestinationCatalogLabel.Location = new System.Drawing.Point(13, 102);
            changeDestinationCatalogLabel.Name = "changeDestinationCatalogLabel";
            changeDestinationCatalogLabel.Size = new System.Drawing.Size(136, 13);
            changeDestinationCatalogLabel.TabIndex = 1;
            changeDestinationCatalogLabel.Text = "Change destination catalog";
            // 
            // destinationCatalogLabel
            // 
            destinationCatalogLabel.AutoSize = true;
            destinationCatalogLabel.Location = new System.Drawing.Point(13, 138);
            destinationCatalogLabel.Name = "destinationCatalogLabel";
            destinationCatalogLabel.Size = new System.Drawing.Size(33, 13);
            destinationCatalogLabel.TabIndex = 2;
            destinationCatalogLabel.Text = "folder";
            // 
            // restartQUASARENWarningLabel
            // 
            restartQUASARENWarningLabel.AutoSize = true;
            restartQUASARENWarningLabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            restartQUASARENWarningLabel.Location = new System.Drawing.Point(13, 32);
            restartQUASARENWarningLabel.Name = "restartQUASARENWarningLabel";
            restartQUASARENWarningLabel.Size = new System.Drawing.Size(235, 13);
            restartQUASARENWarningLabel.TabIndex = 5;
            restartQUASARENWarningLabel.Text = "Path change will be applied after restart of QUASAREN.";
            // 
            // PosConfig
            // 
            Controls.Add(nGroupBox1);
            Name = "PosConfig";
            Size = new System.Drawing.Size(509, 375);
            nGroupBox1.ResumeLayout(false);
            posPlaybackGroupBox.ResumeLayout(false);
            posDatabaseGroupBox.ResumeLayout(false);
            posDatabaseGroupBox.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox posDatabaseGroupBox;
        private System.Windows.Forms.Label destinationCatalogLabel;
        private System.Windows.Forms.Label changeDestinationCatalogLabel;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label allOldPOSWarningLabel;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture changeDestinationCatalogCtrlNPicture;
        private System.Windows.Forms.Label restartQUASARENWarningLabel;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox activateColoringPOSCheckBox;
        private global::Quasaren.Forms.NBase_GUI.Controls.NGroupBox posPlaybackGroupBox;
    }
}
