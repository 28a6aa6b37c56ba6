using Quasaren.Forms.NBase_GUI;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    partial class RecordingsLengthConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown NumberOfRecDaysNumeric;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture CancelButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture SaveButton;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckBox;
        private Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config.SelectableDeviceTree SelectableDeviceTree;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture SelectAllButton;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ClearAllButton;
        private System.Windows.Forms.Label NotifyIfRecordingsAreShorterThanLabel;
        private System.Windows.Forms.Label DaysLabel;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ColCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            NotifyIfRecordingsAreShorterThanLabel = new System.Windows.Forms.Label();
            DaysLabel = new System.Windows.Forms.Label();
            ClearAllButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            SelectAllButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            SelectableDeviceTree = new Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config.SelectableDeviceTree();
            SaveButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            CancelButton = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            NumberOfRecDaysNumeric = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            ((System.ComponentModel.ISupportInitialize)NumberOfRecDaysNumeric).BeginInit();
            SuspendLayout();
            // 
            // NotifyIfRecordingsAreShorterThanLabel
            // 
            NotifyIfRecordingsAreShorterThanLabel.AutoSize = true;
            NotifyIfRecordingsAreShorterThanLabel.ForeColor = System.Drawing.Color.White;
            NotifyIfRecordingsAreShorterThanLabel.Location = new System.Drawing.Point(12, 857);
            NotifyIfRecordingsAreShorterThanLabel.Name = "NotifyIfRecordingsAreShorterThanLabel";
            NotifyIfRecordingsAreShorterThanLabel.Size = new System.Drawing.Size(247, 20);
            NotifyIfRecordingsAreShorterThanLabel.TabIndex = 8;
            NotifyIfRecordingsAreShorterThanLabel.Text = "Notify if recordins are shorter than";
            // 
            // DaysLabel
            // 
            DaysLabel.AutoSize = true;
            DaysLabel.ForeColor = System.Drawing.Color.White;
            DaysLabel.Location = new System.Drawing.Point(450, 857);
            DaysLabel.Name = "DaysLabel";
            DaysLabel.Size = new System.Drawing.Size(42, 20);
            DaysLabel.TabIndex = 9;
            DaysLabel.Text = "days";
            // 
            // ClearAllButton
            // 
            ClearAllButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ClearAllButton.HideText = false;
            ClearAllButton.Location = new System.Drawing.Point(286, 787);
            ClearAllButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ClearAllButton.Name = "ClearAllButton";
            ClearAllButton.Size = new System.Drawing.Size(206, 22);
            ClearAllButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Up;
            ClearAllButton.TabIndex = 7;
            ClearAllButton.Text = "ClearAll";
            ClearAllButton.ToolTipString = "";
            ClearAllButton.Click += ClearAllButton_Click;
            // 
            // SelectAllButton
            // 
            SelectAllButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SelectAllButton.HideText = false;
            SelectAllButton.Location = new System.Drawing.Point(13, 787);
            SelectAllButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            SelectAllButton.Name = "SelectAllButton";
            SelectAllButton.Size = new System.Drawing.Size(216, 22);
            SelectAllButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Up;
            SelectAllButton.TabIndex = 6;
            SelectAllButton.Text = "SelectAll";
            SelectAllButton.ToolTipString = "";
            SelectAllButton.Click += SelectAllButton_Click;
            // 
            // SelectableDeviceTree
            // 
            SelectableDeviceTree.Location = new System.Drawing.Point(13, 12);
            SelectableDeviceTree.Name = "SelectableDeviceTree";
            SelectableDeviceTree.Size = new System.Drawing.Size(479, 767);
            SelectableDeviceTree.TabIndex = 5;
            // 
            // SaveButton
            // 
            SaveButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SaveButton.HideText = false;
            SaveButton.Location = new System.Drawing.Point(124, 909);
            SaveButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(206, 22);
            SaveButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Up;
            SaveButton.TabIndex = 2;
            SaveButton.Text = "Save";
            SaveButton.ToolTipString = "";
            SaveButton.Click += SaveButton_Click;
            // 
            // CancelButton
            // 
            CancelButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            CancelButton.HideText = false;
            CancelButton.Location = new System.Drawing.Point(349, 909);
            CancelButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new System.Drawing.Size(143, 22);
            CancelButton.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Up;
            CancelButton.TabIndex = 1;
            CancelButton.Text = "Cancel";
            CancelButton.ToolTipString = "";
            CancelButton.Click += CancelButton_Click;
            // 
            // NumberOfRecDaysNumeric
            // 
            NumberOfRecDaysNumeric.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            NumberOfRecDaysNumeric.BorderStyle = System.Windows.Forms.BorderStyle.None;
            NumberOfRecDaysNumeric.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            NumberOfRecDaysNumeric.Location = new System.Drawing.Point(390, 855);
            NumberOfRecDaysNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            NumberOfRecDaysNumeric.Name = "NumberOfRecDaysNumeric";
            NumberOfRecDaysNumeric.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.None;
            NumberOfRecDaysNumeric.Size = new System.Drawing.Size(54, 22);
            NumberOfRecDaysNumeric.TabIndex = 0;
            NumberOfRecDaysNumeric.ValueAsInt = 0;
            // 
            // colDescription
            // 
            colDescription.HeaderText = "Column4";
            colDescription.MinimumWidth = 8;
            colDescription.Name = "colDescription";
            colDescription.ReadOnly = true;
            colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDescription.Visible = false;
            colDescription.Width = 150;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DefaultNodeImage = null;
            colName.HeaderText = "Stream";
            colName.MinimumWidth = 8;
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckBox
            // 
            ColCheckBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            ColCheckBox.HeaderText = "Select";
            ColCheckBox.MinimumWidth = 8;
            ColCheckBox.Name = "ColCheckBox";
            ColCheckBox.ReadOnly = true;
            // 
            // RecordingsLengthConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(509, 967);
            Controls.Add(DaysLabel);
            Controls.Add(NotifyIfRecordingsAreShorterThanLabel);
            Controls.Add(ClearAllButton);
            Controls.Add(SelectAllButton);
            Controls.Add(SelectableDeviceTree);
            Controls.Add(SaveButton);
            Controls.Add(CancelButton);
            Controls.Add(NumberOfRecDaysNumeric);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecordingsLengthConfig";
            ShowIcon = false;
            Text = "RecordingsEventsConfig";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)NumberOfRecDaysNumeric).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
