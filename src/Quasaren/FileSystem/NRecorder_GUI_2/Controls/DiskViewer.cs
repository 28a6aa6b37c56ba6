using System;
using System.IO;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Controls
{
    /// <summary>
    /// Gauge of one disk for AllDiskViewer: used, free and total space, plus the bytes that the
    /// pending record changes would add (AddBytes). It is in error when the disk can't be read or
    /// when the bytes to add exceed the free space.
    /// </summary>
    public class DiskViewer : UserControl
    {
        private readonly Label labelName = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly ProgressBar barUsed = new ProgressBar { Dock = DockStyle.Top, Height = 16, Minimum = 0, Maximum = 100 };
        private readonly Label labelSpace = new Label { Dock = DockStyle.Fill };

        private string currentDisk = "";
        private long totalBytes;
        private long freeBytes;
        private bool readError;

        public DiskViewer()
        {
            Width = 140;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            Controls.Add(labelSpace);
            Controls.Add(barUsed);
            Controls.Add(labelName);
        }

        /// <summary>
        /// The disk id as WMI gives it, e.g. "D:".
        /// </summary>
        public string CurrentDisk
        {
            get { return currentDisk; }
        }

        /// <summary>
        /// Bytes the pending changes would write to this disk.
        /// </summary>
        public long AddBytes { get; set; }

        public bool IsError
        {
            get { return readError || AddBytes > freeBytes; }
        }

        public void SetDiskNumber(string id)
        {
            currentDisk = id;
            labelName.Text = id;
            RefreshDisk();
        }

        /// <summary>
        /// Reads the disk's total and free space again and shows them.
        /// </summary>
        public void RefreshDisk()
        {
            try
            {
                DriveInfo drive = new DriveInfo(currentDisk);
                totalBytes = drive.TotalSize;
                freeBytes = drive.AvailableFreeSpace;
                readError = false;
            }
            catch (Exception)
            {
                totalBytes = 0;
                freeBytes = 0;
                readError = true;
            }
            SetSpaceControls();
        }

        /// <summary>
        /// Shows the space with the pending AddBytes counted as used.
        /// </summary>
        public void SetSpaceControls()
        {
            const double GB = 1024.0 * 1024.0 * 1024.0;
            long used = totalBytes - freeBytes + AddBytes;
            barUsed.Value = totalBytes > 0 ? (int)Math.Max(0, Math.Min(100, used * 100 / totalBytes)) : 0;
            labelSpace.Text = "Total: " + (totalBytes / GB).ToString("N2") + " [GB]" + Environment.NewLine
                + "Free: " + (freeBytes / GB).ToString("N2") + " [GB]" + Environment.NewLine
                + "Add: " + (AddBytes / GB).ToString("N2") + " [GB]";
            labelSpace.ForeColor = IsError ? System.Drawing.Color.Red : ForeColor;
        }
    }
}
