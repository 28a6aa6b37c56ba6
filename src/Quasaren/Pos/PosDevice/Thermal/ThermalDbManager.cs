/*
 * Records thermal-printer till events (cashier login and logout, cash in and cash out). Each one
 * is queued as SQL INSERT text on Pos_engine.Instance.SQLBuffer, and the raw input line is then
 * passed to PosDB.InsertDataIntoRawLineTable. Each public method takes a new receipt index from
 * Pos_engine.Instance.GetDBReceiptIndex and queues a receipt header row with that id. It then
 * queues a detail row keyed by the same receipt_id. Text values go through Sql, and timestamps are
 * formatted with StaticTools.FullDateAndTimeFormat.
 */
using Quasaren.Common.Static;
using Quasaren.Pos.PosDevice;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Pos.PosDevice.Thermal
{
    public static class ThermalDbManager
    {
        /// <summary>
        /// Doubles each single quote so a value fits inside a '...' SQL literal; for example, it's
        /// becomes it''s. Null stays null, which string concatenation turns into an empty literal
        /// ''.
        /// </summary>
        private static string Sql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static void ThermalLogout(Pos pos, List<string> Values, string line)
        {
            int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
            // Receipt type 12 is stored alongside the text_PosSearchLogOut caption. Each
            // DateTime.Now call is separate, so the header and detail timestamps can differ by a
            // few milliseconds.
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(StaticTexts.text_PosSearchLogOut) + "',12," + pos.Id.ToString() + ",'" + Sql(pos.Name) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            // The cashier and till come from Values[0] split on carriage return: the first part
            // goes to kasjer and the second to kasa. With fewer than two parts, the List indexer
            // throws ArgumentOutOfRangeException after the header row has already been queued.
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO thermal_logowania(receipt_id,kasjer, kasa, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(Values[0].Split('\r').ToList()[0]) + "','" + Sql(Values[0].Split('\r').ToList()[1]) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");

            PosDB.InsertDataIntoRawLineTable(receipt_index, line, System.DateTime.Now);

        }

        public static void ThermalLogin(Pos pos, List<string> Values, string line)
        {
            // Same steps as ThermalLogout, with receipt type 11 and the login caption.
            int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(StaticTexts.text_PosSearchLogin) + "',11," + pos.Id.ToString() + ",'" + Sql(pos.Name) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO thermal_logowania(receipt_id,kasjer, kasa, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(Values[0].Split('\r').ToList()[0]) + "','" + Sql(Values[0].Split('\r').ToList()[1]) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");

            PosDB.InsertDataIntoRawLineTable(receipt_index, line, System.DateTime.Now);
        }

        public static void ThermalPaymentFromCashMachine(Pos pos, List<string> Values, string line)
        {
            int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(StaticTexts.text_PosSearchCashOut) + "',14," + pos.Id.ToString() + ",'" + Sql(pos.Name) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            // The cashier and till come from pos.thermal_kasjer and pos.thermal_kasa, not from
            // Values. Values[0] is stored unparsed as the amount text.
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO thermal_wplaty(receipt_id,kasjer, kasa,kwota, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(pos.thermal_kasjer) + "','" + Sql(pos.thermal_kasa) + "','" + Sql(Values[0]) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            PosDB.InsertDataIntoRawLineTable(receipt_index, line, System.DateTime.Now);

        }

        public static void ThermalPaymentToCashMachine(Pos pos, List<string> Values, string line)
        {
            // Mirrors ThermalPaymentFromCashMachine, with receipt type 13 and the cash-in caption.
            // Both methods write their detail row to the same thermal_wplaty table.
            int receipt_index = Pos_engine.Instance.GetDBReceiptIndex();
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(StaticTexts.text_PosSearchCashIn) + "',13," + pos.Id.ToString() + ",'" + Sql(pos.Name) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
            Pos_engine.Instance.SQLBuffer.Add("INSERT INTO thermal_wplaty(receipt_id,kasjer, kasa,kwota, date_time) VALUES (" +
                receipt_index.ToString() + ",'" + Sql(pos.thermal_kasjer) + "','" + Sql(pos.thermal_kasa) + "','" + Sql(Values[0]) + "','" + DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");

            PosDB.InsertDataIntoRawLineTable(receipt_index, line, System.DateTime.Now);
        }
    
    }

 
}
