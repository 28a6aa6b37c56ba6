/*
 * Runs the receipt search of the POS form: the click handler checks the user's rights and the date
 * range, turns the selected device and its filter controls into one SQL select over the receipt
 * table, and hands that query to a search path chosen by mode. Outside client mode, the query and
 * copies of the filter values are passed to the server search on a pool thread, and the handler
 * returns. In client mode, it locks the filter controls and builds the POSNET queries. It then
 * wraps the SQL in a PosQuestionPackage, starts a monitor thread, points Pos_engine's result
 * callback at handleSearchingResponseAsync and sends the question. The button caption doubles as
 * the in-progress marker that blocks a second click, and RestoreSearchControls undoes that marker
 * and the control lock. The device list's change handler switches the filter layout with SetUI to
 * match the selected device type.
 */
using System;
using System.Windows.Forms;
using Quasaren.Pos;
using System.Threading;
using Quasaren.Forms.NBase_GUI.Forms;
using System.Collections.Generic;
using Quasaren.Common.Static;
using Quasaren.Common;
using static Quasaren.Common.Root;
using Quasaren.Common.Enums;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace Quasaren.Forms
{
    public partial class FormPOS : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Handles the search button. Each device type gets its own joined table and filter
        /// clauses, but every query has the same shape: at most MaxSearchResults distinct receipts,
        /// limited to the chosen pos ids and to an inclusive date_time range written as 'yyyy-MM-dd
        /// HH:mm:ss.fff' text.
        /// </summary>
        private void ctrlNPictureSearch_Click(object sender, System.EventArgs e)
        {
            // Rights gate: the click is ignored only when a user manager and current group exist,
            // the group is of type User and its Pos flag is false. A missing manager or group, or
            // any other group type, lets the search go on.
            if (BaseQuasarenRoot.UserManager != null)
                if (BaseQuasarenRoot.UserManager.CurrentGroup != null)
                    if (BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.User)
                        if (!BaseQuasarenRoot.UserManager.CurrentGroup.Pos)
                            return;

            // The caption is set to the in-progress text further down and only put back by
            // RestoreSearchControls or other code. While it shows that text, every click just gets
            // a wait message.
            if (ctrlNPictureSearch.Text == StaticTexts.text_posButtonSearchingProgress)
            {
                NMessageBox.ShowF(StaticTexts.text_posButtonSearchingWaitMessage);
                return;
            }

            // Equal dates pass. Only a start later than the end is rejected, and nothing is locked
            // or changed before this return.
            if (dateTimePicker1.Value > dateTimePicker2.Value)
            {
                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongDateRange);
                return;

            }

            // DevType stays empty unless a device type is found below. With an empty type none of
            // the query branches match, and querry keeps its empty start value.
            string DevType = "";
            // deviceIp is only filled when one concrete device is selected. For the all-devices
            // entry it stays null and is passed that way in the question package.
            string deviceIp = null;

            if (comboBoxPosList != null)
            {
                if (comboBoxPosList.SelectedItem != null)
                {
                    string id = "";

                    // sprawdza czy w comboboxie wybrano een pos czy "Wszystkie"
                    if (comboBoxPosList.SelectedItem is Pos.Pos)
                    {
                        // The id text goes straight into "(receipt.pos_id =" + id + ")", so a
                        // single device gives a clause such as (receipt.pos_id =7).
                        id = ((Pos.Pos)comboBoxPosList.SelectedItem).Id.ToString();
                        DevType = ((Pos.Pos)comboBoxPosList.SelectedItem).PosType;
                        deviceIp = ((Pos.Pos)comboBoxPosList.SelectedItem).ServerIp;
                    }
                    else
                    {
                        // i marks the first device, which is written bare. Each later device is
                        // joined with OR so the text still fits the "(receipt.pos_id =" … ")"
                        // frame.
                        int i = 0;
                        // Example: devices 3, 5 and 8 give "3 OR receipt.pos_id = 5 OR
                        // receipt.pos_id = 8", so the WHERE clause reads (receipt.pos_id =3 OR
                        // receipt.pos_id = 5 OR receipt.pos_id = 8).
                        foreach (Pos.Pos pos in Quasaren.Pos.Pos_engine.Instance.PosList)
                        {
                            if (i == 0)
                                id = pos.Id.ToString();
                            else
                                id = id + " OR receipt.pos_id = " + pos.Id.ToString();
                            i++;
                        }

                        // Sytuacja gdy zablokowane są wszystkie modele ECMów
                        if (id == "")
                            id = " 77777777 ";

                        // For the all-devices entry the device type of the whole search is taken
                        // from the list's second entry, and only when the list has at least two
                        // entries. Otherwise DevType stays empty.
                        if (!(comboBoxPosList.Items.Count < 2))
                            DevType = ((Pos.Pos)comboBoxPosList.Items[1]).PosType;
                    }

                    // The date range and keyword are read once here, and every branch below builds
                    // its date bounds from these copies.
                    DateTime dateFrom = dateTimePicker1.Value;
                    DateTime dateTo = dateTimePicker2.Value;
                    string word = textBoxWithThisWord.Text;
                    string querry = "";

                    // Wyszukiwanie dla ANPR dodatowo spradssza zdanrzenie receipta
                    string ANPRzdanenie;

                    // The current caption is kept so RestoreSearchControls can write it back when
                    // a POSNET filter value is rejected below.
                    string searchButtonText = ctrlNPictureSearch.Text;
                    ctrlNPictureSearch.Text = StaticTexts.text_posButtonSearchingProgress;

                    // The ANPR types join NumberOk one-to-one on receipt_id and also select plate,
                    // country, direction, confidence and the other columns. PosANPRdodatkowe adds
                    // its extra conditions from the ANPR panel, placed after the join clause.
                    if (DevType == "NUMBER-OK" || DevType == "ANPR-2")
                    {

                        ANPRzdanenie = panelANPR.PosANPRdodatkowe();


                        querry =
                        "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time, NumberOk.plate, NumberOk.country, NumberOk.passMode, NumberOk.access, NumberOk.direction, NumberOk.confidence,NumberOk.zone,NumberOk.notes,NumberOk.channel " +
                        "from receipt, NumberOk " +
                        "where (receipt.pos_id =" + id.ToString() + ") " +
                        "AND  receipt.id = NumberOk.receipt_id " + ANPRzdanenie +
                        " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                        "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                    }

                    // Thermal searches choose a record kind from comboBoxThermalActionType. Each
                    // kind fixes a receipt_type (sale 10, login 11, logout 12, cash in 13, cash
                    // out 14) and joins the matching thermal_* table. With no kind matched, querry
                    // stays empty.
                    if (DevType == "THERMAL")
                    {
                        if (comboBoxThermalActionType.SelectedItem == StaticTexts.text_PosGridSaleSale)
                        {

                            // ss gathers the sale conditions. Each Skladniator call adds the
                            // fragment it returns for the given column and text box.
                            string ss = "";
                            ss += " and receipt.receipt_type = 10 ";
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.kasjer", textBoxThermalCashier.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.kasa", textBoxThermalCashRegister.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.towar_nazwa", textBoxThermalName.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_sale.towar_ilosc", textBoxThermalCount.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_sale.towar_cena", textBoxThermalPrice.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_sale.towar_wartosc", textBoxThermalValue.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_sale.total", textBoxThermalTotal.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_sale.reszta", textBoxThermalRest.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.nr_systemowy", textBoxThermalSystemNb.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.nr_pracownika", textBoxThermalEmployeeNumber.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_sale.nr_zamowienia", textBoxThermalOrderNumber.Text);
                            // bool.ToString gives "True" or "False", so the storno and
                            // cancellation columns are always compared with one of these two
                            // strings, whether or not the boxes were touched.
                            ss += " and thermal_sale.towar_storno = '" + checkBoxThermalStorno.Checked.ToString() + "' ";
                            ss += " and thermal_sale.paragon_anulowany = '" + checkBoxThermalCancelation.Checked.ToString() + "' ";

                            // Index 0 of the payment combo adds no payment filter. Any higher
                            // index is stored one lower, e.g. index 3 becomes typ_formy_platnosci
                            // = '2'.
                            bool payments = comboBoxThermalPaymentType.SelectedIndex > 0;
                            if (payments)
                            {
                                ss += "AND  (receipt.id = thermal_platnosci.receipt_id and thermal_platnosci.typ_formy_platnosci = '" + (comboBoxThermalPaymentType.SelectedIndex - 1).ToString() + "') ";
                            }

                            // An amount filter needs thermal_platnosci joined even when no payment
                            // type is chosen. In that case the join alone is added here, and
                            // payments is set so the table is also listed in FROM.
                            string paymentValue = PosDBGueries.SkladniatorLiczbowy("thermal_platnosci.kwota_formy_platnosci", textBoxThermalPaymentValue.Text);
                            if (!payments && !string.IsNullOrWhiteSpace(paymentValue))
                            {
                                ss += " AND receipt.id = thermal_platnosci.receipt_id ";
                                payments = true;
                            }
                            ss += paymentValue;

                            // The discount type is compared with its raw combo index (index 2
                            // gives '2'). The same SelectedIndex > 0 test adds thermal_rabaty to
                            // the FROM list, so the join and the table stay in step.
                            if (comboBoxThermalDiscountType.SelectedIndex > 0)
                            {
                                ss += "AND  (receipt.id = thermal_rabaty.receipt_id and thermal_rabaty.typ_rabatu = '" + comboBoxThermalDiscountType.SelectedIndex.ToString() + "') ";
                                ss += PosDBGueries.SkladniatorLiczbowy("thermal_rabaty.kwota_rabatu", textBoxThermalDiscountValue.Text);
                            }

                            // The FROM list grows with the flags above, e.g. payment type chosen
                            // and no discount gives "from receipt, thermal_sale,
                            // thermal_platnosci".
                            querry =
                          "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                          " from receipt, thermal_sale" + (payments ? ", thermal_platnosci" : "") + (comboBoxThermalDiscountType.SelectedIndex > 0 ? ", thermal_rabaty" : "") +
                          " where  (receipt.pos_id =" + id.ToString() + ") " +
                          "AND  receipt.id = thermal_sale.receipt_id " + ss +
                          " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                          "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                        }

                        if (comboBoxThermalActionType.SelectedItem == StaticTexts.text_PosSearchLogin)
                        {
                            // Logins and logouts share thermal_logowania and differ only by
                            // receipt_type 11 or 12, with the same cashier and register filters.
                            string ss = "";
                            ss += " and receipt.receipt_type = 11 ";
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_logowania.kasjer", textBoxThermalCashier.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_logowania.kasa", textBoxThermalCashRegister.Text);

                            querry =
                          "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                          " from receipt, thermal_logowania" +
                          " where (receipt.pos_id =" + id.ToString() + ") " +
                          "AND  receipt.id = thermal_logowania.receipt_id " + ss +
                          " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                          "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                        }

                        if (comboBoxThermalActionType.SelectedItem == StaticTexts.text_PosSearchLogOut)
                        {
                            string ss = "";
                            ss += " and receipt.receipt_type = 12 ";
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_logowania.kasjer", textBoxThermalCashier.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_logowania.kasa", textBoxThermalCashRegister.Text);

                            querry =
                          "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                          " from receipt, thermal_logowania" +
                          " where (receipt.pos_id =" + id.ToString() + ") " +
                          "AND  receipt.id = thermal_logowania.receipt_id " + ss +
                          " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                          "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                        }

                        if (comboBoxThermalActionType.SelectedItem == StaticTexts.text_PosSearchCashIn)
                        {
                            // Cash in and cash out share thermal_wplaty and differ only by
                            // receipt_type 13 or 14. They filter by cashier, register and the
                            // amount from textBoxThermalValue.
                            string ss = "";
                            ss += " and receipt.receipt_type = 13 ";
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_wplaty.kasjer", textBoxThermalCashier.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_wplaty.kasa", textBoxThermalCashRegister.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_wplaty.kwota", textBoxThermalValue.Text);

                            querry =
                           "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                           " from receipt, thermal_wplaty" +
                           " where (receipt.pos_id =" + id.ToString() + ") " +
                           "AND  receipt.id = thermal_wplaty.receipt_id " + ss +
                           " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                           "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                        }

                        if (comboBoxThermalActionType.SelectedItem == StaticTexts.text_PosSearchCashOut)
                        {
                            string ss = "";
                            ss += " and receipt.receipt_type = 14 ";
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_wplaty.kasjer", textBoxThermalCashier.Text);
                            ss += PosDBGueries.SkladniatorNapisowy("thermal_wplaty.kasa", textBoxThermalCashRegister.Text);
                            ss += PosDBGueries.SkladniatorLiczbowy("thermal_wplaty.kwota", textBoxThermalValue.Text);

                            querry =
                            "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                            " from receipt, thermal_wplaty" +
                            " where (receipt.pos_id =" + id.ToString() + ") " +
                            "AND  receipt.id = thermal_wplaty.receipt_id " + ss +
                            " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                            "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                        }

                    }

                    // Tymczasowa logika na zdarzenia typu default
                    if (DevType == "Default")
                    {
                        // For the Default type the keyword box is the only filter, and the query
                        // returns raw_line.line in place of the receipt name.
                        string temps = textBoxWithThisWord.Text;

                        if (temps != null && temps.Length > 0)
                        {
                            // Syntax_default turns the keyword text into a condition fragment. An
                            // empty result adds nothing, and the query keeps only the id, join and
                            // date limits.
                            temps = Syntax_default(temps);

                            if (temps != "")
                            {
                                // The parenthesis is inserted after the first five characters of
                                // the fragment and closed at its end. For a 20-character fragment,
                                // characters 0 to 4 stay outside and the remaining fifteen are
                                // wrapped.
                                temps = temps.Insert(5, "(");
                                temps += ")";

                            }
                            querry =
                     "select first " + MaxSearchResults.ToString() + " distinct receipt.id, raw_line.line, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time, receipt_name " +
                     " from receipt, raw_line" +
                     " where (receipt.pos_id =" + id.ToString() + ") " +
                     "AND  receipt.id= raw_line.receipt_id " +
                     temps +
                     " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                     "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                        }
                        else
                            querry =
                          "select first " + MaxSearchResults.ToString() + " distinct receipt.id, raw_line.line, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time, receipt_name " +
                          " from receipt, raw_line" +
                          " where (receipt.pos_id =" + id.ToString() + ") " +
                          "AND  receipt.id= raw_line.receipt_id " +
                          " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                          "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                        querry = querry ?? "";
                    }

                    // videoAnalyticsName holds the device type name that selects the
                    // VideoAnalytics join, adding object_id, type, channel_number and val to the
                    // result.
                    if (DevType == videoAnalyticsName)
                    {

                        querry =
                        "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time, VideoAnalytics.object_id, VideoAnalytics.type, VideoAnalytics.channel_number, VideoAnalytics.val " +
                        "from receipt, VideoAnalytics " +
                        "where (receipt.pos_id =" + id.ToString() + ")"+
                        "\n AND receipt.id = VideoAnalytics.receipt_id \n" +
                        "AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' \n" +
                        "AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                    }

                    // Outside client mode the search runs on the server side, and the handler
                    // returns once the work is queued. The control lock, the client query package
                    // and the row limiting below are not reached in that case.
                    if (!BaseQuasarenRoot.IsClientMode)
                    {
                        // All control values are copied on the UI thread before Task.Run, because
                        // the lambda runs on a pool thread, and WinForms controls may only be read
                        // on the thread that created them.
                        DateTime titleDateFrom = dateTimePicker1.Value;
                        DateTime titleDateTo = dateTimePicker2.Value;
                        string titleTextBoxWord = textBoxWithThisWord.Text;
                        bool titleCheckBoxAnulowanie = checkBoxSearchAnulowanie.Checked;
                        bool titleCheckBoxStornowanie = checkBoxSearchStornowanie.Checked;
                        string titleComboBoxSearchRodzajOperacji = (string)comboBoxSearchRodzajOperacji.SelectedItem;
                        int titleComboBoxSearchTypRabatu = comboBoxSearchTypRabatu.SelectedIndex;
                        bool titleCheckBoxSearchLogowanie = checkBoxSearchLogowanie.Checked;
                        bool titleCheckBoxSearchWylogowanie = checkBoxSearchWylogowanie.Checked;
                        string titleTextBoxSearchKasjer = textBoxSearchKasjer.Text;
                        string titleTextBoxSearchWartosc = textBoxSearchWartosc.Text;
                        bool titleCheckBoxSearchWplata = checkBoxSearchWplata.Checked;
                        bool titleCheckBoxSearchWyplata = checkBoxSearchWyplata.Checked;
                        bool titleCheckBoxSearchAnulowane = checkBoxSearchAnulowane.Checked;
                        bool titleCheckBoxSearchZakonczone = checkBoxSearchZakonczone.Checked;
                        string titleTextBoxSearchNrPLU = textBoxSearchNrPLU.Text;
                        string titleTextBoxSearchCena = textBoxSearchCena.Text;
                        string titleTextBoxSearchFormaPlatnosci = textBoxSearchFormaPlatnosci.Text;
                        string titleTextBoxSearchNazwaTorwaru = textBoxSearchNazwaTorwaru.Text;
                        string titleTextBoxSearchRabat = textBoxSearchRabat.Text;
                        string titleTextBoxSearchKwotaParag = textBoxSearchKwotaParag.Text;
                        Task.Run(() => 
                        {
                            string titleDevType = DevType;
                            string titleId = id;
                            // These five types already have a finished query in querry and only
                            // need the dates. Any other type, POSNET included, gets the raw filter
                            // values and builds its query in SearchingOnServer.
                            if (DevType == "THERMAL" 
                                || DevType == "Default" 
                                || DevType == "NUMBER-OK" 
                                || DevType == "ANPR-2" 
                                || DevType == videoAnalyticsName)
                            {
                                SearchingOnServerAsync(querry, titleDateFrom, titleDateTo);
                            }
                            else
                            {
                                SearchingOnServer(
                                        DevType,
                                        titleId,
                                        titleDateFrom,
                                        titleDateTo,
                                        titleTextBoxWord,
                                        titleCheckBoxAnulowanie,
                                        titleCheckBoxStornowanie,
                                        titleComboBoxSearchRodzajOperacji,
                                        titleComboBoxSearchTypRabatu,
                                        titleCheckBoxSearchLogowanie,
                                        titleCheckBoxSearchWylogowanie,
                                        titleTextBoxSearchKasjer,
                                        titleTextBoxSearchWartosc,
                                        titleCheckBoxSearchWplata,
                                        titleCheckBoxSearchWyplata,
                                        titleCheckBoxSearchAnulowane,
                                        titleCheckBoxSearchZakonczone,
                                        titleTextBoxSearchNrPLU,
                                        titleTextBoxSearchCena,
                                        titleTextBoxSearchFormaPlatnosci,
                                        titleTextBoxSearchNazwaTorwaru,
                                        titleTextBoxSearchRabat,
                                        titleTextBoxSearchKwotaParag);
                            }
                        });
                        // Nothing waits for the task. The button still shows the in-progress
                        // caption here, so further clicks keep getting the wait message.
                        return;
                    }

                    // The device, date, operation and keyword controls are locked so the criteria
                    // cannot change while the client search runs. On every rejected POSNET value
                    // below, RestoreSearchControls is called before returning.
                    comboBoxPosList.Enabled = false;
                    dateTimePicker1.Enabled = false;
                    dateTimePicker2.Enabled = false;
                    comboBoxSearchRodzajOperacji.Enabled = false;
                    comboBoxThermalActionType.Enabled = false;
                    textBoxWithThisWord.Enabled = false;

                    #region Standardowe Wyszukiwanie

                    try
                    {
                        // POSNET filters depend on the operation kind in
                        // comboBoxSearchRodzajOperacji: sales, logins, cash payments, drawer
                        // openings or packages. Each kind overwrites querry with its own select.
                        if (DevType == "POSNET")
                        {


                            if (comboBoxSearchRodzajOperacji.SelectedItem == StaticTexts.text_PosGridSaleSale)
                            {
                                string anny = "";

                                // Cancel and storno are matched against the stored text 'Tak' and
                                // only when their box is checked. An unchecked box adds no
                                // condition, so it does not exclude such records.
                                if (checkBoxSearchAnulowanie.Checked)
                                    anny += " and posnet.anulowanie = 'Tak' ";
                                if (checkBoxSearchStornowanie.Checked)
                                    anny += " and posnet.stornowanie = 'Tak' ";
                                // Discount index 1 compares typ_rabatu with '1' and index 2 with
                                // '0'. Index 0 adds no discount condition.
                                if (comboBoxSearchTypRabatu.SelectedIndex == 1)
                                    anny += " and posnet.typ_rabatu = '1' ";
                                if (comboBoxSearchTypRabatu.SelectedIndex == 2)
                                    anny += " and posnet.typ_rabatu = '0' ";

                                querry =
                                     "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                                     " from receipt, posnet" +
                                     " where (receipt.pos_id =" + id.ToString() + ") " +
                                     "AND  receipt.id = posnet.receipt_id " +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.plu", textBoxSearchNrPLU.Text) + " " +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.cena", textBoxSearchCena.Text) +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.kasjer", textBoxSearchKasjer.Text) +
                                     PosDBGueries.SkladniatorNapisowy("posnet.forma_platnosci", textBoxSearchFormaPlatnosci.Text) +
                                     PosDBGueries.SkladniatorNapisowy("posnet.nazwa", textBoxSearchNazwaTorwaru.Text) +
                                     anny +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.rabat", textBoxSearchRabat.Text) +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.wartosc", textBoxSearchWartosc.Text) +
                                     PosDBGueries.SkladniatorLiczbowy("posnet.do_zaplaty", textBoxSearchKwotaParag.Text) +
                                     " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                     "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                            }

                            if (comboBoxSearchRodzajOperacji.SelectedItem == StaticTexts.text_PosGridSaleLogin)
                            {
                                string wyszykanie = "";
                                // The two checkboxes pick receipt_type 1, type 2 or both. With
                                // neither checked, a receipt_type no branch here uses is required,
                                // which gives an empty result rather than an unfiltered one.
                                if (checkBoxSearchLogowanie.Checked == true && (checkBoxSearchWylogowanie.Checked == false))
                                    wyszykanie += " and receipt.receipt_type = 1 ";
                                if ((checkBoxSearchWylogowanie.Checked == true) && (checkBoxSearchLogowanie.Checked == false))
                                    wyszykanie += " and receipt.receipt_type = 2 ";
                                if ((checkBoxSearchWylogowanie.Checked == true) && (checkBoxSearchLogowanie.Checked == true))
                                    wyszykanie += " and (receipt.receipt_type = 2 or receipt.receipt_type = 1) ";
                                if ((checkBoxSearchWylogowanie.Checked == false) && (checkBoxSearchLogowanie.Checked == false))
                                    wyszykanie += " and (receipt.receipt_type = 500 or receipt.receipt_type = 500) ";
                                // The cashier filter is only built when the box has text. If
                                // SkladniatorLiczbowy throws for that text, the user gets the
                                // cashier message, the controls are unlocked and the caption
                                // restored, and no query is sent.
                                if (textBoxSearchKasjer.Text != null && textBoxSearchKasjer.Text != "")
                                {
                                    try
                                    {
                                        wyszykanie += PosDBGueries.SkladniatorLiczbowy("posnet_logowania.kasjer_numer", textBoxSearchKasjer.Text);
                                    }
                                    catch
                                    {
                                        NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongCashierNumber);
                                        RestoreSearchControls(searchButtonText);
                                        return;
                                    }
                                }
                                querry =
                                    "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                                    " from receipt, posnet_logowania" +
                                    " where (receipt.pos_id =" + id.ToString() + ") " +
                                    "AND  receipt.id = posnet_logowania.receipt_id " +
                                    wyszykanie +
                                    " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                    "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";

                            }
                            if (comboBoxSearchRodzajOperacji.SelectedItem == StaticTexts.text_PosGridSalePayment)
                            {
                                string wyszykanie = "";
                                // Same pattern as logins: 4, 5 or both, and a receipt_type no
                                // branch here uses when neither box is checked. A rejected amount
                                // unlocks the controls and stops the search.
                                if (checkBoxSearchWplata.Checked == true && (checkBoxSearchWyplata.Checked == false))
                                    wyszykanie += " and receipt.receipt_type = 4 ";
                                if ((checkBoxSearchWyplata.Checked == true) && (checkBoxSearchWplata.Checked == false))
                                    wyszykanie += " and receipt.receipt_type = 5 ";
                                if ((checkBoxSearchWyplata.Checked == true) && (checkBoxSearchWplata.Checked == true))
                                    wyszykanie += " and (receipt.receipt_type = 4 or receipt.receipt_type = 5) ";
                                if ((checkBoxSearchWyplata.Checked == false) && (checkBoxSearchWplata.Checked == false))
                                    wyszykanie += " and (receipt.receipt_type = 500 or receipt.receipt_type = 500) ";
                                if (textBoxSearchWartosc.Text != null && textBoxSearchWartosc.Text != "")
                                {
                                    try
                                    {
                                        wyszykanie += PosDBGueries.SkladniatorLiczbowy("posnet_wplaty.kwota", textBoxSearchWartosc.Text);
                                    }
                                    catch
                                    {
                                        NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongAmount);
                                        RestoreSearchControls(searchButtonText);
                                        return;
                                    }
                                }

                                querry =
                                   "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                                   " from receipt, posnet_wplaty" +
                                   " where (receipt.pos_id =" + id.ToString() + " )" +
                                   "AND  receipt.id = posnet_wplaty.receipt_id " +
                                   wyszykanie +
                                   " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                   "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                            }
                            if (comboBoxSearchRodzajOperacji.SelectedItem == StaticTexts.text_PosGridSaleDrawer)
                            {
                                // Drawer openings have no detail table. Only receipt_type 6 within
                                // the devices and dates is selected.
                                querry =
                                "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time " +
                                " from receipt" +
                                " where (receipt.pos_id =" + id.ToString() + ") and receipt.receipt_type = 6 " +
                                " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                            }
                            if (comboBoxSearchRodzajOperacji.SelectedItem == StaticTexts.text_PosGridSalePackage)
                            {
                                string wyszykanie = "";
                                // Exactly one checked box filters on 'Anulowane' or 'Zakonczone'.
                                // With both checked no status condition is added, and with neither
                                // checked a fixed string is required that neither branch uses.
                                if (checkBoxSearchAnulowane.Checked == true && (checkBoxSearchZakonczone.Checked == false))
                                {
                                    wyszykanie += " and posnet_opakowania.zakonczenie_opakowan = 'Anulowane' ";
                                }

                                if (checkBoxSearchZakonczone.Checked == true && (checkBoxSearchAnulowane.Checked == false))
                                {
                                    wyszykanie += " and posnet_opakowania.zakonczenie_opakowan = 'Zakonczone' ";
                                }

                                if (checkBoxSearchZakonczone.Checked == false && (checkBoxSearchAnulowane.Checked == false))
                                {
                                    wyszykanie += " and posnet_opakowania.zakonczenie_opakowan = 'ad76578dff' ";
                                }

                                if (textBoxSearchWartosc.Text != null && textBoxSearchWartosc.Text != "")
                                {
                                    try
                                    {
                                        wyszykanie += PosDBGueries.SkladniatorLiczbowy("posnet_opakowania.do_zaplaty", textBoxSearchWartosc.Text);
                                    }
                                    catch
                                    {
                                        NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongAmount);
                                        RestoreSearchControls(searchButtonText);
                                        return;
                                    }
                                }

                                // The cashier number is checked after the amount. A failure in
                                // either one restores the controls and leaves the handler before
                                // querry is sent.
                                if (textBoxSearchKasjer.Text != null && textBoxSearchKasjer.Text != "")
                                {
                                    try
                                    {
                                        wyszykanie += PosDBGueries.SkladniatorLiczbowy("posnet_opakowania.kasjer_numer", textBoxSearchKasjer.Text);
                                    }
                                    catch
                                    {
                                        NMessageBox.ShowF(StaticTexts.text_PosMessageBoxWrongCashierNumber);
                                        RestoreSearchControls(searchButtonText);
                                        return;
                                    }

                                }

                                querry =
                                     "select first " + MaxSearchResults.ToString() + " distinct receipt.id, receipt.receipt_name, receipt.receipt_type, receipt.pos_id, receipt.pos_name, receipt.date_time  from receipt, posnet_opakowania where (receipt.pos_id =" + id.ToString() + ") " +
                                     "AND  receipt.id = posnet_opakowania.receipt_id " +
                                     wyszykanie +
                                     " AND receipt.date_time>= '" + dateFrom.ToString("yyyy-MM-dd HH:mm:ss.fff") +
                                     "'AND receipt.date_time<= '" + dateTo.ToString("yyyy-MM-dd HH:mm:ss.fff") + "' ";
                            }
                        }
                    }
                    catch
                    {
                    }

                    // To jest wspólne dla wszystkich typów POS'ów
                    PosQuestionPackage qp = new PosQuestionPackage();
                    // Only the data table is requested. Position, discreet, playback and
                    // recording-existence data are all turned off for a search.
                    qp.GetPos = false;
                    qp.GetDataTable = true;

                    qp.Sql = querry;

                    qp.GetDiscreet = false;
                    qp.GetPlayback = false;
                    qp.GetRecordingExists = false;
                    // The package takes its dates from the pickers again, which still hold the
                    // values read at the start because they are locked.
                    qp.From = dateTimePicker1.Value;
                    qp.To = dateTimePicker2.Value;
                    // Null when searching all devices, otherwise the server address of the
                    // selected device.
                    qp.deviceIp = deviceIp;

                    // first is reset before the monitor thread starts, so that thread begins from
                    // the reset value for this search.
                    first = true;
                    t_TimerSearch = new Thread(SearchMonitorOnClient);
                    // A background thread does not keep the process alive if the form closes while
                    // the search is still running.
                    t_TimerSearch.IsBackground = true;
                    t_TimerSearch.Start();

                    // A fresh DataSet replaces earlier results, and the callback is set before
                    // PosQuestion so the engine hands the reply for this question to
                    // handleSearchingResponseAsync.
                    Quasaren.Pos.Pos_engine.Instance.dtable_search = new System.Data.DataSet();
                    Quasaren.Pos.Pos_engine.Instance.ReceivedSearchingResult = handleSearchingResponseAsync;

                    Quasaren.Pos.Pos_engine.Instance.PosQuestion(qp);
                    // The grid is emptied from the top by removing its first row each pass. Rows
                    // are only removed when they are not the grid's new-row placeholder.
                    while (dataGridView1.Rows.Count > 0)
                    {
                        if (!dataGridView1.Rows[0].IsNewRow)
                            dataGridView1.Rows.RemoveAt(0);
                    }

                    #endregion
                }
                else NMessageBox.ShowF(StaticTexts.text_PosMessageBoxDevIsNotSelected);
            }

            #region ograniczenie ilości zwracanych wyników

            // W datagridzie wyświetlane jest 200 wierszy (optymalizacja czasu stracony na sortowanie) 
            if (!(dataGridView1.Rows.Count < 200))
            {
                // The max-results message appears only when the grid holds at least
                // MaxSearchResults rows, a count the SQL "first" clause caps on each query.
                if (!(dataGridView1.Rows.Count < MaxSearchResults))
                    NMessageBox.ShowF(StaticTexts.text_PosMaxResults);
                // Rows past index 199 are first copied to a list and then removed. Removing by
                // index inside the loop would shift the rows and skip every second one. Example:
                // 350 rows give 150 removed and 200 kept.
                List<DataGridViewRow> list = new List<DataGridViewRow>();
                for (int i = 200; i < dataGridView1.Rows.Count; i++)
                    list.Add(dataGridView1.Rows[i]);
                foreach (DataGridViewRow item in list)
                    dataGridView1.Rows.Remove(item);
            }
            #endregion

            // The label shows the row count left after trimming.
            if (dataGridView1.Rows != null)
                labelSearchCount.Text = dataGridView1.Rows.Count.ToString();
            else labelSearchCount.Text = "-";
        }

        /// <summary>
        /// Switches the filter layout to match the selected device. A real Pos hides the CSV button
        /// and applies its PosType, and a null PosType leaves the current layout as it is.
        /// </summary>
        private void comboBoxPosList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxPosList.SelectedItem is Pos.Pos)
            {
                ctrlNPictureCSV.Visible = false;
                if (((Pos.Pos)comboBoxPosList.SelectedItem).PosType != null)
                {
                    string posType = ((Pos.Pos)comboBoxPosList.SelectedItem).PosType;
                    SetUI(posType);
                }
                flowLayoutPanelGlobal.Refresh();
            }
            else
            {
                // The all-devices entry at index 0 takes the layout of the second entry only when
                // SelectAllButOnlyOnePosType returns true. Otherwise the default layout is set
                // with an empty type.
                if (SelectAllButOnlyOnePosType() && comboBoxPosList.SelectedIndex == 0
                                && comboBoxPosList.Items.Count > 0 && comboBoxPosList.Items[1] is Pos.Pos)
                {
                    string posType = ((Pos.Pos)comboBoxPosList.Items[1]).PosType;
                    SetUI(posType);
                }
                else
                    // Przywraca widok do domyślnego
                    SetUI("");
            }

            // DockPanel panel_pos.DockPanel nie potrafi sie prawidłowo wyświelić bez wykonania tych trzech linijek
            Height += 1;
            Validate();
            Refresh();
        }

        /// <summary>
        /// Undoes what the click handler set during a search: it unlocks the filter fields and puts
        /// back the saved caption, which lets the in-progress check in the click handler accept
        /// clicks again.
        /// </summary>
        private void RestoreSearchControls(string searchButtonText)
        {
            UnlockSearchField(searchButtonText);
            SaerchButtonSetText(searchButtonText);
        }

        /// <summary>
        /// Waits 100 ms and then runs UpdateDataGridOnClient on the UI thread. From another thread
        /// it queues the call with BeginInvoke and returns without waiting for it. On the UI thread
        /// it calls the method directly.
        /// </summary>
        private void UpdateDataGridOnClientThread()
        {
            Thread.Sleep(100);
            if (InvokeRequired)
                BeginInvoke(new UpdateDataGridDelegate(UpdateDataGridOnClient));
            else
                UpdateDataGridOnClient();
        }
    }
}
