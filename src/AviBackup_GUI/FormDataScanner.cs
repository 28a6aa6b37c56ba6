/*
 * Shows name/value pairs in a two-column, full-row-select grid. This form adds no rows itself. The
 * grid and a scanner reference are exposed so other code can fill it.
 */
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace AviBackup_GUI
{
    public class FormDataScanner : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;

        private System.ComponentModel.IContainer components = null;

        public FormDataScanner()
        {
            InitializeComponent();

            BackColor = BasePalette.Graphite;
        }

        public Quasaren.AVIExport.AviExport_Engine.ExportDataScanner Scanner
        {
            get;
            set;
        }

        /// <summary>
        /// Hands out the grid itself, so callers add rows to it directly.
        /// </summary>
        public System.Windows.Forms.DataGridView DataGridView
        {
            get => dataGridView1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colName, colValue });
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(574, 372);
            dataGridView1.TabIndex = 1;
            // 
            // colName
            // 
            colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colName.FillWeight = 91.37056F;
            colName.HeaderText = "Name";
            colName.Name = "colName";
            // 
            // colValue
            // 
            colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colValue.FillWeight = 108.6294F;
            colValue.HeaderText = "Value";
            colValue.Name = "colValue";
            // 
            // FormDataScanner
            // 
            BackColor = BasePalette.Graphite;
            ClientSize = new System.Drawing.Size(574, 372);
            Controls.Add(dataGridView1);
            ForeColor = System.Drawing.Color.Black;
            Name = "FormDataScanner";
            Text = "FormDataScanner";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
