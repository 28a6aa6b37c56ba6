/*
 * A dialog that lists found directories as rows with a tick box and a full path, and collects the
 * ticked paths in ChosenPaths. The caller assigns FoundPaths to fill the grid and the disk list,
 * shows the dialog, and after OK reads ChosenPaths, RestoreFromDisk and GetSelectedDisk. Paths are
 * ticked either by hand, where ticking one row unticks other rows whose names share the matched
 * segment, or by checking the restore box and choosing a drive, which ticks every path on it. Each
 * handler keeps ChosenPaths in step with the tick cells, and in test mode a text box mirrors the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quasaren.BackUpWriter.BackUpWriterCommon.Nodes;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Forms
{
    public partial class FormChangeMultipliedRecorderPath : Form
    {
        private List<List<DirectoryInfo>> foundPaths;
        public bool RemoveSystemDrive { get; set; }

        /// <summary>
        /// Setting this builds the rows at once. BuildNodes adds rows without clearing old ones, so
        /// each assignment appends another set.
        /// </summary>
        public List<List<DirectoryInfo>> FoundPaths
        {
            set
            {
                foundPaths = value;
                if (foundPaths != null)
                    BuildNodes();
            }
        }

        public bool RestoreFromDisk
        {
            get 
            {
                return checkBox_restorePathsFromDisk.Checked;
            }
            set
            {
                checkBox_restorePathsFromDisk.Checked = value;
            }
        }

        /// <summary>
        /// Returns a drive root such as "D:\" taken from the combo box, or null when nothing is
        /// selected.
        /// </summary>
        public string GetSelectedDisk { get { return ((string)comboBox_disks.SelectedItem); } }
        public List<string> ChosenPaths { get; set; }
        public FormChangeMultipliedRecorderPath()
        {
            InitializeComponent();
            okCanceSave1.BackColor = BasePalette.Transparent;
            treeGridView1.BackgroundColor = BasePalette.GrayLight;
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }
            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                treeGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.GraySelect;
                treeGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            // In test mode the top panel is shown, where ShowChosenPaths lists the current
            // selection.
            if (Quasaren.Common.Static.Version.TestMode)
                panel_top.Visible = true;

            // Overrides the designer's EditOnEnter, so tick cells change only through the code in
            // the click handlers.
            treeGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;

            okCanceSave1.OkClick += okCanceSave1_OkClick;
            okCanceSave1.CancelClick += okCanceSave1_CancelClick;
            ChosenPaths = new List<string>();
            SetTexts();
        }

        private void SetTexts() 
        {
            deselectAllToolStripMenuItem.Text = StaticTexts.text_DeselectAll;
            Text = StaticTexts.text_multipliedPathsChangeWindow;
            colPath.HeaderText = StaticTexts.text_path;
            checkBox_restorePathsFromDisk.Text = StaticTexts.text_restorePathsFromDisk;
        }

        private void BuildNodes() 
        {
            if (foundPaths != null)
            {
                lock (treeGridView1)
                {
                    // The outer index is the group number. It is used only for row shading.
                    for (int i = 0; i < foundPaths.Count; i++)
                    {
                        foreach(var currSubscriptLst in foundPaths[i])
                        {
                            // The first three characters are the drive root, so "D:\Rec\cam" adds
                            // "D:\". Each drive is listed once.
                            if (!comboBox_disks.Items.Contains(currSubscriptLst.FullName.Substring(0, 3)))
                                comboBox_disks.Items.Add(currSubscriptLst.FullName.Substring(0, 3));

                            DirectoryInfoNode nodeSubScript = new DirectoryInfoNode(currSubscriptLst, treeGridView1);
                            // Rows from even-numbered groups are shaded gray. For example, groups
                            // 0 and 2 are gray and group 1 keeps the default color, so
                            // neighbouring groups can be told apart.
                            if (i % 2 == 0)
                                nodeSubScript.Cells[0].OwningRow.DefaultCellStyle.BackColor = Color.FromArgb(150, 150, 150);
                            treeGridView1.Nodes.Add(nodeSubScript);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This does nothing unless the restore box is checked and a drive is chosen. It unticks
        /// every row, then ticks each row whose path starts with the chosen drive root.
        /// </summary>
        private void SelectNodes()
        {
            if (checkBox_restorePathsFromDisk.Checked)
            {
                if (comboBox_disks.SelectedIndex >= 0)
                {
                    ChosenPaths.Clear();
                    if (treeGridView1.Nodes != null)
                    {
                        foreach (DirectoryInfoNode treeNode in treeGridView1.Nodes)
                        {
                            treeNode.Cells[0].Value = false;
                            if (treeNode.Directory != null && comboBox_disks.SelectedItem != null)
                                if (treeNode.Directory.FullName.Substring(0, 3) == ((string)comboBox_disks.SelectedItem))
                                {
                                    // ChosenPaths is cleared above, so it holds only the paths
                                    // ticked on the selected disk.
                                    ChosenPaths.Add(treeNode.Directory.FullName);
                                    treeNode.Cells[0].Value = true;
                                }
                        }
                    }
                    ShowChosenPaths();
                }
            }
        }

        private void ShowChosenPaths() 
        {
            richTextBox1.Clear();
            richTextBox1.AppendText(string.Join("\n", ChosenPaths));
        }
        private void checkBox_restorePathsFromDisk_CheckedChanged(object sender, EventArgs e)
        {
            // The column check stops selection from running before the grid has its columns.
            if (treeGridView1.Columns.Count > 0)
                SelectNodes();
        }

        private void comboBox_disks_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChosenPaths.Clear();
            if (treeGridView1.Columns.Count > 0)
                SelectNodes();
        }

        private void treeGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0) 
            {
                // Flips the tick in code, since the grid is not user-editable.
                treeGridView1.Rows[e.RowIndex].Cells[0].Value = !((bool)treeGridView1.Rows[e.RowIndex].Cells[0].Value);
                // The match takes the part of the clicked path that ends with a parenthesised IPv4
                // address and port, or a "_digits_digit" run. It is then used as a substring key
                // to find related folders.
                Match matchIP = Regex.Match((string)treeGridView1.Rows[e.RowIndex].Cells[1].Value, @".+\((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)_\d{1,5}\)_.+\s|_\d+_\d");

                foreach (DirectoryInfoNode node in treeGridView1.Nodes)
                {
                    // Any other row whose folder name contains the key is unticked and removed
                    // from ChosenPaths. This leaves at most the clicked row ticked within that
                    // related set.
                    if (node.Directory.Name.Contains(matchIP.Value))
                    {
                        if ((string)node.Cells[1].Value != (string)treeGridView1.Rows[e.RowIndex].Cells[1].Value)
                        {
                            node.Cells[0].Value = false;
                            ChosenPaths.Remove((string)node.Cells[1].Value);
                        }
                    }
                }
                // The clicked row's path is added or removed to match its new tick state.
                if ((bool)treeGridView1.Rows[e.RowIndex].Cells[0].Value == true)
                    ChosenPaths.Add((string)treeGridView1.Rows[e.RowIndex].Cells[1].Value);
                else
                    ChosenPaths.Remove((string)treeGridView1.Rows[e.RowIndex].Cells[1].Value);
                
                ShowChosenPaths();
            }
        }

        private void treeGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallows every key press in the grid.
            e.SuppressKeyPress = true;
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChosenPaths.Clear();
            richTextBox1.Clear();
            // Unticks every row so the grid matches the emptied list.
            foreach (DirectoryInfoNode node in treeGridView1.Nodes)
                node.Cells[0].Value = false;
            ShowChosenPaths();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the caller's ShowDialog returns Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // Returns OK to the caller, which then reads the chosen paths and disk settings.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
