using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.FileSystem.NRecorder_GUI_2.Forms;
using Quasaren.FileSystem.NRecorder_GUI_2.Nodes;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Controls
{
    /// <summary>
    /// The recorder's device list: the disks (AllDiskViewer), a row for each device and its
    /// cameras with the recording folder, size, delete-after days and pre/post alarm, which are
    /// edited in the rows, and the folder, size and days that Set gives the selected cameras. Apply
    /// (CanApply, Save) frees space first, then adds it, for every changed camera.
    /// </summary>
    public class DeviceListRecorder2 : UserControl
    {
        public const int COLUMN_NAME = 0;
        public const int COLUMN_PATH = 1;
        public const int COLUMN_SIZE = 2;
        public const int COLUMN_USAGE = 3;
        public const int COLUMN_ERT = 4;
        public const int COLUMN_RECFROM = 5;
        public const int COLUMN_RECTO = 6;
        public const int COLUMN_DELETE = 7;
        public const int COLUMN_PREALARM = 8;
        public const int COLUMN_POSTALARM = 9;
        public const int COLUMN_BANDWIDTH = 10;
        public const int COLUMN_BUFFER = 11;
        public const int COLUMN_DATAFILE = 12;
        public const int COLUMN_POSINFILE = 13;

        private readonly AllDiskViewer allDiskViewer = new AllDiskViewer { Dock = DockStyle.Top, Height = 90 };
        private readonly TreeGridView treeGridView1 = new TreeGridView();
        private readonly Panel panelSet = new Panel { Dock = DockStyle.Bottom, Height = 26 };
        private readonly TextBox textBoxPath = new TextBox { Dock = DockStyle.Fill };
        private readonly NumericUpDown numericSize = new NumericUpDown { Dock = DockStyle.Right, Width = 70, Maximum = 1000000, DecimalPlaces = 1 };
        private readonly NumericUpDown numericDeleteAfter = new NumericUpDown { Dock = DockStyle.Right, Width = 60, Maximum = 10000 };
        private readonly Button buttonSet = new Button { Dock = DockStyle.Right, Width = 60 };
        private readonly System.Windows.Forms.Timer timerRefresh = new System.Windows.Forms.Timer { Interval = 2000 };

        public DeviceListRecorder2()
        {
            treeGridView1.Dock = DockStyle.Fill;
            treeGridView1.AllowUserToAddRows = false;
            treeGridView1.AllowUserToDeleteRows = false;
            treeGridView1.AllowUserToResizeRows = false;
            treeGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The editable cells start an edit on a key or F2 (the tree grid edits only when told).
            treeGridView1.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            treeGridView1.CellEndEdit += treeGridView1_CellEndEdit;
            treeGridView1.Columns.Add(new TreeGridColumn { HeaderText = StaticTexts.text_name, ReadOnly = true });
            AddColumn(StaticTexts.text_path, false);
            AddColumn(StaticTexts.text_size + " [GB]", false);
            AddColumn("Usage", true);
            AddColumn(StaticTexts.text_recordingTime, true);
            AddColumn(StaticTexts.text_TableRecordFrom, true);
            AddColumn(StaticTexts.text_TableRecordTo, true);
            AddColumn(StaticTexts.text_DeleteAfter, false);
            AddColumn(StaticTexts.text_preAlarm, false);
            AddColumn(StaticTexts.text_postAlarm, false);
            AddColumn(StaticTexts.text_bandwidth, true);
            AddColumn(StaticTexts.text_buffer, true);
            AddColumn(StaticTexts.text_file, true);
            AddColumn(StaticTexts.text_PositionInFile, true);

            buttonSet.Text = StaticTexts.text_Set;
            buttonSet.Click += buttonSet_Click;
            panelSet.Controls.Add(textBoxPath);
            panelSet.Controls.Add(numericSize);
            panelSet.Controls.Add(numericDeleteAfter);
            panelSet.Controls.Add(buttonSet);
            panelSet.BackColor = BasePalette.DimGray;

            Controls.Add(treeGridView1);
            Controls.Add(panelSet);
            Controls.Add(allDiskViewer);

            timerRefresh.Tick += (s, e) => RefreshValues();
        }

        /// <summary>
        /// The designer's tree node of the list; the rows are built from the root's devices.
        /// </summary>
        public TreeNode Node { get; set; }

        private void AddColumn(string header, bool readOnly)
        {
            treeGridView1.Columns.Add(new TextAndImageColumn { HeaderText = header, ReadOnly = readOnly });
        }

        private IEnumerable<DeviceNode> DeviceNodes => treeGridView1.Nodes.OfType<DeviceNode>();

        private IEnumerable<CameraNode> CameraNodes => DeviceNodes.SelectMany(d => d.Nodes.OfType<CameraNode>());

        /// <summary>
        /// A row for every device of the root, with its cameras that have a recorder, and the disks.
        /// </summary>
        public void BuildDeviceNodes()
        {
            var devices = Common.Root.BaseQuasarenRoot?.Devices?.Devices;
            if (devices == null)
                return;
            treeGridView1.Nodes.Clear();
            lock (devices)
                foreach (IDevice device in devices)
                {
                    var node = new DeviceNode(device, treeGridView1);
                    treeGridView1.Nodes.Add(node);
                    node.Expand();
                }
            allDiskViewer.BuildControls();
            timerRefresh.Start();
        }

        private void RefreshValues()
        {
            if (IsDisposed)
                return;
            foreach (DeviceNode node in DeviceNodes)
                node.RefreshValues();
        }

        /// <summary>
        /// Whether the changes can be applied: the disks hold the space they add, and the user
        /// accepts the recordings they remove.
        /// </summary>
        public bool CanApply()
        {
            treeGridView1.EndEdit();
            allDiskViewer.ClearAdd();
            allDiskViewer.RefreshFreeSpace();
            var messages = new List<string>();
            foreach (CameraNode node in CameraNodes.Where(n => n.IsChanged()))
            {
                DiskViewer addTo = allDiskViewer.GetDisk(node.AddToDisk);
                if (addTo != null)
                    addTo.AddBytes += (long)node.AddSizeBytes;
                DiskViewer removeFrom = allDiskViewer.GetDisk(node.RemoveFromDisk);
                if (removeFrom != null)
                    removeFrom.AddBytes += (long)node.RemoveSizeBytes;
                string message = node.GetInfoMessageAndAddToLog();
                if (!string.IsNullOrWhiteSpace(message))
                    messages.Add(node.Camera.Name + ": " + message);
                if (node.Camera.Record != null && node.GetDeleteAfter() != node.Camera.Record.DeleteAfter)
                    node.GetInfoMessageDeleteAfterAndAddToLog();
            }
            allDiskViewer.RefreshAdd();
            if (allDiskViewer.IsError)
            {
                NMessageBox.ShowF(this, StaticTexts.text_notEnoughDiskSpace, StaticTexts.text_CaptionWarning);
                return false;
            }
            if (messages.Count > 0)
                return NMessageBox.ShowF(this, string.Join(Environment.NewLine, messages), StaticTexts.text_CaptionWarning, NMessageBoxButtons.YYesNo) == DialogResult.Yes;
            return true;
        }

        /// <summary>
        /// Applies the changed rows under a progress window: the space they free first, then the
        /// space they add.
        /// </summary>
        public void Save()
        {
            treeGridView1.EndEdit();
            var nodes = DeviceNodes.ToList();
            using (var progress = new ProgressRecorder())
            {
                progress.Shown += (s, e) => System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        foreach (DeviceNode node in nodes)
                            node.ApplyDeviceNodeDelete(progress);
                        foreach (DeviceNode node in nodes)
                            node.ApplyDeviceNode(progress);
                    }
                    catch (Exception ex)
                    {
                        Common.Root.LogException(ex);
                    }
                    progress.BeginInvoke(new Action(progress.Close));
                });
                progress.ShowDialog(this);
            }
            CameraNode.ReservedPaths.Clear();
            foreach (CameraNode node in CameraNodes)
                node.Reset();
            allDiskViewer.RefreshFreeSpace();
        }

        /// <summary>
        /// Discards the edits of every row.
        /// </summary>
        public void Reset()
        {
            CameraNode.ReservedPaths.Clear();
            foreach (CameraNode node in CameraNodes)
                node.Reset();
            allDiskViewer.ClearAdd();
            allDiskViewer.RefreshAdd();
        }

        public void ResetDiagnostic()
        {
            foreach (DeviceNode node in DeviceNodes)
                node.ResetDiagnostic();
        }

        /// <summary>
        /// Rebuilds the settings of the selected cameras' recordings from their databases.
        /// </summary>
        public void RestoreSettings()
        {
            foreach (CameraNode node in CameraNodes.Where(n => n.Selected))
            {
                var recorder = node.Camera.Record as Recorder.Recorder;
                if (recorder != null && !string.IsNullOrEmpty(recorder.RootFolder))
                    recorder.RestoreSettings(null);
                node.Reset();
            }
        }

        /// <summary>
        /// Reads the disks and the cameras' recording folders and sizes again.
        /// </summary>
        public void RebuildDisk()
        {
            allDiskViewer.BuildControls();
            foreach (DeviceNode node in DeviceNodes)
                node.RefreshSpaceAndRootFolder();
            RefreshValues();
        }

        /// <summary>
        /// The typed days and seconds go into the row as the numbers its node compares and applies.
        /// </summary>
        private void treeGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var node = treeGridView1.Rows[e.RowIndex] as CameraNode;
            int value;
            if (node == null || !int.TryParse(Convert.ToString(node.Cells[e.ColumnIndex].Value), out value))
                return;
            if (e.ColumnIndex == COLUMN_PREALARM)
                node.SetPreAlarm(value);
            else if (e.ColumnIndex == COLUMN_POSTALARM)
                node.SetPostAlarm(value);
            else if (e.ColumnIndex == COLUMN_DELETE)
                node.SetDeleteAfter(value);
        }

        /// <summary>
        /// Gives the selected cameras a new folder under the path, the size and the days.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            foreach (CameraNode node in CameraNodes.Where(n => n.Selected && n.Enabled))
            {
                if (!string.IsNullOrWhiteSpace(GetTextBoxPath()))
                    node.AddFolder(GetTextBoxPath());
                node.SpaceSize = GetNumericSize();
                node.SetDeleteAfter(GetNumericUpDownDeleteAfter());
                node.RefreshValues();
            }
        }

        public void SelectObject(object sender, object obj)
        {
            foreach (DataGridViewRow row in treeGridView1.Rows)
            {
                if ((row as CameraNode)?.Camera == obj || (row as DeviceNode)?.Device == obj)
                {
                    treeGridView1.ClearSelection();
                    row.Selected = true;
                    return;
                }
            }
        }

        public void SetTextBoxPath(string path)
        {
            textBoxPath.Text = path;
        }

        public string GetTextBoxPath()
        {
            return textBoxPath.Text;
        }

        public void SetNumericSize(double size)
        {
            numericSize.Value = (decimal)Math.Max(0, Math.Min((double)numericSize.Maximum, size));
        }

        public double GetNumericSize()
        {
            return (double)numericSize.Value;
        }

        public void SetNumericDownDeleteAfter(int days)
        {
            numericDeleteAfter.Value = Math.Max(0, Math.Min(numericDeleteAfter.Maximum, days));
        }

        public int GetNumericUpDownDeleteAfter()
        {
            return (int)numericDeleteAfter.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerRefresh.Dispose();
            base.Dispose(disposing);
        }
    }
}
