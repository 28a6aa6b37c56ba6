/*
 * Reads hardware and system data through WMI (System.Management) and shows it in three read-only
 * grids and a set of labels. The constructor recolours the designer-built grids and controls from
 * BasePalette, then translates the control and sets the localized column headers. CheckAll runs
 * the five query methods one after another on the calling thread. The grid methods clear their
 * rows before refilling, so pressing Check again replaces the data instead of appending to it. The
 * Export button opens a separate modal form and disposes it when the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Management;
using Quasaren.Common.Static;
using Quasaren.Globalizator;

namespace Quasaren.Forms.Controls {
    public partial class SystemTestingControl : UserControl, ISetTexts {
        /// <summary>
        /// InitializeComponent must run first, because the cell styles and controls recoloured
        /// below are created there. SetTexts runs after TranslateControls, so its header texts are
        /// the last ones written.
        /// </summary>
        public SystemTestingControl() {
            InitializeComponent();

            groupBox_processor.ForeColor = BasePalette.Gainsboro;
            // Only the colours of the designer's style objects are replaced, so the font,
            // alignment and wrap mode set in InitializeComponent stay as they are.
            if (dataGridView_Processors.ColumnHeadersDefaultCellStyle != null) {
                dataGridView_Processors.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_Processors.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.GrayLight;
            }
            if (dataGridView_Processors.DefaultCellStyle != null) {
                dataGridView_Processors.DefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_Processors.DefaultCellStyle.ForeColor = BasePalette.Gainsboro;
                dataGridView_Processors.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView_Processors.DefaultCellStyle.SelectionForeColor = BasePalette.Graphite;
            }

            ctrlNPicture_export.BackColor = BasePalette.Graphite;
            ctrlNPicture_check.BackColor = BasePalette.Graphite;

            // disc
            groupBox_disk.ForeColor = BasePalette.Gainsboro;
            if (dataGridView_disc.ColumnHeadersDefaultCellStyle != null) {
                dataGridView_disc.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_disc.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.GrayLight;
            }
            if (dataGridView_disc.DefaultCellStyle != null) {
                dataGridView_disc.DefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_disc.DefaultCellStyle.ForeColor = BasePalette.Gainsboro;
                dataGridView_disc.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView_disc.DefaultCellStyle.SelectionForeColor = BasePalette.Graphite;
            }

            // memory
            groupBox_memory.ForeColor = BasePalette.Gainsboro;
            if (dataGridView_memory.ColumnHeadersDefaultCellStyle != null) {
                dataGridView_memory.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_memory.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.GrayLight;
            }
            if (dataGridView_memory.DefaultCellStyle != null) {
                dataGridView_memory.DefaultCellStyle.BackColor = BasePalette.Graphite;
                dataGridView_memory.DefaultCellStyle.ForeColor = BasePalette.Gainsboro;
                dataGridView_memory.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView_memory.DefaultCellStyle.SelectionForeColor = BasePalette.Graphite;
            }

            groupBox_OperatingSystem.ForeColor = BasePalette.Gainsboro;
            groupBox_matherBoard.ForeColor = BasePalette.Gainsboro;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;

            Globalizator.Globalizator.TranslateControls(this);
            SetTexts();
        }

        /// <summary>
        /// Each Win32_Processor instance gets one row. The row's total is the clock speed times the
        /// core count, and the footer shows the sum of those totals across all rows, in MHz.
        /// </summary>
        public void CPUSpeed() {
            dataGridView_Processors.Rows.Clear();
            ManagementClass management = new ManagementClass("Win32_Processor");
            ManagementObjectCollection info = management.GetInstances();
            int CPUcount = 0;
            int totalSpeed = 0;
            // p is the 1-based value shown in the LP column. It is incremented at the top of each
            // pass, so the first row shows 1.
            int p = 0;
            foreach (ManagementObject o in info) {
                p++;
                string CPULabel = o.Properties["Name"].Value.ToString();
                int numberOfCores = Convert.ToInt32(o.Properties["NumberOfCores"].Value);
                int CPUSpeed = Convert.ToInt32(o.Properties["CurrentClockSpeed"].Value);
                // For example, 4 cores at 3600 MHz give 14400. The multiplication is done in int.
                int wholeSpeed = CPUSpeed * numberOfCores;

                dataGridView_Processors.Rows.Add(new object[] { p, CPULabel, numberOfCores, CPUSpeed, wholeSpeed });

                totalSpeed += wholeSpeed;
                CPUcount++;
            }
            label_countValue.Text = CPUcount.ToString();
            label_totalSpeedValue.Text = totalSpeed.ToString() + " MHz";
        }

        /// <summary>
        /// Lists every Win32_LogicalDisk instance with its name, its size and free space in whole
        /// GB, its file system and the used share as a percentage. The footer shows the disk count
        /// and the total size.
        /// </summary>
        public void SetInfoAboutDisc() {
            dataGridView_disc.Rows.Clear();
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
            int discCount = 0;
            long totalSize = 0;

            int p = 0;

            foreach (ManagementObject MO in MOS.Get()) {
                p++;

                // The name is built from Caption plus an optional VolumeName in brackets, for
                // example "C:" and "Data" give "C: ( Data )". If both are null the name stays
                // empty.
                string name = "";

                if (MO.Properties["Caption"].Value != null) {
                    name += MO.Properties["Caption"].Value.ToString();
                }
                if (MO.Properties["VolumeName"].Value != null) {
                    name = name + " ( " + MO.Properties["VolumeName"].Value.ToString() + " )";
                }

                // Convert.ToInt64 turns a null Size into 0. This happens for drives without media,
                // which then show 0 GB.
                var size = Convert.ToInt64(MO.Properties["Size"].Value);
                // The byte count is cut down to whole GB by integer division, for example
                // 500107862016 bytes become 465.
                var sizeGB = Convert.ToInt64(size / 1024 / 1024 / 1024);

                var freeSpace = Convert.ToInt64(MO.Properties["FreeSpace"].Value);
                var freeSpaceGB = Convert.ToInt64(freeSpace / 1024 / 1024 / 1024);

                string fileSystem = "";
                if (MO.Properties["FileSystem"].Value != null) {
                    fileSystem = MO.Properties["FileSystem"].Value.ToString();
                }
                double percent = 0;
                // The zero check skips the division for empty or media-less drives, and they show
                // 0 percent.
                if (size != 0) {
                    // The division happens in long before the result is stored in the double, so
                    // the fraction is dropped. For example, a 100 GB drive with 33.5 GB free shows
                    // 66.
                    percent = ((size - freeSpace) * 100) / size;
                }

                dataGridView_disc.Rows.Add(new object[] { p, name, sizeGB, freeSpaceGB, fileSystem, percent });

                // Raw bytes are summed here, so the footer total can be higher than the sum of the
                // truncated GB values in the rows. For example, two 1.5 GB drives show 1 each but
                // a total of 3.
                totalSize += size;
                discCount++;
            }

            label_discCountValue.Text = discCount.ToString();
            var totalSizeGB = Convert.ToInt64(totalSize / 1024 / 1024 / 1024);
            label_discTotalSizeValue.Text = totalSizeGB.ToString() + " [GB]";
        }
        /// <summary>
        /// Each Win32_PhysicalMemory module gets one row with its speed and its capacity in whole
        /// MB. For example, 8589934592 bytes show as 8192. The footer shows the module count and
        /// the summed capacity.
        /// </summary>
        public void SetInfoAboutMemory() {
            dataGridView_memory.Rows.Clear();
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("select * from Win32_PhysicalMemory");
            int memoryCount = 0;
            long totalSize = 0;

            int p = 0;

            foreach (ManagementObject MO in MOS.Get()) {
                p++;

                var size = Convert.ToInt64(MO.Properties["Capacity"].Value);
                var MB = Convert.ToInt64(size / 1024 / 1024);
                // A null Speed becomes 0 through Convert.ToInt64.
                var speed = Convert.ToInt64(MO.Properties["Speed"].Value);


                dataGridView_memory.Rows.Add(new object[] { p, speed, MB });

                totalSize += size;
                memoryCount++;
            }

            label_memotyCountValue.Text = memoryCount.ToString();
            var totalSizeMB = Convert.ToInt64(totalSize / 1024 / 1024);
            label_memoryTotalSizeValue.Text = totalSizeMB.ToString() + " [MB]";
        }
        /// <summary>
        /// If several instances are returned, the last one's values remain in the labels.
        /// </summary>
        public void SetInfoOperatingSystem() {
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject MO in MOS.Get()) {
                label_systemValue.Text = MO.Properties["Caption"].Value.ToString();
                label_buildNumberValue.Text = MO.Properties["BuildNumber"].Value.ToString();

                var CSDVersion = MO.Properties["CSDVersion"].Value;
                // When CSDVersion is null, the label keeps whatever text it already had. That is
                // the designer text "System", or the value from an earlier check.
                if (CSDVersion != null) {
                    label_CSDVersionValue.Text = CSDVersion.ToString();
                }
            }
        }
        /// <summary>
        /// The labels show the values of the last Win32_BaseBoard instance returned.
        /// </summary>
        public void SetInfoBaseBoard() {
            ManagementObjectSearcher MOS = new ManagementObjectSearcher("select * from Win32_BaseBoard");
            foreach (ManagementObject MO in MOS.Get()) {
                label_ManufacturerValue.Text = MO.Properties["Manufacturer"].Value.ToString();
                label_ProductValue.Text = MO.Properties["Product"].Value.ToString();
            }
        }

        private void ctrlNPicture_check_Click (object sender, EventArgs e) {
            CheckAll();
        }
        /// <summary>
        /// The queries run one after another on the caller's thread, so a click blocks the UI until
        /// all five are done.
        /// </summary>
        public void CheckAll () {
            CPUSpeed();
            SetInfoAboutDisc();
            SetInfoAboutMemory();
            SetInfoOperatingSystem();
            SetInfoBaseBoard();
        }

        private void ctrlNPicture_export_Click (object sender, EventArgs e) {
            // The using block disposes the form once ShowDialog returns.
            using (FormExportSystemConfiguration form = new FormExportSystemConfiguration()) {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Builds header texts from StaticTexts, adding a unit after a space where the column has
        /// one, for example the core-speed text followed by the Hz unit text. The LP columns keep
        /// their designer header "LP".
        /// </summary>
        public void SetTexts () {
            Column_Core.HeaderText = StaticTexts.text_core;
            Column_CoreSpeed.HeaderText = StaticTexts.text_coreSpeed + " " + StaticTexts.text_unitHz;
            Column_FileSystem.HeaderText = StaticTexts.text_filesystem;
            Column_FreeSpace.HeaderText = StaticTexts.text_freeSpace + " " + StaticTexts.text_unitGB;
            Column_Processor.HeaderText = StaticTexts.text_CPU;
            Column_TotalSpeed.HeaderText = StaticTexts.text_totalSpeed + " " + StaticTexts.text_unitHz;

            dataGridViewTextBoxColumn_Disc.HeaderText = StaticTexts.text_disk;
            dataGridViewTextBoxColumnSize.HeaderText = StaticTexts.text_size + " " + StaticTexts.text_unitGB;
            dataGridViewTextBoxColumnUsed.HeaderText = StaticTexts.text_used + " " + StaticTexts.text_percent;

            dataGridViewTextBoxColumnMemorySize.HeaderText = StaticTexts.text_size + " " + StaticTexts.text_unitMB;
            dataGridViewTextBoxColumnSpeed.HeaderText = StaticTexts.text_speed;
        }
    }
}
