/*
 * Edits a list of IP ranges in a grid. Assigning IpList fills one IpRangeRow per range, the Add
 * button appends empty rows, and AcceptList rebuilds the assigned list from the grid rows. Each
 * row keeps a reference to its IpRange and copies its cell values into it whenever Range is read,
 * so the caller's list and objects are updated in place. AcceptList writes into the list that was
 * last assigned, so it must follow an IpList assignment.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes;
using Quasaren.Net.Server.Configure;

namespace Quasaren.Net.QuasarenRtspServer.ZalriRen.Common
{
    public partial class IpListRangeControl : UserControl
    {
        private List<IpRange> ipList;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column_Lp;
        private DataGridViewTextBoxColumn Column_BeginAddress;
        private DataGridViewTextBoxColumn Column_EndAddress;
        private DataGridViewCheckBoxColumn Column_Enabled;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addRow;
        private Panel panel1;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public IpListRangeControl()
        {
            // Colours are set again from BasePalette after the designer code runs, and translation
            // runs last so that every child control already exists.
            InitializeComponent();
            dataGridView1.BackgroundColor = BasePalette.GrayLight;
            if (dataGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }
            if (dataGridView1.DefaultCellStyle != null)
            {
                dataGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridView1.DefaultCellStyle.ForeColor = BasePalette.Gainsboro;
                dataGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }
            ctrlNPicture_addRow.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.Graphite;
            Globalizator.Globalizator.TranslateControls(this);
        }


        /// <summary>
        /// Lista IpRange, która jest źródłem i miejscem zapisu danych. Lista nie może być pusta,
        /// musi wskazywać na porawny obiekt.
        /// </summary>
        public List<IpRange> IpList
        {
            get
            {
                return ipList;
            }
            set
            {
                // A null value is stored but leaves the grid rows as they were; a non-null value
                // clears the grid and rebuilds it in list order.
                ipList = value;
                if (ipList != null)
                {
                    dataGridView1.Rows.Clear();
                    for (int i = 0; i < ipList.Count; i++)
                    {
                        IpRangeRow row = new IpRangeRow();
                        // CreateCells must come before setting Range, because the Range setter
                        // writes into Cells[1] to Cells[3]; these match the Begin address, End
                        // address and Enabled columns.
                        row.CreateCells(dataGridView1);
                        row.Range = ipList[i];
                        // The Lp column shows a one-based position, so the third range gets 3.
                        row.Cells[0].Value = i + 1;
                        dataGridView1.Rows.Add(row);
                    }
                }
            }
        }


        /// <summary>
        /// Zatwierdzenie zmian na liście
        /// </summary>
        public void AcceptList()
        {
            // Clearing first does not lose existing entries, because each grid row still holds its
            // IpRange. Reading Range refreshes that object from the cells and it is added back,
            // while rows added with the button get a new IpRange. The result follows grid row
            // order.
            ipList.Clear();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i] is IpRangeRow)
                {
                    IpRangeRow row = (IpRangeRow)dataGridView1.Rows[i];
                    IpRange r = row.Range;
                    ipList.Add(r);
                }
            }                                                                                 
        }

        private void ctrlNPicture_addRow_Click(object sender, System.EventArgs e)
        {
            IpRangeRow row = new IpRangeRow();
            row.CreateCells(dataGridView1);
            // The grid has AllowUserToAddRows off, so Rows.Count counts only real rows; with three
            // rows the new one is numbered 4. Its Range stays null until it is read.
            row.Cells[0].Value = dataGridView1.Rows.Count + 1;
            dataGridView1.Rows.Add(row);
        }
    }
}
