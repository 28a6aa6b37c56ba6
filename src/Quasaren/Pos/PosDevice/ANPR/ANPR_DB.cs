/*
 * Turns one parsed ANPR message into SQL statements queued on Pos_engine.Instance.SQLBuffer,
 * chosen by the message's frame type. A Detected frame opens a new receipt and inserts its
 * NumberOk and raw_line rows. Updated and Lost frames rewrite the NumberOk row with the same
 * runtimeId and the raw_line row whose text ends with the matching DetectedTimestampMS value.
 * Escape doubles single quotes in message fields before they are spliced into the statements.
 */
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using Quasaren.Pos.PosDevice.Posnet;

namespace Quasaren.Pos.PosDevice.ANPR
{
    internal static class ANPR_DB
    {
        /// <summary>
        /// Returns the index the caller should keep: a fresh one from GetDBReceiptIndex for
        /// Detected frames, otherwise the index passed in, unchanged.
        /// </summary>
        internal static int WriteToDB(Pos pos, ANPR_message aNPRData, int index)
        {
            if (aNPRData.FrameType == NumberOkFrameType.Detected)
            {
                index = Pos_engine.Instance.GetDBReceiptIndex();
                // The receipt row is queued first because the next two rows use the same index as
                // their receipt_id.
                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO receipt (id,receipt_name,receipt_type, pos_id,pos_name, date_time) VALUES (" + index.ToString() + ",'" + StaticTexts.text_posAndAnalytics + "',33," + pos.Id.ToString() + ",'" + pos.Name + "','" + System.DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                // Only the receipt id and the timestamp are written literally here.
                // aNPRData.ToString() is spliced between them as raw SQL, so its text has to
                // supply the eleven remaining NumberOk values in column order.
                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO NumberOk(receipt_id, plate, country, runtimeId, databaseId, passMode,access,confidence, zone,notes,channel,direction, date_time) VALUES (" + index.ToString() + ",'" + aNPRData.ToString() + "','" + System.DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "')");
                Pos_engine.Instance.SQLBuffer.Add("INSERT INTO raw_line (receipt_id, line, date_time) VALUES (" + index.ToString() + ",'" + Escape(aNPRData.mes) + "','" + System.DateTime.Now.ToString(StaticTools.FullDateAndTimeFormat) + "');");
            }
            else if (aNPRData.FrameType == NumberOkFrameType.Updated)
            {
                // The message text is switched to State=Detected before it is stored, so the
                // rewritten raw line reads State=Detected rather than State=Updated.
                aNPRData.mes = aNPRData.mes.Replace("State=Updated", "State=Detected");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET plate = '" + Escape(aNPRData.plate) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET country = '" + Escape(aNPRData.country) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                // The decimal separator is forced to a dot because the current culture may print a
                // comma, so 87,5 becomes 87.5.
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET confidence = " + aNPRData.PlateConfidenceInPercent.ToString().Replace(",", ".") + " where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                // ZoneIndex is stored one-based, so "2" is written as 3. Text that does not parse
                // is stored as an empty string.
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET zone = '" + (int.TryParse(aNPRData.ZoneIndex, out int zone) ? (zone + 1).ToString() : "") + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET direction = '" + Escape(aNPRData.CarDirection) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET notes= '" + Escape(aNPRData.EtalonDescription) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET passMode = " + aNPRData.passMode + " where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET access = '" + Escape(aNPRData.access) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                // The LIKE pattern has a leading wildcard only, so only raw lines that end with
                // this timestamp are replaced.
                Pos_engine.Instance.SQLBuffer.Add("update raw_line set line = '" + Escape(aNPRData.mes) + "' where line like '%DetectedTimestampMS=" + Escape(aNPRData.TimeStampInMilisecId) + "'");
            }
            else if (aNPRData.FrameType == NumberOkFrameType.Lost)
            {
                // A Lost frame changes only the direction and the raw line. Frame types other than
                // the three handled here queue nothing.
                aNPRData.mes = aNPRData.mes.Replace("State=Lost", "State=Detected");
                Pos_engine.Instance.SQLBuffer.Add("UPDATE NumberOk SET direction = '" + Escape(aNPRData.CarDirection) + "' where runtimeId = '" + Escape(aNPRData.TimeStampInMilisecId) + "'");
                Pos_engine.Instance.SQLBuffer.Add("update raw_line set line = '" + Escape(aNPRData.mes) + "' where line like '%DetectedTimestampMS=" + Escape(aNPRData.TimeStampInMilisecId) + "'");
            }
            return index;
        }

        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Non-string values go through Convert.ToString first, which turns a null object into an
        /// empty string rather than null.
        /// </summary>
        private static string Escape(object value)
        {
            return Escape(System.Convert.ToString(value));
        }
    }
}
