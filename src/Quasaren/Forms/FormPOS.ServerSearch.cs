/*
 * Runs a search of stored POS records for one device on the server and shows the matching receipts
 * in the form's grid. SearchingOnServer turns the search-form values into one SQL query string,
 * with a different joined table and filter set for each operation type, and binds the first result
 * table to dataGridView1. The Saerch* helpers and UnlockSearchField each call themselves again
 * through Invoke with a callback delegate when a control reports InvokeRequired, so a worker
 * thread can call SearchingOnServer and SearchMonitorOnClient. Once the query runs or fails,
 * SearchingOnServer resets the search button text and lays out the grid's columns according to how
 * many there are. SearchMonitorOnClient polls the engine's changed flag for up to 20 seconds, then
 * restores the button, re-enables the search fields and warns when the server never answered.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Pos;

namespace Quasaren.Forms
{
    public partial class FormPOS : DockContent
    {
        /// <summary>
        /// Every filter arrives as a parameter, so building the query reads no controls. Only the
        /// "POSNET" device type builds a query; any other DevType skips straight to resetting the
        /// button and laying out the grid. Each operation-type branch compares
        /// comboBoxSearchRodzajOperacji with a StaticTexts label in its own if, and the matching
        /// branch builds the query and binds its result.
        /// </summary>
        public void SearchingOnServer(string DevType, string id, DateTime dtStart, DateTime dtEnd, string search, bool checkBoxSearchAnulowanie, bool checkBoxSearchStornowanie, 
            string comboBoxSearchRodzajOperacji, int comboBoxSearchTypRabatu, bool checkBoxSearchLogowanie, bool checkBoxSearchWylogowanie, string textBoxSearchKasjer, string textBoxSearchWartosc, 
            bool checkBoxSearchWplata, bool checkBoxSearchWyplata, bool checkBoxSearchAnulowane, bool checkBoxSearchZakonczone, string textBoxSearchNrPLU, string textBoxSearchCena, 
            string textBoxSearchFormaPlatnosci, string textBoxSearchNazwaTorwaru, string textBoxSearchRabat, string textBoxSearchKwotaParag)
        {
            // Stays empty when no operation-type branch matches, and then nothing is sent to the
            // engine.
            string query = "";
            try
            {
                // A non-numeric or out-of-range id makes long.Parse throw, which the outer catch
                // reports before the button and grid are reset. Only the parsed number, not the
                // raw id text, goes into the pos_id condition.
                long posId = long.Parse(id);

                //Posnet
                if (DevType == "POSNET")
                {
                    //Receipts 
                    if (comboBoxSearchRodzajOperacji == StaticTexts.text_PosGridSaleSale)
                    {
                        // Collects extra conditions, each starting with " and ", so they can be
                        // appended straight after the join condition.
                        string options = "";

                        if (checkBoxSearchAnulowanie) options += " and posnet.anulowanie = 'Tak' ";
                        if (checkBoxSearchStornowanie) options += " and posnet.stornowanie = 'Tak' ";
                        // Index 1 filters typ_rabatu '1' and index 2 filters '0'; any other index,
                        // such as 0, adds no discount condition.
                        if (comboBoxSearchTypRabatu == 1) options += " and posnet.typ_rabatu = '1' ";
                        if (comboBoxSearchTypRabatu == 2) options += " and posnet.typ_rabatu = '0' ";

                        // "first N" caps the row count at MaxSearchResults, and distinct keeps a
                        // receipt joined to several posnet rows from being listed more than once.
                        // The Skladniator calls here have no local try, so their exceptions reach
                        // the outer catch and show the raw exception message. Both date bounds are
                        // inclusive at millisecond precision, and they are also passed to
                        // SearchingByDate separately.
                        query = "select first " + MaxSearchResults + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time "
                        + " from receipt, posnet where (receipt.pos_id =" + posId + ") AND "
                        + " receipt.id = posnet.receipt_id "
                        + PosDBGueries.SkladniatorLiczbowy("posnet.plu", textBoxSearchNrPLU)
                        + " " + PosDBGueries.SkladniatorLiczbowy("posnet.cena", textBoxSearchCena)
                         + PosDBGueries.SkladniatorLiczbowy("posnet.kasjer", textBoxSearchKasjer)
                        + PosDBGueries.SkladniatorNapisowy("posnet.forma_platnosci", textBoxSearchFormaPlatnosci)
                        + PosDBGueries.SkladniatorNapisowy("posnet.nazwa", textBoxSearchNazwaTorwaru)
                        + options
                        + PosDBGueries.SkladniatorLiczbowy("posnet.rabat", textBoxSearchRabat)
                        + PosDBGueries.SkladniatorLiczbowy("posnet.wartosc", textBoxSearchWartosc)
                         + PosDBGueries.SkladniatorLiczbowy("posnet.do_zaplaty", textBoxSearchKwotaParag)
                        + " AND receipt.date_time>= '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                        "AND receipt.date_time<= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        //Searching in DB
                        SaerchGridDataSource(Pos_engine.Instance.SearchingByDate(query, dtStart, dtEnd).Tables[0]);
                    }

                    //Login
                    if (comboBoxSearchRodzajOperacji == StaticTexts.text_PosGridSaleLogin)
                    {
                        // Login and logout records are joined through posnet_logowania.receipt_id.
                        string options = "";

                        // Ticking only the login box adds " and receipt.receipt_type = 1 ",
                        // ticking only logout gives type 2, and ticking both accepts either type.
                        if (checkBoxSearchLogowanie && !checkBoxSearchWylogowanie) options += " and receipt.receipt_type = 1 ";
                        if (checkBoxSearchWylogowanie && !checkBoxSearchLogowanie) options += " and receipt.receipt_type = 2 ";
                        if (checkBoxSearchWylogowanie && checkBoxSearchLogowanie) options += " and (receipt.receipt_type = 2 or receipt.receipt_type = 1) ";
                        if (!checkBoxSearchWylogowanie && !checkBoxSearchLogowanie) options += " and (receipt.receipt_type = 500 or receipt.receipt_type = 500) ";
                        // The cashier condition is added only for non-empty text. When the helper
                        // throws, the user sees the wrong-cashier message and the method returns
                        // at once, so no query runs and the grid layout step below is skipped.
                        if (textBoxSearchKasjer != null && textBoxSearchKasjer != "")
                        {
                            try
                            {
                                options += PosDBGueries.SkladniatorLiczbowy("posnet_logowania.kasjer_numer", textBoxSearchKasjer);
                            }
                            catch
                            {
                                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongCashierNumber);
                                SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
                                return;
                            }
                        }

                        // Same column list as the receipt branch, so the grid again gets six
                        // columns.
                        query = "select first " + MaxSearchResults + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time "
                        + " from receipt, posnet_logowania where (receipt.pos_id =" + posId + ") AND "
                        + " receipt.id = posnet_logowania.receipt_id "
                        + options
                        + " AND receipt.date_time>= '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                        "AND receipt.date_time<= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        SaerchGridDataSource(Pos_engine.Instance.SearchingByDate(query, dtStart, dtEnd).Tables[0]);
                    }

                    //Payment
                    if (comboBoxSearchRodzajOperacji == StaticTexts.text_PosGridSalePayment)
                    {
                        // Payment records are joined through posnet_wplaty.
                        string options = "";

                        // Ticking only the deposit box gives receipt_type 4, ticking only
                        // withdrawal gives 5, and ticking both accepts 4 or 5.
                        if (checkBoxSearchWplata && !checkBoxSearchWyplata) options += " and receipt.receipt_type = 4 ";
                        if (checkBoxSearchWyplata && !checkBoxSearchWplata) options += " and receipt.receipt_type = 5 ";
                        if (checkBoxSearchWplata && checkBoxSearchWyplata) options += " and (receipt.receipt_type = 4 or receipt.receipt_type = 5) ";
                        if (!checkBoxSearchWplata && !checkBoxSearchWyplata) options += " and (receipt.receipt_type = 5000 or receipt.receipt_type = 5000) ";

                        // The value box filters posnet_wplaty.kwota. A helper exception shows the
                        // wrong-amount message and returns before any query runs.
                        if (textBoxSearchWartosc != null && textBoxSearchWartosc != "")
                        {
                            try
                            {
                                options += PosDBGueries.SkladniatorLiczbowy("posnet_wplaty.kwota", textBoxSearchWartosc);
                            }
                            catch
                            {
                                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongAmount);
                                SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
                                return;
                            }

                        }

                        // Joins posnet_wplaty on receipt_id and then appends the type and amount
                        // conditions collected above.
                        query = "select first " + MaxSearchResults + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time "
                        + " from receipt, posnet_wplaty where (receipt.pos_id =" + posId + ") AND "
                        + " receipt.id = posnet_wplaty.receipt_id "
                        + options
                        + " AND receipt.date_time>= '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                        "AND receipt.date_time<= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        SaerchGridDataSource(Pos_engine.Instance.SearchingByDate(query, dtStart, dtEnd).Tables[0]);
                    }

                    //Drawer
                    if (comboBoxSearchRodzajOperacji == StaticTexts.text_PosGridSaleDrawer)
                    {

                        // The drawer search needs no joined table and no options. It filters only
                        // on receipt_type 6 and the date range.
                        query = "select first " + MaxSearchResults + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time "
                        + " from receipt where (receipt.pos_id =" + posId + ") and receipt.receipt_type = 6 "
                        + " AND receipt.date_time>= '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                        "AND receipt.date_time<= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        SaerchGridDataSource(Pos_engine.Instance.SearchingByDate(query, dtStart, dtEnd).Tables[0]);
                    }

                    //Package
                    if (comboBoxSearchRodzajOperacji == StaticTexts.text_PosGridSalePackage)
                    {
                        // Package records are joined through posnet_opakowania, and their
                        // zakonczenie_opakowan status is compared as text.
                        string options = "";


                        // With only "Anulowane" ticked the status must be 'Anulowane', and with
                        // only "Zakonczone" ticked it must be 'Zakonczone'. With both ticked none
                        // of these ifs adds a condition, so the status is not filtered.
                        if (checkBoxSearchAnulowane && !checkBoxSearchZakonczone)
                        {
                            options += " and posnet_opakowania.zakonczenie_opakowan = 'Anulowane' ";

                        }
                        if (checkBoxSearchZakonczone && !checkBoxSearchAnulowane)
                        {
                            options += " and posnet_opakowania.zakonczenie_opakowan = 'Zakonczone' ";
                        }
                        if (!checkBoxSearchZakonczone && !checkBoxSearchAnulowane)
                        {
                            options += " and posnet_opakowania.zakonczenie_opakowan = 'ad76578dff' ";
                        }

                        // In this branch the value box filters posnet_opakowania.do_zaplaty, and a
                        // failure returns early with the wrong-amount message.
                        if (textBoxSearchWartosc != null && textBoxSearchWartosc != "")
                        {
                            try
                            {
                                options += PosDBGueries.SkladniatorLiczbowy("posnet_opakowania.do_zaplaty", textBoxSearchWartosc);
                            }
                            catch
                            {
                                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongAmount);
                                SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
                                return;
                            }
                        }

                        // The cashier filter runs after the amount filter, so a bad amount is
                        // reported first and the cashier text is never checked.
                        if (textBoxSearchKasjer != null && textBoxSearchKasjer != "")
                        {
                            try
                            {
                                options += PosDBGueries.SkladniatorLiczbowy("posnet_opakowania.kasjer_numer", textBoxSearchKasjer);
                            }
                            catch
                            {
                                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongCashierNumber);
                                SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
                                return;
                            }
                        }

                        // Joins posnet_opakowania on receipt_id and then appends the status,
                        // amount and cashier conditions.
                        query = "select first " + MaxSearchResults + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time "
                        + " from receipt, posnet_opakowania where (receipt.pos_id =" + posId + ") AND "
                        + " receipt.id = posnet_opakowania.receipt_id "
                        + options
                        + " AND receipt.date_time>= '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                        "AND receipt.date_time<= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        SaerchGridDataSource(Pos_engine.Instance.SearchingByDate(query, dtStart, dtEnd).Tables[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Execution continues after the catch, so a failure inside the try still resets
                // the button and lays out the grid.
                NMessageBox.ShowF(ex.Message);
            }

            // Reached on every path except the early returns from the input-error catches.
            SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
            SaerchParamGridDataSource(dataGridView1, labelSearchCount);
        }

        /// <summary>
        /// Tests InvokeRequired on the search button control rather than the grid. From another
        /// thread it calls itself again through SetGridCallback on the form's thread, where the
        /// DataTable is bound as the grid's DataSource.
        /// </summary>
        private void SaerchGridDataSource(object param)
        {
            if (ctrlNPictureSearch.InvokeRequired)
            {
                SetGridCallback d = SaerchGridDataSource;
                Invoke(d, new object[] { param });
            }
            else
            {
                dataGridView1.DataSource = param;
            }
        }


        /// <summary>
        /// Lays out dataGridView1 and labelSearchCount directly, using the column count to tell
        /// result kinds apart. Six columns is the receipt result built above. Seven columns gets an
        /// extra default-POS adjustment. Nine or more columns gets analytics headers, with separate
        /// layouts for exactly 10 and for 15 or more.
        /// </summary>
        private void SaerchParamGridDataSource(Control param, Control param2)
        {
            if (dataGridView1.InvokeRequired)
            {
                SetParamGridCallback d = SaerchParamGridDataSource;
                Invoke(d, new object[] { param, param2 });
            }
            else
            {
                // Column index 5 is date_time in the six-column result of the queries above. Its
                // cells get a day/month/year format with a 24-hour time, where the backslash makes
                // the first colon a literal.
                if (dataGridView1.Columns != null && dataGridView1.Columns.Count >= 5)
                {
                    //setting upp the columns headers
                    if (dataGridView1.Columns[5] != null)
                        dataGridView1.Columns[5].DefaultCellStyle.Format = "dd/MM/yyyy HH\\:mm:ss";
                    // A six-column result gets the standard transaction layout, and the label
                    // shows the row count, or "-" when Rows is null.
                    if (dataGridView1.Columns.Count == 6)
                    {
                        prepareDataGridViewLayoutForTransactions();
                        if (dataGridView1.Rows != null)
                            labelSearchCount.Text = dataGridView1.Rows.Count.ToString();
                        else
                            labelSearchCount.Text = "-";
                    }

                    //special settings for pos_general
                    if (dataGridView1.Columns.Count == 7)
                    {

                        prepareDataGridViewLayoutForTransactions();

                        // Applies only when the selected list item is a Pos. For PosType
                        // "Default", column 1 gets the content header and column 6 is hidden.
                        if (comboBoxPosList.SelectedItem is Quasaren.Pos.Pos pos)
                        {
                            string tmpType = pos.PosType;
                            if (tmpType == "Default")
                            {
                                dataGridView1.Columns[1].HeaderText = StaticTexts.text_PosContent;
                                dataGridView1.Columns[6].Visible = false;
                            }
                        }

                        if (dataGridView1.Rows != null)
                            labelSearchCount.Text = dataGridView1.Rows.Count.ToString();
                        else
                            labelSearchCount.Text = "-";
                    }

                    //special settings for Analytics source
                    else if (dataGridView1.ColumnCount >= 9)
                    {

                        // This else-if belongs to the seven-column check, so only results of nine
                        // or more columns reach it. An eight-column result gets just the date
                        // format.
                        prepareDataGridViewLayoutForTransactions();

                        // Exactly ten columns takes the video-analytics layout, with object id,
                        // type, channel and value headers on columns 6 to 9, each set to fill the
                        // remaining width.
                        if (dataGridView1.Columns.Count == 10)
                        {
                            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[6].HeaderText = StaticTexts.text_videoAnalyticsObjectIDString;
                            dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[7].HeaderText = StaticTexts.text_videoAnalyticsTypeString;
                            dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[8].HeaderText = StaticTexts.text_videoAnalyticsChannelNumberString;
                            dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[9].HeaderText = StaticTexts.text_videoAnalyticsValueString;
                        }
                        else if (dataGridView1.Columns.Count >= 15)
                        {
                            // Fifteen or more columns takes the plate layout: plate and country
                            // headers on columns 6 and 7, access headers on 8 and 9 with 8 hidden,
                            // and direction, confidence, zone and note headers on 10 to 14.
                            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[6].HeaderText = StaticTexts.text_plate;
                            dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[7].HeaderText = StaticTexts.text_country;
                            
                            dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[8].HeaderText = StaticTexts.text_access;
                            dataGridView1.Columns[8].Visible = false;
                            
                            dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            dataGridView1.Columns[9].HeaderText = StaticTexts.text_access;
                            dataGridView1.Columns[10].HeaderText = StaticTexts.text_direction;
                            dataGridView1.Columns[11].HeaderText = StaticTexts.text_confidence;
                            dataGridView1.Columns[12].HeaderText = StaticTexts.text_Zone;
                            dataGridView1.Columns[13].HeaderText = StaticTexts.text_note;
                            dataGridView1.Columns[14].HeaderText = StaticTexts.text_note;
                        }
                        if (dataGridView1.Rows != null)
                            labelSearchCount.Text = dataGridView1.Rows.Count.ToString();
                        else
                            labelSearchCount.Text = "-";
                    }
                }
            }
        }

        /// <summary>
        /// Same Invoke pattern as the grid helper, through SetTextCallback, then sets the search
        /// button's text.
        /// </summary>
        private void SaerchButtonSetText(string text)
        {
            if (ctrlNPictureSearch.InvokeRequired)
            {
                SetTextCallback d = SaerchButtonSetText;
                Invoke(d, new object[] { text });
            }
            else
            {
                ctrlNPictureSearch.Text = text;
            }
        }

        /// <summary>
        /// Sleeps in a loop and blocks its calling thread for up to 20 seconds, so running it on
        /// the UI thread would freeze the form for that time. It does not reset
        /// DatagridSearchingChanged.
        /// </summary>
        public void SearchMonitorOnClient()
        {
            DateTime myTime = DateTime.Now;
            // The deadline is recomputed each pass as the start time plus 20 seconds, and the flag
            // is checked every 10 ms.
            while (myTime.AddSeconds(20) > DateTime.Now) //if too much time passed then we need to go out
            {
                System.Threading.Thread.Sleep(10);

                if (Pos_engine.Instance.DatagridSearchingChanged == true)
                {
                    break;
                }
            }

            // Runs whether the loop ended because the flag was set or because time ran out.
            SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
            UnlockSearchField(" ");
            // ResposeFromServerPresent is read only after the wait. When it is false the
            // no-response message is shown, even if the changed flag ended the loop.
            if (!Pos_engine.Instance.ResposeFromServerPresent) NMessageBox.ShowF(StaticTexts.text_posButtonSearchingNoResponse, true);
        }

        /// <summary>
        /// When any one of the six controls reports InvokeRequired, the whole method runs again on
        /// the form's thread, and all six controls are enabled together there. The text argument is
        /// not used by the body.
        /// </summary>
        private void UnlockSearchField(string text)
        {
            if (comboBoxPosList.InvokeRequired || dateTimePicker1.InvokeRequired || dateTimePicker2.InvokeRequired
                || comboBoxSearchRodzajOperacji.InvokeRequired || comboBoxThermalActionType.InvokeRequired || textBoxWithThisWord.InvokeRequired)
            {
                SetTextCallback d = UnlockSearchField;
                Invoke(d, new object[] { text });
            }
            else
            {
                comboBoxPosList.Enabled = true;
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
                comboBoxSearchRodzajOperacji.Enabled = true;
                comboBoxThermalActionType.Enabled = true;
                textBoxWithThisWord.Enabled = true;
            }
        }
    }
}
