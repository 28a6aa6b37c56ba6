/*
 * Holds the settings that decide which log entries are shown: FilterData for each log type (color,
 * enabled flag, subtypes, event state), device and channel pairs, user ids, a time window,
 * priorities, and text, saved, enabled and unread-only flags. These settings are used in two ways.
 * GetSQLDevice and GetSQLApplication turn them into SQL condition text over the DevLogs and
 * ApplicationLogs tables, while TypeInFilter and DeviceInFilter test single entries in memory.
 * DLogsData is filled by AddAllTypes, or topped up by UpdateNewTypes, from GetDefaultFor. Clone
 * and CopyTo duplicate the settings, and Equals compares them field by field.
 */
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.LogSystem
{
    /// <summary>
    /// Klasa pre <see cref="QuasarenLog"/>. Obsahuje filter pre zobrazenie log≈Ø.
    /// </summary>
    [Serializable]
    public partial class LogFilter : ICloneable, IConfigurationSave
    {
        #region private field

        /// <summary>
        /// Zoznam kaer Id.
        /// </summary>
        private List<LogFilterCamera> devID;
        /// <summary>
        /// Zoznam uzivatel≈Ø Id.
        /// </summary>
        private List<int> userID;
        /// <summary>
        /// Zaiatok intervalu.
        /// </summary>
        private DateTime dateTimeStart;
        /// <summary>
        /// Koniec intervalu.
        /// </summary>
        private DateTime dateTimeEnd;
        /// <summary>
        /// Filter saved
        /// </summary>
        private bool isSaved;
        /// <summary>
        /// Enabled
        /// </summary>
        private bool enabled;
        /// <summary>
        /// Filter textu.
        /// </summary>
        private string textFilter;
        /// <summary>
        /// D√°ta filtru.
        /// </summary>
        private SerializableDictionary<LogType, FilterData> dLogsData;
        #endregion private field

        #region constructor

        /// <summary>
        /// <see cref="LogFilter"/> Konstruktor.
        /// </summary>
        public LogFilter()
            : this(false)
        {
        }

        /// <summary>
        /// Slovnk pre log typy.
        /// </summary>
        public SerializableDictionary<LogType, FilterData> DLogsData
        {
            // The dictionary is created on first read, so this getter never returns null, even
            // after null has been assigned. The methods below go through this property rather than
            // the field.
            get
            {
                if (dLogsData == null)
                {
                    dLogsData = new SerializableDictionary<LogType, FilterData>();
                }

                return dLogsData;
            }
            set
            {
                dLogsData = value;
            }
        }

        /// <summary>
        /// Unlike DLogsData, DevID and UserID are not created on demand. The SQL, copy and compare
        /// methods dereference the fields directly, so both lists must be non-null before those
        /// methods are called.
        /// </summary>
        public List<LogFilterCamera> DevID
        {
            get
            {
                return devID;
            }
            set
            {
                devID = value;
            }
        }

        public List<int> UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
            }
        }

        public DateTime DateTimeStart
        {
            get
            {
                return dateTimeStart;
            }
            set
            {
                dateTimeStart = value;
            }
        }

        public DateTime DateTimeEnd
        {
            get
            {
                return dateTimeEnd;
            }
            set
            {
                dateTimeEnd = value;
            }
        }

        /// <summary>
        /// XmlSerializer skips IsSaved, and it also skips TextFilter, ShowUnreadOnly and Priorities
        /// below. The times, Enabled, DevID, UserID and DLogsData are the values that go into XML.
        /// </summary>
        [XmlIgnore]
        public bool IsSaved
        {
            get
            {
                return isSaved;
            }
            set
            {
                isSaved = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        [XmlIgnore]
        public string TextFilter
        {
            get
            {
                return textFilter;
            }
            set
            {
                textFilter = value;
            }
        }

        [XmlIgnore]
        public bool ShowUnreadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Filled by SetPriorities and copied by Clone and CopyTo. GetFilterByPrioritySql calls
        /// Any() on it, so it must be set before that call.
        /// </summary>
        [XmlIgnore]
        public List<Vss.Enums.Priority> Priorities
        {
            get;
            set;
        }
        #endregion constructor

        #region public function
        /// <summary>
        /// Add all available types of logs.
        /// </summary>
        public void AddAllTypes()
        {
            // Clearing first means every entry returns to its GetDefaultFor value. Custom colors,
            // subtypes and states are lost, and any key not in SortedList disappears.
            this.DLogsData.Clear();

            // Get all types of logs.
            List<LogType> lstLogTypes = LogTypeAdditional.SortedList;

            // Add all types.
            foreach (LogType tempLogType in lstLogTypes)
            {
                this.DLogsData[tempLogType] = this.GetDefaultFor(tempLogType);
            }
        }

        public void UpdateNewTypes()
        {
            List<LogType> lstLogTypes = LogTypeAdditional.SortedList;

            // Add all types.
            foreach(LogType tempLogType in lstLogTypes)
            {
                // Only missing keys get defaults. Existing entries keep their settings, and keys
                // absent from SortedList stay in place.
                if (!this.DLogsData.ContainsKey(tempLogType))
                {
                    this.DLogsData[tempLogType] = this.GetDefaultFor(tempLogType);
                }
            }
            
        }

        /// <summary>
        /// Nastav viditenost pre vetky log typy.
        /// </summary>
        /// <param name="enabled">Is enabled.</param>
        /// <see cref="bool"/>
        public void SetVisibilityForAll(bool enabled = true)
        {
            // ToList takes a snapshot of the values, but each element is the same FilterData
            // object held in the dictionary, so Enabled changes in place.
            this.DLogsData.Values.ToList().ForEach(x => x.Enabled = enabled);
        }

        /// <summary>
        /// Despite its name, this returns the whole default FilterData, including the enabled flag,
        /// as a new object on each call.
        /// </summary>
        public FilterData GetDefaultColor(LogType lt)
        {
            return GetDefaultFor(lt);
        }

        /// <summary>
        /// Vrti SQL prkaz filtra uzivatelov.
        /// </summary>
        /// <param name="table">Nazov tabulky.</param>
        public string GetSQLUserList(string table)
        {
            // The fixed -1 term comes first, so with no ids the result is that term alone. For
            // example, table ApplicationLogs and UserID [3, 4] give 'ApplicationLogs.User_Id = -1
            // or ApplicationLogs.User_Id=3 or ApplicationLogs.User_Id=4'.
            string userIdStr = table + ".User_Id = -1";
            foreach (int id in UserID)
                userIdStr += " or " + table + ".User_Id=" + id;
            return userIdStr;
        }

        /// <summary>
        /// Vrti SQL prkaz pre korektn vber zo zvolench d√°tum.
        /// </summary>
        public string GetSQLTime(string table)
        {
            string retStr = "";
            // Both bounds are inclusive, and each DateTime is written exactly as stored with the
            // yyyy-MM-dd HH:mm:ss pattern inside single quotes, with no time-zone conversion.
            retStr += table + ".Added >= '" + dateTimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            retStr += " and ";
            retStr += table + ".Added <= '" + dateTimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            return retStr;
        }

        /// <summary>
        /// Builds one group per distinct DeviceID, in first-seen order, listing that device's
        /// channels. With devID [(5,1),(5,2),(7,0)] and lost false the result is ' (Devices_Id=5
        /// and (channel=1 or channel=2 )) or (Devices_Id=7 and (channel=0 ))'. An empty devID gives
        /// an empty string.
        /// </summary>
        public string GetSQLDevList(bool lost)
        {
            string retStr = "";
            List<int> numbers = new List<int>();

            foreach (LogFilterCamera dev in devID)
            {
                // numbers records the devices already emitted, so a later pair with a seen
                // DeviceID adds nothing; its channel was already gathered by the inner loop for
                // the first pair.
                if (!numbers.Contains(dev.DeviceID))
                {
                    numbers.Add(dev.DeviceID);

                    if (retStr != "")
                    {
                        retStr += " or ";
                    }
                    else
                        retStr += " ";

                    retStr += "(Devices_Id=" + dev.DeviceID + " and (";

                    // Scans the whole list again to collect every ObjectID of this device. The
                    // outer pair always matches itself, so at least one 'channel=N or ' is
                    // appended.
                    foreach (LogFilterCamera id in devID)
                    {
                        if (dev.DeviceID == id.DeviceID)
                            retStr += "channel=" + id.ObjectID + " or ";
                    }

                    // With lost true, the trailing 'or' is closed by channel=-1. Otherwise the
                    // last 'or' is cut together with its space. LastIndexOf finds the appended one
                    // because 'channel=N ' contains no 'or'.
                    if (lost)
                        retStr += "channel=-1";
                    else
                    {
                        int lastWordPos = retStr.LastIndexOf("or");
                        retStr = retStr.Remove(lastWordPos, 3);
                    }

                    retStr += "))";
                }
            }

            return retStr;
        }

        /// <summary>
        /// Lists every pair's ObjectID as a DevLogs.channel term joined by or, ignoring DeviceID.
        /// For example, [(5,1),(7,2)] gives ' DevLogs.channel=1 or DevLogs.channel=2', and an empty
        /// list gives an empty string.
        /// </summary>
        public string GetSQLChannelList()
        {
            string retStr = "";

            foreach (LogFilterCamera dev in devID)
            {
                if (retStr != "")
                {
                    retStr += " or ";
                }
                else
                    retStr += " ";

                retStr += "DevLogs.channel=" + dev.ObjectID;
            }

            return retStr;
        }

        /// <summary>
        /// Get SQL command for device log.
        /// </summary>
        public string GetSQLDevice()
        {
            // The result has the shape (type terms) and (device groups) and (time window). With no
            // enabled device-category type, or with an empty devID, the method returns the fixed
            // DevLogs.LogType_Id=666 condition alone.
            string qbuf = "";
            // lost is never changed, so GetSQLDevList always ends each device's channel list with
            // channel=-1.
            bool lost = true;

            // Go through all types of logs.
            foreach(LogType logType in this.DLogsData.Keys)
            {
                FilterData filterData = this.DLogsData[logType];

                // Only if log type is enabled and is device log type.
                if (filterData.Enabled && LogTypeAdditional.Category(logType) == Vss.Enums.LogCategory.Device)
                {
                    // Base subfilter condition.
                    string typeStr = "DevLogs.LogType_Id=" + (int)logType;

                    // Add subtype condition.
                    if (filterData.Subtypes.Count > 0)
                    {
                        // Subtypes are joined as a comma list, so [2, 5] adds ' AND
                        // DevLogs.EventSubtype IN (2, 5)'.
                        typeStr += " AND DevLogs.EventSubtype IN (" + string.Join(", ", filterData.Subtypes) + ")";
                    }

                    // Add state condition.
                    if (filterData.EventSate > Vss.Enums.EventState.None)
                    {
                        // The state term is added only when EventSate is greater than
                        // EventState.None in enum order; any other value leaves the state
                        // unrestricted in SQL.
                        typeStr += $" AND DevLogs.EventState = {(int)filterData.EventSate}";
                    }

                    // Append type subfilter to total condition.
                    qbuf += " OR (" + typeStr + ")";
                }
            }

            // When no type qualifies, the fixed condition is returned at once and the device and
            // time parts are never built.
            if (qbuf == "")
            {
                qbuf = "DevLogs.LogType_Id=666";
                return qbuf;
            }
            if (qbuf != "")
            {
                // Remove(0, 3) drops the leading ' OR'. For example, ' OR (A) OR (B)' becomes '(
                // (A) OR (B))' after wrapping.
                qbuf = qbuf.Remove(0, 3);
                qbuf = "(" + qbuf + ")";
            }

            if (devID.Count != 0)
            {
                if (qbuf != "")
                {
                    qbuf += " and ";
                }
                else
                    qbuf += " ";

                qbuf += "(" + GetSQLDevList(lost) + ")";
            }
            else
            {
                // An empty devID also discards the type terms built above and returns the same
                // fixed condition.
                qbuf = "DevLogs.LogType_Id=666";
                return qbuf;
            }

            if (qbuf != "")
            {
                qbuf += " and ";
            }
            else
                qbuf += " ";

            // The time window is always the last part, joined with and.
            qbuf += "(" + GetSQLTime("DevLogs") + ")";

            return qbuf;
        }

        /// <summary>
        /// Get SQL command for application log.
        /// </summary>
        public string GetSQLApplication()
        {
            // Follows the same pattern as GetSQLDevice, over ApplicationLogs. Only the enabled
            // flag and the category of each type count; subtypes and event state are not used
            // here. No qualifying type, or an empty UserID, returns ApplicationLogs.LogType_Id=666
            // alone.
            string qbuf = "";

            foreach (LogType lt in DLogsData.Keys)
                if (DLogsData[lt].Enabled && LogTypeAdditional.Category(lt) == Vss.Enums.LogCategory.Application)
                    qbuf += " OR ApplicationLogs.LogType_Id=" + ((int)lt);

            if (qbuf == "")
            {
                qbuf = "ApplicationLogs.LogType_Id=666";
                return qbuf;
            }
            if (qbuf != "")
            {
                // For example, ' OR ApplicationLogs.LogType_Id=1 OR ApplicationLogs.LogType_Id=4'
                // becomes '( ApplicationLogs.LogType_Id=1 OR ApplicationLogs.LogType_Id=4)'.
                qbuf = qbuf.Remove(0, 3);
                qbuf = "(" + qbuf + ")";
            }

            if (UserID.Count != 0)
            {
                if (qbuf != "")
                {
                    qbuf += " and ";
                }
                // The user part always carries the -1 term from GetSQLUserList, so UserID [3] adds
                // ' (ApplicationLogs.User_Id = -1 or ApplicationLogs.User_Id=3)'.
                qbuf += " (" + GetSQLUserList("ApplicationLogs") + ")";
            }
            else
            {
                qbuf = "ApplicationLogs.LogType_Id=666";
                return qbuf;
            }

            if (qbuf != "")
            {
                qbuf += " and ";
            }
            qbuf += " (" + GetSQLTime("ApplicationLogs") + ")";

            return qbuf;
        }

        /// <summary>
        /// Returns a clause that begins with ' and ', so it can only follow another condition. Any
        /// category other than Device selects the ApplicationLogs table. An empty Priorities gives
        /// ' and (X.Priority_Id = -1)'. Priorities with values 1 and 3 and the Device category give
        /// ' and (DevLogs.Priority_Id = 1 or DevLogs.Priority_Id = 3)'.
        /// </summary>
        public string GetFilterByPrioritySql(Vss.Enums.LogCategory logCategory)
        {
            var logs = logCategory == Vss.Enums.LogCategory.Device ? "DevLogs" : "ApplicationLogs";
            var queryByPriorities = " and (" + logs + ".Priority_Id = -1)";
            if (Priorities.Any())
            {
                var numericPriorities = Priorities.Select(x => $"{(int)x}");
                queryByPriorities = " and (" + string.Join(" or ", numericPriorities.Select(id => $"{logs}.Priority_Id = {id}")) + ")";
            }

            return queryByPriorities;
        }

        /// <summary>
        /// Sets Priorities to what the log engine keeps under its view settings: Low and Medium
        /// only while checked there, every other priority always.
        /// </summary>
        public void SetPriorities(DBViewSettings.DBSettings settings)
        {
            // Distinct removes the repeats that Enum.GetValues returns when two names share one
            // underlying value.
            Priorities = Enum.GetValues(typeof(Vss.Enums.Priority)).Cast<Vss.Enums.Priority>().Distinct()
                .Where(p => (p != Vss.Enums.Priority.Low || settings.lowPriorityChecked) && (p != Vss.Enums.Priority.Medium || settings.mediumPriorityChecked)).ToList();
        }
        /// <summary>
        /// Vrti klona <seealso cref="LogFilter"/>.
        /// </summary>
        /// <see cref="LogFilter.Clone"/>
        public LogFilter CloneLF()
        {
            // Clone always builds a new LogFilter, so the as-cast does not produce null here.
            return this.Clone() as LogFilter;
        }

        /// <summary>
        /// Skoprujte <paramref name="lf"/> do aktulneho filtra.
        /// </summary>
        /// <param name="lf">Filter.</param>
        /// <see cref="LogFilter"/>
        public void CopyTo(LogFilter lf)
        {
            // Copies from this filter into lf. The lists and the dictionary of lf are cleared and
            // refilled, so lf.devID and lf.userID must already exist. LogFilterCamera objects end
            // up shared between the two filters, while each FilterData is rebuilt from its color,
            // Enabled, Subtypes and EventSate.
            lf.devID.Clear();
            for (int i = 0; i < this.devID.Count; i++)
            {
                lf.devID.Add(devID[i]);
            }

            lf.DLogsData.Clear();

            foreach (LogType tempLogType in this.DLogsData.Keys)
            {
                lf.DLogsData[tempLogType] = new FilterData(this.DLogsData[tempLogType].BackColor, this.DLogsData[tempLogType].Enabled);
                lf.DLogsData[tempLogType].Subtypes.AddRange(this.DLogsData[tempLogType].Subtypes);
                lf.DLogsData[tempLogType].EventSate = this.DLogsData[tempLogType].EventSate;
            }
            lf.enabled = this.enabled;
            lf.isSaved = this.isSaved;
            lf.textFilter = this.textFilter;
            lf.userID.Clear();
            for (int i = 0; i < this.userID.Count; i++)
            {
                lf.userID.Add(userID[i]);
            }
            lf.ShowUnreadOnly = this.ShowUnreadOnly;
            lf.dateTimeStart = this.dateTimeStart;
            lf.dateTimeEnd = this.dateTimeEnd;
            // A null Priorities stays null; otherwise lf gets its own new list with the same
            // items.
            lf.Priorities = this.Priorities?.ToList();
        }

        /// <summary>
        /// Porovnanie filtra a <paramref name="lf"/>.
        /// </summary>
        /// <param name="lf">Filter.</param>
        /// <see cref="LogFilter"/>
        public bool Equals(LogFilter lf)
        {
            // Compares the times, the devID and userID lists element by element in order, and the
            // enabled, saved, text and unread-only flags. For each key of this filter, it also
            // compares the BackColor and Enabled of lf's entry. Subtypes, EventSate and Priorities
            // are not part of the comparison, and keys present only in lf are not checked.
            if (lf == null) return false;

            if (lf.DateTimeStart != this.DateTimeStart)
                return false;

            if (lf.DateTimeEnd != this.DateTimeEnd)
                return false;

            if (lf.devID.Count != this.devID.Count)
                return false;

            // The order of the lists matters: [(5,1),(7,0)] and [(7,0),(5,1)] compare unequal even
            // though they hold the same pairs.
            for (int i = 0; i < lf.devID.Count; i++)
            {
                if (!lf.devID[i].Equals(this.devID[i]))
                    return false;
            }

            if (lf.enabled != this.enabled)
                return false;

            if (lf.isSaved != this.isSaved)
                return false;

            if (lf.textFilter != this.textFilter)
                return false;

            if (lf.userID.Count != this.userID.Count)
                return false;

            for (int i = 0; i < lf.userID.Count; i++)
            {
                if (lf.userID[i] != this.userID[i])
                    return false;
            }
            if (lf.ShowUnreadOnly != this.ShowUnreadOnly)
                return false;

            foreach (LogType l in DLogsData.Keys)
            {
                if (!lf.DLogsData.Keys.Contains(l))
                    return false;
                if (lf.DLogsData[l].BackColor != DLogsData[l].BackColor ||
                    lf.DLogsData[l].Enabled != DLogsData[l].Enabled)
                    return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            // Requires exactly the same runtime type, so an instance of a derived type never
            // equals a LogFilter through this overload.
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            LogFilter lf = obj as LogFilter;
            if (lf == null) return false;

            return Equals(lf);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Check if selected type of log is in filter.
        /// </summary>
        public bool TypeInFilter(LogType logType, int subtype, Vss.Enums.EventState logState)
        {
            // Typ odfiltrovania.
            if (DLogsData.ContainsKey(logType))
            {
                // A type that is absent from DLogsData or disabled is rejected. Otherwise, empty
                // Subtypes accept any subtype, and the state must match only when the filter's
                // EventSate is not Ignore and the log's state is above None. For example, Subtypes
                // [2] with EventSate Ignore passes subtype 2 in any state and rejects subtype 3.
                FilterData filterData = DLogsData[logType];
                if (filterData.Enabled)
                {
                    bool subtypeIn = true;
                    // Subtype type check.
                    if (filterData.Subtypes.Count > 0)
                    {
                        subtypeIn = filterData.Subtypes.Contains(subtype);
                    }
                    // Log state check.
                    if (subtypeIn && filterData.EventSate != Vss.Enums.EventState.Ignore && logState > Vss.Enums.EventState.None)
                        subtypeIn = filterData.EventSate == logState;

                    // Final verdict.
                    return subtypeIn;
                }
                
            }

            return false;
        }

        /// <summary>
        /// Check if selected device of log is in filter.
        /// </summary>
        public bool DeviceInFilter(int devId, int camId)
        {
            // A camId of zero or less matches any pair with that device, while a positive camId
            // also needs a matching ObjectID. With DevID [(5,2)], (5,0) and (5,2) are in, and
            // (5,3) and (6,0) are out.
            var dev = DevID.Cast<LogFilterCamera>().Where(d => (d.DeviceID == devId && camId <= 0) || ((d.DeviceID == devId) && (camId == d.ObjectID))).FirstOrDefault();
            if (dev != null)
                return true;
            else
                return false;
        }
        #endregion public function

        #region ICloneable Members

        /// <summary>
        /// Vytvorte nov <seealso cref="LogFilter"/> ako kpiu tejto instancie.
        /// </summary>
        /// <returns>Vracia nov <seealso cref="Object"/> ako kpiu tejto instancie.</returns>
        public object Clone()
        {
            // Built through the parameterless constructor and AddRange, so devID and userID must
            // be non-null after construction. The new lists hold the same LogFilterCamera objects,
            // while each FilterData is created afresh.
            LogFilter cloneLf = new LogFilter();
            cloneLf.dateTimeStart = this.dateTimeStart;
            cloneLf.dateTimeEnd = this.dateTimeEnd;
            cloneLf.devID.AddRange(this.devID);
            cloneLf.enabled = this.enabled;
            cloneLf.isSaved = this.isSaved;
            foreach (LogType tempLogType in this.DLogsData.Keys)
            {
                cloneLf.DLogsData[tempLogType] = new FilterData(this.DLogsData[tempLogType].BackColor, this.DLogsData[tempLogType].Enabled);
                cloneLf.DLogsData[tempLogType].Subtypes.AddRange(this.DLogsData[tempLogType].Subtypes);
                cloneLf.DLogsData[tempLogType].EventSate = this.DLogsData[tempLogType].EventSate;
            }
            cloneLf.textFilter = this.textFilter;
            cloneLf.userID.AddRange(userID);
            cloneLf.ShowUnreadOnly = this.ShowUnreadOnly;
            cloneLf.Priorities = this.Priorities?.ToList();
            return cloneLf;
        }

        #endregion ICloneable Members

        #region s
        /// <summary>
        /// Each call returns a new FilterData, so two filters never share a default entry. Listed
        /// types are enabled with their own color.
        /// </summary>
        private FilterData GetDefaultFor(LogType lt)
        {
            switch (lt)
            {
                case LogType.DeviceTamper: return new FilterData(Color.Yellow, true);
                case LogType.MotionDetected: return new FilterData(Color.Yellow, true);
                case LogType.Alarm: return new FilterData(Color.Red, true);
                case LogType.Warning: return new FilterData(Color.Red, true);
                case LogType.CameraUpload: return new FilterData(Color.Cyan, true);
                case LogType.CameraDownload: return new FilterData(Color.Cyan, true);
                case LogType.PTZ: return new FilterData(Color.Orange, true);
                case LogType.MetadataConnected: return new FilterData(Color.Green, true);
                case LogType.UserTable: return new FilterData(Color.Blue, true);
                case LogType.SystemEvent: return new FilterData(Color.Gainsboro, true);
                case LogType.Warning_online: return new FilterData(Color.Gainsboro, true);
                case LogType.Warning_add: return new FilterData(Color.Gainsboro, true);
                case LogType.Warning_save: return new FilterData(Color.Gainsboro, true);
                case LogType.Warning_generic: return new FilterData(Color.Gainsboro, true);
                case LogType.Warning_delete: return new FilterData(Color.Azure, true);
                case LogType.Warning_change: return new FilterData(Color.Azure, true);
                case LogType.Warning_frozen: return new FilterData(Color.Azure, true);
                case LogType.AutoExportDone: return new FilterData(Color.DeepSkyBlue, true);
                case LogType.CameraMoved: return new FilterData(Color.Azure, true);
                case LogType.OperatorJoin: return new FilterData(Color.BlueViolet, true);
                case LogType.OperatorClose: return new FilterData(Color.BlueViolet, true);

                // Every type not listed here gets White and starts disabled.
                default: return new FilterData(Color.White, false);
            }
        }
        #endregion
    }

    /// <summary>
    /// Data pre jednotliv√° filtrovania.
    /// </summary>
    [Serializable]
    public class FilterData
    {
        /// <summary>
        /// Subtype filter. Empty for all
        /// </summary>
        public List<int> Subtypes { get; set; } = new List<int>();
        /// <summary>
        /// XmlSerializer needs this constructor; it leaves BackColor as the empty Color and Enabled
        /// as false.
        /// </summary>
        public FilterData()
        {
        }

        /// <summary>
        /// <see cref="FilterData"/> Konstruktor
        /// </summary>
        /// <param name="color">Farba.</param>
        /// <param name="enabled">Is enabled.</param>
        public FilterData(Color color, bool enabled)
        {
            BackColor = color;
            Enabled = enabled;
        }

        /// <summary>
        /// Farba.
        /// </summary>
        [XmlIgnore]
        public Color BackColor { get; set; }

        /// <summary>
        /// Carries BackColor through XML, because BackColor itself is ignored there. ToHtml writes
        /// a color name or a #RRGGBB string, and FromHtml parses that back when the value is
        /// loaded.
        /// </summary>
        public string ColorValue
        {
            get
            {
                return ColorTranslator.ToHtml(BackColor);
            }
            set
            {
                this.BackColor = ColorTranslator.FromHtml(value);
            }
        }

        /// <summary>
        /// Filter is enabled or disabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Defaults to the enum's zero value. GetSQLDevice applies it when it is greater than None,
        /// while TypeInFilter applies it when it is not Ignore.
        /// </summary>
        public Vss.Enums.EventState EventSate { get; set; }

        /// <summary>
        /// Category and Name only forward to LogTypeAdditional and keep no state of their own.
        /// </summary>
        public static Vss.Enums.LogCategory Category(LogType logType)
        {
            return LogTypeAdditional.Category(logType);
        }

        public static string Name(LogType logType)
        {
            return LogTypeAdditional.Name(logType);
        }
    }

    /// <summary>
    /// Khierarchie zariadka Id.
    /// </summary>
    [Serializable]
    public class LogFilterCamera
    {
        private int deviceID;

        private int objectId;

        public int DeviceID
        {
            get
            {
                return deviceID;
            }
            set
            {
                deviceID = value;
            }
        }

        public int ObjectID
        {
            get
            {
                return objectId;
            }
            set
            {
                objectId = value;
            }
        }

        public LogFilterCamera()
        {
        }

        /// <summary>
        /// <see cref="LogFilterCamera"/> Konstruktor.
        /// </summary>
        /// <param name="devID">Id zariadenia.</param>
        /// <param name="objectID">Id objektu.</param>
        public LogFilterCamera(int devID, int objectID)
        {
            deviceID = devID;
            ObjectID = objectID;
        }

        /// <summary>
        /// Joins the two ids with a double underscore, so DeviceID 5 and ObjectID 2 give '5__2'.
        /// </summary>
        public override string ToString()
        {
            return deviceID.ToString() + "__" + ObjectID.ToString();
        }

        /// <summary>
        /// Two pairs are equal when both ids match. LogFilter.Equals calls this typed overload for
        /// its devID lists.
        /// </summary>
        public bool Equals(LogFilterCamera lfc)
        {
            if (lfc == null) return false;

            if (lfc.ObjectID != this.ObjectID)
                return false;

            if (lfc.deviceID != this.deviceID)
                return false;

            return true;
        }
        
        /// <summary>
        /// Applies the same id test as the typed overload, but only to an object of exactly this
        /// runtime type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            LogFilterCamera lfc = obj as LogFilterCamera;
            if (lfc == null) return false;

            if (lfc.ObjectID != this.ObjectID)
                return false;

            if (lfc.deviceID != this.deviceID)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ deviceID ^ ObjectID;
        }
    }
}
