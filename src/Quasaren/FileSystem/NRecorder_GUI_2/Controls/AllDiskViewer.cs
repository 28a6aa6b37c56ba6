/*
 * Builds a panel holding one DiskViewer per logical disk found through WMI, then fans operations
 * out across those child viewers. BuildControls fills the panel; the other members walk the
 * Controls collection, skip anything that is not a DiskViewer, and reset, refresh or query each
 * viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Controls {
    public class AllDiskViewer : UserControl {
        private System.ComponentModel.IContainer components = null;

        public AllDiskViewer() {
            InitializeComponent();
            this.BackColor = BasePalette.Graphite;
        }

        public void BuildControls() {
            // DriveType 5 is the compact disc type in Win32_LogicalDisk, so optical drives get no
            // viewer.
            ManagementObjectSearcher mosHardDisks = new ManagementObjectSearcher("select DeviceID from Win32_LogicalDisk where DriveType!=5");

            // Clearing first means a rebuild replaces the old viewers.
            this.Controls.Clear();

            // Viewers are collected first, then added in the reverse of the order WMI returned
            // them, each docked to the left edge.
            Stack<DiskViewer> disk_stack = new Stack<DiskViewer>();
            try {
                string diskIdentifier;
                DiskViewer disk;

                foreach (ManagementObject partMO in mosHardDisks.Get()) {
                    diskIdentifier = partMO.GetPropertyValue("DeviceID").ToString();
                    // In embedded mode, any disk whose DeviceID contains "C:" is skipped.
                    if (Quasaren.Common.Root.IsEmbedded) {
                        if (diskIdentifier.Contains("C:"))
                            continue;
                    }

                    disk = new DiskViewer();
                    disk.SetDiskNumber(diskIdentifier);
                    disk.Dock = DockStyle.Left;

                    disk_stack.Push(disk);
                }

                for (int i = 0; disk_stack.Count > 0; i++) {
                    disk = disk_stack.Pop();
                    if (disk == null) {
                        return;
                    }
                    this.Controls.Add(disk);
                }
            }
            catch (Exception exp) {
                Quasaren.Common.Root.LogSystemObject.AddLogException(exp.ToString());
            }
        }

        /// <summary>
        /// Returns the first viewer whose CurrentDisk equals id exactly, or null when none matches.
        /// </summary>
        public DiskViewer GetDisk(string id)
        {
            foreach (Object obj in this.Controls)
            {
                if (obj is DiskViewer)
                {
                    DiskViewer disk = (DiskViewer)obj;
                    if (disk.CurrentDisk == id)
                        return disk;
                }
            }
            return null;
        }

        /// <summary>
        /// Only zeroes AddBytes on each viewer; it does not call SetSpaceControls, which RefreshAdd
        /// does.
        /// </summary>
        public void ClearAdd() 
        {
            foreach (Object obj in this.Controls) {
                if (obj is DiskViewer) {
                    DiskViewer disk = (DiskViewer)obj;
                    disk.AddBytes = 0;
                }
            }
        }

        public void RefreshAdd() {
            foreach (Object obj in this.Controls) {
                if (obj is DiskViewer) {
                    DiskViewer disk = (DiskViewer)obj;
                    disk.SetSpaceControls();
                }
            }
        }

        public void RefreshFreeSpace() {
            foreach (Object obj in this.Controls) {
                if (obj is DiskViewer) {
                    DiskViewer disk = (DiskViewer)obj;
                    disk.RefreshDisk();
                }
            }
        }

        /// <summary>
        /// Stops at the first viewer reporting an error; with no viewers it is false.
        /// </summary>
        public bool IsError {
            get {
                foreach (Object obj in this.Controls) {
                    if (obj is DiskViewer) {
                        DiskViewer disk = (DiskViewer)obj;
                        if (disk.IsError)
                            return true;
                    }
                }
                return false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.BackColor = BasePalette.Graphite;
            this.Name = "AllDiskViewer";
            this.Size = new System.Drawing.Size(689, 211);
            this.ResumeLayout(false);
        }
    }
}
