/*
 * Turns Posnet frame lines captured from a Pos into SQL INSERT statements queued on
 * Pos_engine.Instance.SQLBuffer, with raw copies of the lines stored through
 * PosDB.InsertDataIntoRawLineTable. Each line is a tab-separated frame: Posnet.GetFrameType
 * classifies it, and its fields go into table columns by position. Receipt ids come from
 * Pos_engine.Instance.GetDBReceiptIndex. Standalone events get one id each, a package sequence
 * shares one id, and a sale uses an index supplied by the caller. Amounts arrive as integers in
 * hundredths (quantities in thousandths) and are scaled, then any comma is swapped for a period so
 * the SQL literal has a dot decimal separator under any culture.
 */
using Quasaren.Common.Static;
using Quasaren.Pos.PosDevice.Posnet;
using System;
using System.Collections.Generic;


namespace Quasaren.Pos.PosDevice.Posnet
{
    /// <summary>
    /// Holds no state of its own; all output lands in the shared SQLBuffer, so the order in which
    /// these methods are called fixes the order of the queued statements.
    /// </summary>
    public static class PosnetDbManager
    {
        /// <summary>
        /// Records login, logout, payment, cash-out and drawer frames as standalone receipts, each
        /// under a fresh id with its own receipt_type code. A null list queues nothing. A failure
        /// inside one line is swallowed and the loop moves on, but statements already added for
        /// that line stay in the buffer.
        /// </summary>
        public static void AddSingularOperations(List<Receipt_line_and_date> _receipt, Pos pos)
        {
            if (_receipt == null)
                _receipt = new List<Receipt_line_and_date>();
            else
            {
                try
                {
                    string[] parts;
                    foreach (Receipt_line_and_date line in _receipt)
                    {
                        try
                        {
                        // Lines holding only a newline carry no frame and are skipped.
                        if (line.Line != "\n")
                        {
                            // Spaces are stripped in place on the shared line object, so callers
                            // and later passes over the same list see the stripped text, and the
                            // raw-line table stores it without spaces.
                            line.Line = line.Line.Replace(" ", "");
                            // Single quotes are doubled so values placed inside '...' SQL literals
                            // keep the statement intact; classification below still uses the
                            // undoubled line.
                            parts = line.Line.Replace("'", "''").Split('\t');
                            if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.CashierLogin)
                            {
                                // Login receipts get type 1; logout uses 2, payment 4, cash-out 5
                                // and drawer 6 below.
                                int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosSearchLogin + "',1," + pos.Id.ToString() + ",'" + pos.Name + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                // parts[1] goes in unquoted as a number and parts[2] quoted as
                                // text, so a frame with fewer than three fields throws here, after
                                // the receipt row was already queued.
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_logowania (receipt_id,kasjer_numer, kasjer_nazwa, date_time) VALUES (" + receipt_index.ToString() + "," + parts[1] + ",'" + parts[2] + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
                            }
                            if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.CashierLogout)
                            {
                                int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosSearchLogOut + "',2," + pos.Id.ToString() + ",'" + pos.Name + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                // Logout rows go to the same posnet_logowania table as logins;
                                // only the receipt row's type and name tell them apart.
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_logowania(receipt_id,kasjer_numer, kasjer_nazwa, date_time) VALUES (" + receipt_index.ToString() + "," + parts[1] + ",'" + parts[2] + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
                            }
                            if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.Payment)
                            {
                                int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosSearchCashIn + "',4," + pos.Id.ToString() + ",'" + pos.Name + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_wplaty(receipt_id, nr_formy_platnosci, typ_formy_platnosci, nazwa_formy_platnosci, kwota, date_time) VALUES (" + receipt_index.ToString() + "," + parts[1] + "," + parts[2] + ",'" + parts[3] + "'," + (Convert.ToDouble(parts[4]) * 0.01).ToString().Replace(',', '.') + ",'" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
                            }
                            if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.CashOut)
                            {
                                int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosSearchCashOut + "',5," + pos.Id.ToString() + ",'" + pos.Name + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                // Cash-out rows share posnet_wplaty with payments and are
                                // distinguished by receipt type 5.
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_wplaty(receipt_id, nr_formy_platnosci, typ_formy_platnosci, nazwa_formy_platnosci, kwota, date_time) VALUES (" + receipt_index.ToString() + "," + parts[1] + "," + parts[2] + ",'" + parts[3] + "'," + (Convert.ToDouble(parts[4]) * 0.01).ToString().Replace(',', '.') + ",'" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
                            }
                            if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.Drawer)
                            {
                                int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
                                // A drawer frame has no detail table; only the receipt row and the
                                // raw line are stored.
                                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosGridSaleDrawer + "',6," + pos.Id.ToString() + ",'" + pos.Name + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
                            }
                        }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Groups a whole package sequence under one receipt id of type 3. The list must be
        /// non-empty, since _receipt[0] supplies the header date; there is no try/catch, so an
        /// empty or null list throws to the caller. Unlike the other methods, lines are used as
        /// they are, with no space stripping or quote doubling.
        /// </summary>
        public static void AddPackages(List<Receipt_line_and_date> _receipt, Pos pos)
        {
            int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
            // Defaults to the current time, for a completion or cancellation frame that arrives
            // before any StartPacking frame; each StartPacking frame resets it, so several
            // packages in one list each carry their own start.
            System.DateTime start_time = System.DateTime.Now;
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + receipt_index.ToString() + ",'" + StaticTexts.text_PosGridSalePackage + "',3," + pos.Id.ToString() + ",'" + pos.Name + "','" + _receipt[0].Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            string[] parts;

            foreach (Receipt_line_and_date line in _receipt)
            {
                parts = line.Line.Split('\t');
                if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.StartPacking)
                    start_time = line.Date;
                // Example: parts[1] "399" stores 3.99 in do_zaplaty; completion writes the status
                // 'Zakonczone' and cancellation below writes 'Anulowane', both with the same start
                // time.
                if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.PackageComplete)
                    Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_opakowania(receipt_id, do_zaplaty, kasjer_numer,zakonczenie_opakowan,date_time_start, date_time) VALUES (" + receipt_index.ToString() + "," + (Convert.ToDouble(parts[1]) * 0.01).ToString().Replace(',', '.') + "," + parts[2] + ",'Zakonczone','" + start_time.ToString(StaticTools.FullDateAndTimeFormat) + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.PackageCancelation)
                    Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet_opakowania(receipt_id, do_zaplaty, kasjer_numer,zakonczenie_opakowan,date_time_start, date_time) VALUES (" + receipt_index.ToString() + "," + (Convert.ToDouble(parts[1]) * 0.01).ToString().Replace(',', '.') + "," + parts[2] + ",'Anulowane','" + start_time.ToString(StaticTools.FullDateAndTimeFormat) + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                // Every line, whatever its frame type, is copied raw under the package id,
                // including newline-only lines.
                PosDB.InsertDataIntoRawLineTable(receipt_index, line.Line, line.Date);
            }
        }

        /// <summary>
        /// Writes a sale receipt under the caller's index. It first queues the standalone events
        /// from the same list under their own ids, then a type 0 receipt header, then one posnet
        /// row per sale or reversal frame. Cashier, cancellation, payment method and amount due are
        /// derived once from the whole list and repeated on every item row.
        /// </summary>
        public static void WritePosnetToDB(List<Receipt_line_and_date> _receipt, int index, Pos pos)
        {
            int i = 0;
            // Runs before the null check because AddSingularOperations handles null itself; it
            // also leaves the lines already space-stripped.
            AddSingularOperations(_receipt, pos);

            if (_receipt == null)
                _receipt = new List<Receipt_line_and_date>();
            else
            {
                try
                {
                    // With an empty list, _receipt[0] throws, and the outer catch ends the method
                    // with only the singular-operation statements queued.
                    Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + index.ToString() + ",'" + StaticTexts.text_PosGridSaleSale + "',0," + pos.Id.ToString() + ",'" + pos.Name + "','" + _receipt[0].Date.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                    string[] parts, payment_method;
                    string cashier = Posnet.GetCashier(_receipt);
                    string cancelation = Posnet.GetCancelation(_receipt);
                    string payment = Posnet.GetPaymentMethod(_receipt);
                    // mark1/type1 feed the rabat and typ_rabatu columns and mark2/type2 feed
                    // narzut and typ_narzutu; "0" and " " are the values written when an item has
                    // no adjustment.
                    string check_report_mark1 = "0";
                    string check_report_mark2 = "0";
                    string pay = "0";
                    pay = Posnet.GetPayment(_receipt);
                    string check_report_type1 = " ";
                    string check_report_type2 = " ";
                    // i is the position used to look ahead to the next frame; it advances only for
                    // lines that are not newline-only.
                    i = 0;
                    foreach (Receipt_line_and_date line in _receipt)
                        if (line.Line != "\n")
                        {
                            line.Line = line.Line.Replace(" ", "");
                            try
                            {
                                parts = line.Line.Replace("'", "''").Split('\t');
                                if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.ReceiptSale)
                                {
                                    // If the next frame is a discount-or-markup frame, its fields
                                    // are applied to this item's row; otherwise the defaults go
                                    // out.
                                    if (_receipt.Count > i + 1 && ((Posnet.GetFrameType(_receipt[i + 1].Line) == Posnet.PosnetFrameType.DiscountOrCoating1) || (Posnet.GetFrameType(_receipt[i + 1].Line) == Posnet.PosnetFrameType.DiscountOrCoating2)))
                                    {
                                        payment_method = pos.receipt[i + 1].Line.Replace("'", "''").Split('\t');
                                        check_report_mark1 = "0";
                                        check_report_mark2 = "0";
                                        // Field 3 picks the column: "1" fills the rabat pair and
                                        // "0" the narzut pair. Example: field 5 "250" with field 3
                                        // "1" gives mark1 "2.5" and type1 from field 4; an amount
                                        // of zero leaves the mark at "0" but still sets the type.
                                        if ((Convert.ToDouble(payment_method[5]) != 0) && payment_method[3] == "1")
                                            check_report_mark1 = (Convert.ToDouble(payment_method[5]) / 100).ToString();
                                        if ((Convert.ToDouble(payment_method[5]) != 0) && payment_method[3] == "0")
                                            check_report_mark2 = (Convert.ToDouble(payment_method[5]) / 100).ToString();
                                        if (payment_method[3] == "1")
                                            check_report_mark1 = check_report_mark1.Replace(',', '.');
                                        if (payment_method[3] == "0")
                                            check_report_mark2 = check_report_mark2.Replace(',', '.');
                                        if (payment_method[3] == "1")
                                            check_report_type1 = payment_method[4];
                                        if (payment_method[3] == "0")
                                            check_report_type2 = payment_method[4];
                                        // cena and wartosc are scaled by 0.01 and ilosc by 0.001,
                                        // so "1500" becomes 1.5. Marks go in unquoted as numbers,
                                        // and stornowanie is 'Nie' for a sale. The four adjustment
                                        // values are reset afterwards so the next item does not
                                        // inherit them.
                                        Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet(receipt_id,plu,nazwa,cena,wartosc,ilosc,forma_platnosci,stornowanie,kasjer,anulowanie,do_zaplaty,narzut,typ_narzutu,rabat,typ_rabatu,date_time) VALUES (" + index.ToString() + "," + parts[1] + ",'" + parts[3] + "','" + (Convert.ToDouble(parts[5]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[6]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[4]) * 0.001).ToString().Replace(',', '.') + "','" + payment + "','Nie'," + cashier + ",'" + cancelation + "','" + (Convert.ToDouble(pay) * 0.01).ToString().Replace(',', '.') + "'," + check_report_mark2 + ",'" + check_report_type2 + "'," + check_report_mark1 + ",'" + check_report_type1 + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "');");
                                        check_report_mark1 = "0";
                                        check_report_mark2 = "0";
                                        check_report_type1 = " ";
                                        check_report_type2 = " ";
                                    }
                                    else
                                        Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet(receipt_id,plu,nazwa,cena,wartosc,ilosc,forma_platnosci,stornowanie,kasjer,anulowanie,do_zaplaty,narzut,typ_narzutu,rabat,typ_rabatu,date_time) VALUES (" + index.ToString() + "," + parts[1] + ",'" + parts[3] + "','" + (Convert.ToDouble(parts[5]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[6]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[4]) * 0.001).ToString().Replace(',', '.') + "','" + payment + "','Nie'," + cashier + ",'" + cancelation + "','" + (Convert.ToDouble(pay) * 0.01).ToString().Replace(',', '.') + "'," + check_report_mark2 + ",'" + check_report_type2 + "'," + check_report_mark1 + ",'" + check_report_type1 + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "');");
                                }
                                // Reversal frames produce the same row shape as sales, but with
                                // stornowanie 'Tak'.
                                if (Posnet.GetFrameType(line.Line) == Posnet.PosnetFrameType.ReceiptReversal)
                                {
                                    if (_receipt.Count > i + 1 && ((Posnet.GetFrameType(_receipt[i + 1].Line) == Posnet.PosnetFrameType.DiscountOrCoating1) || (Posnet.GetFrameType(_receipt[i + 1].Line) == Posnet.PosnetFrameType.DiscountOrCoating2)))
                                    {
                                        payment_method = pos.receipt[i + 1].Line.Replace("'", "''").Split('\t');
                                        check_report_mark1 = "0";
                                        check_report_mark2 = "0";
                                        if ((Convert.ToDouble(payment_method[5]) != 0) && payment_method[3] == "1")
                                            check_report_mark1 = (Convert.ToDouble(payment_method[5]) / 100).ToString();
                                        if ((Convert.ToDouble(payment_method[5]) != 0) && payment_method[3] == "0")
                                            check_report_mark2 = (Convert.ToDouble(payment_method[5]) / 100).ToString();
                                        if (payment_method[3] == "1")
                                            check_report_mark1 = check_report_mark1.Replace(',', '.');
                                        if (payment_method[3] == "0")
                                            check_report_mark2 = check_report_mark2.Replace(',', '.');
                                        if (payment_method[3] == "1")
                                            check_report_type1 = payment_method[4];
                                        if (payment_method[3] == "0")
                                            check_report_type2 = payment_method[4];
                                        Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet(receipt_id,plu,nazwa,cena,wartosc,ilosc,forma_platnosci,stornowanie,kasjer,anulowanie,do_zaplaty,narzut,typ_narzutu,rabat,typ_rabatu,date_time) VALUES (" + index.ToString() + "," + parts[1] + ",'" + parts[3] + "','" + (Convert.ToDouble(parts[5]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[6]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[4]) * 0.001).ToString().Replace(',', '.') + "','" + payment + "','Tak'," + cashier + ",'" + cancelation + "','" + (Convert.ToDouble(pay) * 0.01).ToString().Replace(',', '.') + "'," + check_report_mark2 + ",'" + check_report_type2 + "'," + check_report_mark1 + ",'" + check_report_type1 + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "');");
                                        check_report_mark1 = "0";
                                        check_report_mark2 = "0";
                                        check_report_type1 = " ";
                                        check_report_type2 = " ";
                                    }
                                    else
                                        Pos_engine.Instance.SQLBuffer.Add("INSERT INTO posnet(receipt_id,plu,nazwa,cena,wartosc,ilosc,forma_platnosci,stornowanie,kasjer,anulowanie,do_zaplaty,narzut,typ_narzutu,rabat,typ_rabatu,date_time) VALUES (" + index.ToString() + "," + parts[1] + ",'" + parts[3] + "','" + (Convert.ToDouble(parts[5]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[6]) * 0.01).ToString().Replace(',', '.') + "','" + (Convert.ToDouble(parts[4]) * 0.001).ToString().Replace(',', '.') + "','" + payment + "','Tak'," + cashier + ",'" + cancelation + "','" + (Convert.ToDouble(pay) * 0.01).ToString().Replace(',', '.') + "'," + check_report_mark2 + ",'" + check_report_type2 + "'," + check_report_mark1 + ",'" + check_report_type1 + "','" + line.Date.ToString(StaticTools.FullDateAndTimeFormat) + "');");
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed line is logged with the Pos name and the line text, and
                                // the loop continues with the next line.
                                Quasaren.Common.Root.LogSystemObject.AddLogException("Pos:" + pos.Name + " operation: Sale line not stored: " + line.Line + " exception:" + ex);
                            }
                            // Placed after the try/catch so the look-ahead position still advances
                            // when a line fails.
                            i++;
                        }
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes a fresh receipt id, hands it back through the ref parameter and stores every line
        /// of pos.receipt raw under it. A null list is replaced on the Pos by an empty one, so only
        /// the id is consumed.
        /// </summary>
        public static void AddRawLine(Pos pos, ref int index)
        {
            index = Pos_engine.Instance.GetDBReceiptIndex();
            if (pos.receipt == null)
                pos.receipt = new List<Receipt_line_and_date>();
            foreach (Receipt_line_and_date line in pos.receipt)
            {
                PosDB.InsertDataIntoRawLineTable(index, line.Line, line.Date);
            }
        }
    }
}
