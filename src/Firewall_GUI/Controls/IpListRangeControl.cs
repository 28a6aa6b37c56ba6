/*
 * Shows a list of IpRange values in a grid, one Nodes.IpRangeRow per range, and lets the user add
 * ranges through the IpWriter dialog, edit them by double-clicking and delete them from the
 * context menu. Setting IpList fills the grid from the list. Added and deleted rows reach the list
 * only when AcceptList rebuilds it from the grid rows and then asks the firewall to update its
 * rules on the servers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Globalizator;
using Quasaren.Net.Firewall.Configure;
namespace Firewall_GUI.Controls
{
    /// <summary>
    /// Quasaren.Net.Firewall ip range list class.
    /// </summary>
    public partial class IpListRangeControl : UserControl
    {
        /// <summary>
        /// Constructor class.
        /// </summary>
        public IpListRangeControl()
        {
            Globalizator.TranslateStrings(this);
            InitializeComponent();

            // Reassigns the same palette colors the designer code already sets.
            ctrlNPicture_addRow.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            if (dataGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }
            if (dataGridView1.DefaultCellStyle != null)
            {
                dataGridView1.DefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                dataGridView1.DefaultCellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
                dataGridView1.DefaultCellStyle.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }
            nToolStripMenuItem_Delete.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_Delete.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            // Field initializers run before the constructor body, so the text_ fields are already
            // set when they are read below, and these assignments replace whatever
            // TranslateControls set on the menu item and the column headers.
            Globalizator.TranslateControls(this);
            nToolStripMenuItem_Delete.Text = text_Delete;
            TranslateTableHeader();
        }

        /// <summary>
        /// Default texts for the column headers and the Delete menu item, read only in the
        /// constructor.
        /// </summary>
        private string text_TableLp = "LP";
        private string text_TableBeginAddress = "Begin address";
        private string text_TableEndAddress = "End address";
        private string text_TableEnable = "Enable";
        private string text_Delete = "Delete";

        private void TranslateTableHeader()
        {
            Column_BeginAddress.HeaderText = text_TableBeginAddress;
            Column_Enabled.HeaderText = text_TableEnable;
            Column_EndAddress.HeaderText = text_TableEndAddress;
            Column_Lp.HeaderText = text_TableLp;
        }

        private List<IpRange> ipList;
        /// <summary>
        /// List of ip server.
        /// </summary>
        public List<IpRange> IpList 
        {
            // A null value is stored but leaves the grid rows as they were. For a list of three
            // ranges, the rows get Lp values 1, 2 and 3.
            set 
            {
                ipList = value;
                if (ipList != null)
                {
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < ipList.Count; i++)
                    {
                        Nodes.IpRangeRow obj = new Nodes.IpRangeRow();
                        // Builds cells matching the grid's columns, so that Cells[0] exists before
                        // the Lp value is set.
                        obj.CreateCells(dataGridView1);                       
                        obj.Range = ipList[i];
                        obj.Cells[0].Value = i + 1;
                        dataGridView1.Rows.Add(obj);
                    }
                }
            }
            // Returns the same list instance that AcceptList clears and refills, so a caller
            // holding it sees the accepted contents.
            get 
            {
                return ipList;
            }
        }
        /// <summary>
        /// Requires IpList to hold a non-null list. It refills the list in grid row order, skips
        /// any row that is not an IpRangeRow, and then calls the firewall update.
        /// </summary>
        public void AcceptList()
        {      
            ipList.Clear();           
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i] is Nodes.IpRangeRow)
                {
                    IpRange range = ((Nodes.IpRangeRow)dataGridView1.Rows[i]).Range;
                    ipList.Add(range);
                }
            }
            Quasaren.Net.Firewall.Firewall.UpdateFirewallRulesOnServers();
        }
        private void ctrlNPicture_addRow_Click(object sender, EventArgs e)
        {
            using (Forms.IpWriter form = new Forms.IpWriter())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    IpRange range = new IpRange();
                    Nodes.IpRangeRow obj = new Nodes.IpRangeRow();
                    obj.CreateCells(dataGridView1);
                    // The new row is numbered one past the current row count, so with four rows it
                    // gets 5.
                    obj.Cells[0].Value = dataGridView1.Rows.Count + 1;
                    range.BeginAddress = form.BeginAddress;
                    range.EndAddress = form.EndAddress;
                    obj.Range = range;
                    dataGridView1.Rows.Add(obj);
                }
            }
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means the click landed on a header, so nothing is edited.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                Nodes.IpRangeRow obj = dataGridView1.Rows[e.RowIndex] as Nodes.IpRangeRow;
               if(obj != null)
               {
                    using (Forms.IpWriter form = new Forms.IpWriter())
                    {
                        // The dialog opens prefilled with the row's current addresses. Cancel
                        // leaves the row unchanged.
                        IpRange range = obj.Range;                        
                        form.BeginAddress = range.BeginAddress;
                        form.EndAddress = range.EndAddress;

                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            range.BeginAddress = form.BeginAddress;
                            range.EndAddress = form.EndAddress;
                            obj.Range = range;
                        }
                    }
               }
            }
        }
        /// <summary>
        /// Selects only the row at index. An index of -1, from a header click, clears the whole
        /// selection.
        /// </summary>
        private void SelectRow(int index)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (index != i)
                {
                    dataGridView1.Rows[i].Selected = false;
                }
                else
                {
                    dataGridView1.Rows[i].Selected = true;
                }
            }
        }
        /// <summary>
        /// The Delete item is shown only when the press lands on an IpRangeRow cell. Selecting that
        /// row makes Delete act on the row under the mouse.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            nToolStripMenuItem_Delete.Visible = false;
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dataGridView1.Rows[e.RowIndex] is Nodes.IpRangeRow)
            {
                nToolStripMenuItem_Delete.Visible = true;
            }
            SelectRow(e.RowIndex);
        }

        /// <summary>
        /// Removes the first selected row from the grid only. IpList keeps the range until
        /// AcceptList runs.
        /// </summary>
        private void nToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                dataGridView1.Rows.Remove(dataGridView1.SelectedRows[0]);
            }
        }
    }
}
