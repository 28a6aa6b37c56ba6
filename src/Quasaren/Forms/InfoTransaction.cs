/*
 * Shows one set of point-of-sale records in a fixed-size dialog, in one of two modes picked by the
 * integer passed to the constructor. Codes 10 to 14 turn each row's third column into text through
 * Pos_engine.ThermalParser2 and list the results in a read-only rich text box. Every other code
 * shows the table in the grid. There, mode-specific header texts and value rewrites run inside one
 * try block, and then every code gets the same per-column styling and window sizing. The bottom
 * label is used only in sale mode (code 0), as a summary line for columns that are hidden in the
 * grid.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Pos;

namespace Quasaren.Forms
{
    public partial class InfoTransaction : Form
    {
        public InfoTransaction(string title, System.Data.DataTable content, int gridtype)
        {
            // Must run first: it creates the grid, label and rich text box that every later line
            // touches.
            InitializeComponent();
            // Hidden by default so the grid modes show only the grid; the text branch turns it
            // back on.
            this.richTextBox1.Visible = false;
            // The caller's title stays only for codes without a case, because the default branch
            // reassigns the same text.
            this.Text = title;
            switch (gridtype)
            {
                case 0: this.Text = StaticTexts.text_PosGridSaleSale; break;
                case 1: this.Text = StaticTexts.text_PosSearchLogin; break;
                case 2: this.Text = StaticTexts.text_PosSearchLogOut; break;
                case 3: this.Text = StaticTexts.text_PosGridSalePackage; break;
                case 4: this.Text = StaticTexts.text_PosSearchCashIn; break;
                case 5: this.Text = StaticTexts.text_PosSearchCashOut; break;
                case -1: this.Text = StaticTexts.text_PosGridSaleSale; break;
                // Codes 10 to 14 reuse the titles of 0, 1, 2, 4 and 5 in that order, so 13 gets
                // the cash-in title and 14 the cash-out title.
                case 10: this.Text = StaticTexts.text_PosGridSaleSale; break;
                case 11: this.Text = StaticTexts.text_PosSearchLogin; break;
                case 12: this.Text = StaticTexts.text_PosSearchLogOut; break;
                case 13: this.Text = StaticTexts.text_PosSearchCashIn; break;
                case 14: this.Text = StaticTexts.text_PosSearchCashOut; break;
                // Code 33 has no header block below, so its grid keeps the column names from the
                // table and only gets the shared styling and sizing.
                case 33: this.Text = StaticTexts.text_posAndAnalytics; break;
                default: this.Text = this.Text; break;
            }
            // Text mode: the grid is bound only as a row source and stays hidden, and each row's
            // column 2 is run through ThermalParser2 with the result followed by a newline.
            if (gridtype >= 10 && gridtype <= 14)
            {
                this.richTextBox1.Visible = true;
                dataGridView1.Visible = false;
                this.label1.Visible = false;
                dataGridView1.DataSource = content;
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                    richTextBox1.Text = richTextBox1.Text + Pos_engine.ThermalParser2(dataGridView1.Rows[j].Cells[2].Value.ToString(), false, null) + "\n";
                // Fixed 380 by 450 window, because the text box fills the form and there is no
                // grid to measure.
                this.Width = 380;
                this.Height = 450;
            }
            else
            {
                this.label1.Visible = false;
                // Grid mode: colours come from BasePalette, and the null checks guard the cell
                // style objects before their colours are set.
                dataGridView1.BackgroundColor = BasePalette.GrayLight;
                if( dataGridView1.ColumnHeadersDefaultCellStyle !=null )
                {
                    dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                    dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
                }
                if( dataGridView1.DefaultCellStyle != null )
                {
                    dataGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                    dataGridView1.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                    dataGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                    dataGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
                }
                this.dataGridView1.DataSource = content;
                // Four shared styles, applied to columns further down. boldStyleLeft aligns right,
                // and boldStyleLeftSum adds a two-decimal number format.
                DataGridViewCellStyle boldStyleLeft = new DataGridViewCellStyle();
                boldStyleLeft.Alignment = DataGridViewContentAlignment.MiddleRight;
                DataGridViewCellStyle boldStyleLeftSum = new DataGridViewCellStyle();
                boldStyleLeftSum.Alignment = DataGridViewContentAlignment.MiddleRight;
                boldStyleLeftSum.Format = "N2";
                DataGridViewCellStyle boldStyleRight = new DataGridViewCellStyle();
                boldStyleRight.Alignment = DataGridViewContentAlignment.MiddleLeft;
                DataGridViewCellStyle boldStyleDateTIme = new DataGridViewCellStyle();
                boldStyleDateTIme.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Time-of-day with milliseconds, e.g. 14:03:07:250; the date part is not shown.
                boldStyleDateTIme.Format = "HH:mm:ss:fff";
                try
                {
                    // The sale layout indexes columns up to 16, so the table needs at least 17
                    // columns. Any index error jumps to the catch, which skips the rest of the
                    // block.
                    if (gridtype == 0) //Sprzeda¿
                    {
                        dataGridView1.Columns[2].HeaderText = "PLU";
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSaleName;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosGridSaleCashier;
                        dataGridView1.Columns[5].HeaderText = StaticTexts.text_PosGridSaleCoatingType;
                        dataGridView1.Columns[6].HeaderText = StaticTexts.text_PosGridSaleCoating;
                        dataGridView1.Columns[7].HeaderText = StaticTexts.text_PosGridSaleDiscountType;
                        dataGridView1.Columns[8].HeaderText = StaticTexts.text_PosGridSaleDiscount;
                        dataGridView1.Columns[9].HeaderText = StaticTexts.text_PosGridSaleValue;
                        dataGridView1.Columns[10].HeaderText = StaticTexts.text_PosGridSalePrice;
                        dataGridView1.Columns[11].HeaderText = StaticTexts.text_PosGridSaleCount;
                        dataGridView1.Columns[12].HeaderText = StaticTexts.text_PosGridSalePaymentType;
                        dataGridView1.Columns[13].HeaderText = StaticTexts.text_PosGridSaleReversal;
                        dataGridView1.Columns[14].HeaderText = StaticTexts.text_PosGridSaleTotalPrice;
                        dataGridView1.Columns[15].HeaderText = StaticTexts.text_PosGridSaleCancellation;
                        dataGridView1.Columns[16].HeaderText = StaticTexts.text_PosGridSaleTime;

                        // Moving price (10) to position 9 and count (11) to position 10 pushes
                        // value (column 9) to the right, giving price, count, value.
                        dataGridView1.Columns[10].DisplayIndex = 9;
                        dataGridView1.Columns[11].DisplayIndex = 10;
                        
                        // Columns 5 and 7 hold the amounts that get merged into 6 and 8 below.
                        // Columns 4, 12, 14 and 15 are hidden because their first-row values go
                        // into the bottom label.
                        dataGridView1.Columns[4].Visible = false;
                        dataGridView1.Columns[5].Visible = false;
                        dataGridView1.Columns[7].Visible = false;
                        dataGridView1.Columns[12].Visible = false;
                        dataGridView1.Columns[14].Visible = false;
                        dataGridView1.Columns[15].Visible = false;

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            // Column 6 holds the type flag and column 5 the amount. Flag "1" with
                            // amount 10 gives "10 %", flag "0" gives "10 PLN", and any other flag
                            // leaves the cell empty. Column 8 is handled the same way using column
                            // 7.
                            if (dataGridView1.Rows[i].Cells[6].Value.ToString() == "1")
                                dataGridView1.Rows[i].Cells[6].Value = dataGridView1.Rows[i].Cells[5].Value.ToString() + " %";
                            else
                            if (dataGridView1.Rows[i].Cells[6].Value.ToString() == "0")
                                dataGridView1.Rows[i].Cells[6].Value = dataGridView1.Rows[i].Cells[5].Value.ToString() + " PLN";
                            else
                                dataGridView1.Rows[i].Cells[6].Value = "";

                            if (dataGridView1.Rows[i].Cells[8].Value.ToString() == "1")
                                dataGridView1.Rows[i].Cells[8].Value = dataGridView1.Rows[i].Cells[7].Value.ToString() + " %";
                            else
                            if (dataGridView1.Rows[i].Cells[8].Value.ToString() == "0")
                                dataGridView1.Rows[i].Cells[8].Value = dataGridView1.Rows[i].Cells[7].Value.ToString() + " PLN";
                            else
                                dataGridView1.Rows[i].Cells[8].Value = "";
                        }   

                        // Despite the names, a flag set to true means some row has content, so
                        // that column stays visible. A column is hidden only when every row is
                        // empty ("Nie" for column 13), and this includes a table with no rows.
                        bool HideColForV = false;
                        bool HideColForW = false;
                        bool HideColforZ = false;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[6].Value.ToString() != "") HideColForW = true;
                            if (dataGridView1.Rows[i].Cells[8].Value.ToString() != "") HideColForV = true;
                            if (dataGridView1.Rows[i].Cells[13].Value.ToString() != "Nie") HideColforZ = true;
                        }
                        if (!HideColForW) dataGridView1.Columns[6].Visible = false;
                        if (!HideColForV) dataGridView1.Columns[8].Visible = false;
                        if (!HideColforZ) dataGridView1.Columns[13].Visible = false;

                        for(int i =0;i< dataGridView1.Rows.Count; i++)
                        {
                            // Yes/no rewrites happen only when the cell's value type is string, so
                            // the cast cannot fail. "Tak" and "Nie" become the localized yes and
                            // no texts; column 15 is hidden but still feeds the label.
                            if(dataGridView1.Rows[i].Cells[15].ValueType ==typeof(string))
                            if (((string)dataGridView1.Rows[i].Cells[15].Value) == "Tak")
                                dataGridView1.Rows[i].Cells[15].Value = StaticTexts.text_PosYes;
                            if (dataGridView1.Rows[i].Cells[15].ValueType == typeof(string))
                            if (((string)dataGridView1.Rows[i].Cells[15].Value) == "Nie")
                                dataGridView1.Rows[i].Cells[15].Value = StaticTexts.text_PosNo;
                        } 
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[13].ValueType == typeof(string))
                                if (((string)dataGridView1.Rows[i].Cells[13].Value) == "Tak")
                                    dataGridView1.Rows[i].Cells[13].Value = StaticTexts.text_PosYes;
                            if (dataGridView1.Rows[i].Cells[13].ValueType == typeof(string))
                                if (((string)dataGridView1.Rows[i].Cells[13].Value) == "Nie")
                                    dataGridView1.Rows[i].Cells[13].Value = StaticTexts.text_PosNo;
                        } 
                    }
                    // Login and logout grids use the same three headers over columns 2 to 4.
                    if (gridtype == 1) //Login
                    {
                        dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridSaleCashierNo;
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSaleCashierName;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosGridSaleTime;
                    }
                    if (gridtype == 2) //Logout
                    {
                        dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridSaleCashierNo;
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSaleCashierName;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosGridSaleTime;
                    }
                    // Only row 0's column 4 is rewritten: "Anulowane" becomes the no text and
                    // anything else the yes text. An empty table makes Rows[0] throw into the
                    // catch below.
                    if (gridtype == 3) //Package
                    {
                        dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridSaleCashierNo;
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSalePrice;
                        dataGridView1.Columns[3].DefaultCellStyle = boldStyleLeftSum;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosGridSaleCompletePackage;
                        if (dataGridView1.Rows[0].Cells[4].Value.ToString() == "Anulowane")
                            dataGridView1.Rows[0].Cells[4].Value = StaticTexts.text_PosNo;
                        else
                            dataGridView1.Rows[0].Cells[4].Value = StaticTexts.text_PosYes;
                        dataGridView1.Columns[5].HeaderText = StaticTexts.text_PosGridSaleBeginningPackage;
                        dataGridView1.Columns[6].HeaderText = StaticTexts.text_PosGridSaleCancellationPackage;
                    }
                    // Cash-in and cash-out grids use the same five headers over columns 2 to 6.
                    if (gridtype == 4) //CashIn
                    {
                        dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridSalePaymentFormNumber;
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSalePaymentType;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosParserPaymentName;
                        dataGridView1.Columns[5].HeaderText = StaticTexts.text_PosGridSalePrice;
                        dataGridView1.Columns[6].HeaderText = StaticTexts.text_PosGridSaleTime;
                    }
                    if (gridtype == 5) //CashOut
                    {
                        dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridSalePaymentFormNumber;
                        dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridSalePaymentType;
                        dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosParserPaymentName;
                        dataGridView1.Columns[5].HeaderText = StaticTexts.text_PosGridSalePrice;
                        dataGridView1.Columns[6].HeaderText = StaticTexts.text_PosGridSaleTime;
                    }

                }
                catch (Exception xe)
                {
                    // Any exception from the mode-specific block is shown here, and construction
                    // continues with whatever headers were already set.
                    NMessageBox.ShowF( "Translation error" + xe.ToString() );
                }
                // Styling per column is chosen from the value type of row 0's cell, which is the
                // bound column's type. An empty table skips this loop and keeps default widths.
                int w = 0;
                if (dataGridView1.Rows.Count > 0)
                {
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        // Double columns always get two decimals; other numeric types are
                        // right-aligned without a format. DateTime gets the millisecond time
                        // format, and anything else aligns left.
                        if (dataGridView1.Rows[0].Cells[i].ValueType == typeof(double) )//Sum, be sure of double
                        {
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                            dataGridView1.Columns[i].DefaultCellStyle.Format = "N2";
                        }
                        else 
                        if (dataGridView1.Rows[0].Cells[i].ValueType == typeof(int))
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                        else
                        if (dataGridView1.Rows[0].Cells[i].ValueType == typeof(short))
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                        else
                        if (dataGridView1.Rows[0].Cells[i].ValueType == typeof(int))
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                        else
                        if (dataGridView1.Rows[0].Cells[i].ValueType == typeof(float))
                        {
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                            // Float columns get the two-decimal style only when named WARTOSC,
                            // CENA or KWOTA, e.g. 12.5 shows as 12.50; other float columns keep
                            // plain right alignment.
                            if (dataGridView1.Columns[i].Name =="WARTOSC" || dataGridView1.Columns[i].Name == "CENA" || dataGridView1.Columns[i].Name == "KWOTA")
                                dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeftSum;
                        }
                        else
                        if( dataGridView1.Rows[0].Cells[i].ValueType ==typeof(decimal))
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleLeft;
                        else
                        if( dataGridView1.Rows[0].Cells[i].ValueType==typeof(DateTime))
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleDateTIme;
                        else
                            dataGridView1.Columns[i].DefaultCellStyle = boldStyleRight;

                        // Each column is sized to fit the content of all its cells, and the form
                        // width below is taken from the sum of these widths.
                        w = dataGridView1.Columns[i].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
                        dataGridView1.Columns[i].Width = w;

                    }
                }
                // Columns 0 and 1 are hidden in every grid mode. This sits outside the try, so the
                // table must have at least two columns.
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Visible = false;
                // The window follows the grid's preferred size. The grid has scroll bars turned
                // off, so the form itself must be large enough to show every row.
                this.Width = dataGridView1.PreferredSize.Width;
                if (gridtype != 0)
                {
                    // Adds 20 pixels to the grid's preferred height for every grid code except
                    // sale.
                    this.Height = dataGridView1.PreferredSize.Height + 20;
                }
                else
                {
                    if (dataGridView1.Rows.Count > 0)
                        if (dataGridView1.Rows[0].Cells.Count > 15)
                        {
                            // The form gets 50 extra pixels and the grid is shortened by the same
                            // 50, leaving a strip for the bottom-docked label. E.g. a preferred
                            // height of 300 gives a 350 form and a 300 grid.
                            this.Height = dataGridView1.PreferredSize.Height + 50;
                            dataGridView1.Height = Height - 50;
                            this.label1.Visible = true;
                            // The summary reads row 0's hidden columns 4, 12, 14 and 15, which
                            // assumes they hold the same value on every row. The trailing spaces
                            // widen the auto-sized label.
                            this.label1.Text = StaticTexts.text_PosGridSaleCashier + ": " +
                                dataGridView1.Rows[0].Cells[4].Value.ToString()
                                + "  " + StaticTexts.text_PosGridSalePaymentType + ": " + dataGridView1.Rows[0].Cells[12].Value.ToString()
                                + "  " + StaticTexts.text_PosGridSaleTotalPrice + ": " + dataGridView1.Rows[0].Cells[14].Value.ToString()
                                + "  " + StaticTexts.text_PosGridSaleCancellation + ": " + dataGridView1.Rows[0].Cells[15].Value.ToString() + "                                   ";
                        }
                }
                // Raw-line mode runs after the shared sizing and overrides it: the grid fills the
                // form at 800 pixels wide, column 3 is fixed at 100 pixels, and column 2 takes the
                // remaining width.
                if (gridtype == -1)
                {
                    dataGridView1.Dock = DockStyle.Fill;
                    this.Width = 800;
                    dataGridView1.Width = 800;
                    dataGridView1.Columns[3].Width = 100;
                    dataGridView1.Columns[2].HeaderText = StaticTexts.text_PosGridRawLineText;
                    dataGridView1.Columns[3].HeaderText = StaticTexts.text_PosGridRawLineTime;
                    dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// Bound to label1's Click event in InitializeComponent; the body is empty.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
