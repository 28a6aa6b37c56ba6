/*
 * A v3 Welrinix camera that drives PTZ tours, iris, autofocus, idle keeper and the PTZ timer by
 * sending command strings through WelrinixCgi and WelrinixHttpCgi. It parses the device's
 * key=value text replies. The device numbers tours from zero, and this class shows them from one:
 * ParseTour adds 1 and TourAddPreset subtracts 1. Tour parsing maps preset ids to names through
 * the preset id and name lists. GetTimer fills four parallel raw timer lists plus timerList, and
 * SetTime rebuilds its command from them. OpenInit prepares thermal analytics slots before the
 * base initialisation runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Static;
using Quasaren.Devices.WELRINIX;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Properties;
using static Quasaren.Common.Root;
using Quasaren.Devices.Camera;
using Quasaren.Devices.OnvifDevice.OnvifCommon;
using Quasaren.Devices.OnvifDevice;
using Quasaren.VssCommon.VideoEvents;
using Quasaren.Vss.Enums;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    [XmlType("Camera5000v3")]
    public class WelrinixCamera_v3 : WelrinixCamera
    {
        public WelrinixCamera_v3() : this(null, 0)
        {
        }

        public WelrinixCamera_v3(WelrinixDevice device, int id) : base(device, id)
        {
        }

        public override List<string> AvailablePaths
        {
            get
            {
                // The division is integer division, so Index 2 and 3 get the second channel's
                // three paths. Index 0, 1 and 4 or higher get the first channel's paths.
                if (Index / 2 == 1) return new List<string> { "welrinix/live/2/1", "welrinix/live/2/2", "welrinix/live/2/3" };
                return new List<string> { "welrinix/live/1/1", "welrinix/live/1/2", "welrinix/live/1/3" };
            } 
        }

        public override void GetTourList()
        {
            tourIdList = new List<string>();
            tourNameList = new List<string>();
            // Preset lists are needed to turn preset ids in the tour reply into names, so they are
            // loaded here if they have not been yet.
            if (presetIdList == null)
            {
                presetIdList = new List<string>();
                GetPresetList();
            }
            Tours = new List<Tour>();
            string repres = WelrinixCgi.Send_PTZ_Request(Device, "listTour");
            // On an empty reply, Tours stays as the empty list created above.
            if (string.IsNullOrEmpty(repres)) return;
            ParseTour(repres);
        }
        /// <summary>
        /// Cuts the reply into blocks that each run from a "tourID" key to the next "next_tour"
        /// marker, then reads each block's CRLF-separated lines. When SelectTour finds nothing it
        /// returns an empty string. The continue then jumps to the while test, which ends the loop.
        /// </summary>
        private void ParseTour(string range)
        {
            if (string.IsNullOrEmpty(range)) return;
            string result;
            do
            {
                result = SelectTour(ref range, "tourID", "next_tour");
                string[] p = result.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length == 0) continue;
                var tour = new Tour();
                foreach (string s in p)
                {
                    if (s.Contains("tourID=")) 
                    { 
                        tour.Id = s.Replace("tourID=", "");
                        // For example, a line "tourID=0" gives a tour Id of "1". A non-numeric id
                        // makes int.Parse throw.
                        tour.Id = (int.Parse(tour.Id) + 1).ToString(); 
                    }
                    if (s.Contains("tourName=")) tour.Name = s.Replace("tourName=", "");
                    // A preset id that is not in presetIdList is skipped. A known id is replaced
                    // by the name at the same index in presetNameList.
                    if (s.Contains("presetID=")) 
                        if (presetIdList.IndexOf(s.Replace("presetID=", "")) >= 0) 
                            tour.presetNames.Add(presetNameList[presetIdList.IndexOf(s.Replace("presetID=", ""))]);
                    if (s.Contains("time=")) tour.presetSpeeds.Add(s.Replace("time=", ""));
                }
                Tours.Add(tour);
            } while (result != String.Empty);
        }
        public override void TourAddPreset(string tourId, string presetId, string time)
        {
            // Turns the one-based tour id shown to users back into the device's zero-based id.
            int num = int.Parse(tourId);
            num--;
            tourId = num.ToString();
            // The presetId argument is looked up as a preset name. The command carries the device
            // id found at the same index in presetIdList.
            int ind = presetNameList.IndexOf(presetId);
            string reqId = presetIdList[ind];
            string cmd = "tourAddPreset&presetID=" + reqId + "&time=" + time;
            string res = WelrinixCgi.Send_PTZ_Request(Device, cmd);
        }
        /// <summary>
        /// Returns the text from the first startStamp up to, but not including, the next stopStamp.
        /// It then moves range to start at that stopStamp, so the next call finds the following
        /// block. For example, "tourID=0 a next_tour tourID=1 b" returns "tourID=0 a " and leaves
        /// "next_tour tourID=1 b". With no stopStamp, the rest is returned and range is emptied.
        /// With no startStamp, an empty string is returned and range is unchanged.
        /// </summary>
        public static string SelectTour(ref string range, string startStamp, string stopStamp)
        {
            int indexStart = range.IndexOf(startStamp);
            if (indexStart < 0) return string.Empty;
            string rect;
            // The search starts one past the start index, so a stopStamp that overlaps the start
            // itself is not matched.
            int indexStop = range.IndexOf(stopStamp, indexStart + 1);
            if (indexStop < 0)
            {
                rect = range.Substring(indexStart);
                range = "";
            }
            else
            {
                rect = range.Substring(indexStart, indexStop - indexStart);
                range = range.Substring(indexStop);
            }
            return rect;
        }

        protected override void Iris(int num)
        {
            string encodedComand;
            // Any positive num opens the iris and any negative num closes it. Zero returns without
            // sending a command.
            if ((num >= 1)) encodedComand = "irisIncrease";
            else
                if ((num <= -1)) encodedComand = "irisDecrease";
                else return;
            string res = WelrinixCgi.Send_PTZ_Request(Device, encodedComand);
        }

        protected override void FocusAuto()
        {
            string res = WelrinixCgi.Send_PTZ_Request(Device, "runAutoFocus");
        }

        public override void IdleOn()
        {
            // StatusId 2 switches the keeper on; IdleOff sends StatusId 0 to switch it off.
            string cmd =  "keeperRun&StatusId=2";
            string repres = WelrinixCgi.Send_PTZ_Request(Device, cmd);
        }

        public override void IdleOff()
        {
            string cmd = "keeperRun&StatusId=0";
            string repres = WelrinixCgi.Send_PTZ_Request(Device, cmd);
        }
        public override bool GetTimer()
        {           
            try
            {              
                // The four raw lists are recreated on every call, so values from an earlier read
                // never mix with the new ones.
                beginTime = new List<string>();
                endTime = new List<string>();
                typeTime = new List<string>();
                valueTime = new List<string>();
                string repres = WelrinixHttpCgi.Send_GetPTZTimer_Request(Device, "type=PTZTimer&cameraID=1");
                if (repres == null) return false;
                // Carriage returns are stripped so the reply can be split on LF alone further
                // down.
                repres = repres.Replace("\r", "");
                bool comand = true;
                repres = repres ?? "";
                string tmp = HttpAPI.ParseValue("timerMode", repres);
                // timerMode "1" means a one-shot timer; any other value, including a missing one,
                // means a repeating timer.
                if (tmp == "1") TimerIsOnce = true;
                else TimerIsOnce = false;
                string year = HttpAPI.ParseValue("year", repres);
                string month = HttpAPI.ParseValue("month", repres);
                string day = HttpAPI.ParseValue("day", repres);
                try
                {
                    TimerDateTime = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day), 0, 0, 0);
                }
                catch
                {
                    // If the date fields fail to parse, a year-1799 marker is set. The check below
                    // then replaces it with the current time.
                    TimerDateTime = new DateTime(1799, 1, 1, 1, 1, 1);
                }
                if (TimerDateTime < new DateTime(1800, 1, 1, 1, 1, 1)) TimerDateTime = DateTime.Now;
                int index = repres.IndexOf("timerBegin=");
                // Text before "timerBegin=" is dropped, so segment keys that appear earlier in the
                // reply are ignored.
                if (index != -1)
                    repres = repres.Remove(0, index);
                string[] data = repres.Split('\n');
                foreach (string s in data)
                {
                    if (s.Contains("timeSegmentBegin=")) beginTime.Add(s.Replace("timeSegmentBegin=", ""));
                    if (s.Contains("timeSegmentEnd=")) endTime.Add(s.Replace("timeSegmentEnd=", ""));
                    if (s.Contains("operatorType=")) typeTime.Add(s.Replace("operatorType=", ""));
                    if (s.Contains("operatorValue=")) valueTime.Add(s.Replace("operatorValue=", ""));
                }
                timerList = new List<string>();
                // The row count follows beginTime. If endTime, typeTime or valueTime is shorter,
                // indexing throws and the catch returns false. Each row is begin, end and
                // type/name, joined by tabs.
                for (int i = 0; i < beginTime.Count; i++)
                    timerList.Add($"{SecToHourMin(beginTime[i])}\t{SecToHourMin(endTime[i])}\t{TimerTypeAndName(typeTime[i], valueTime[i])}");              
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        public override void SetTime(string isOnce, string isEnable, DateTime time)
        {
            if (timerList == null) timerList = new List<string>();
            UpdateTimerRawLists();
            // timerAction=cover is sent together with the full segment list. When isOnce is "1",
            // the date is appended at midnight.
            string cmd = $"&enableFlag={isEnable}&mode={isOnce}&timerAction=cover";
            if (isOnce == "1")
                cmd += $"&year={time.Year}&month={time.Month}&day={time.Day}&hour=0&minute=0&second=0";
            int num = 0;
            // Segments are numbered from 1. The first is tagged timerBegin, each later one
            // nextTimeSegmentFlag, and the last one also timerEnd. With two segments the pattern
            // is timerBegin=1 …, nextTimeSegmentFlag=2 …, timerEnd=2. If timerList is empty, no
            // segment keys are sent. The raw lists are indexed by timerList's count, so they must
            // be at least that long.
            for (int i = 0; i < timerList.Count; i++)
            {
                num = i + 1;
                if (i == 0) cmd += "&timerBegin=" + num;
                else cmd += "&nextTimeSegmentFlag=" + num;
                cmd += $"&operatorType={typeTime[i]}&operatorValue={valueTime[i]}&timeSegmentBegin={beginTime[i]}&timeSegmentEnd={endTime[i]}";
                if (i == timerList.Count - 1)
                    cmd += "&timerEnd=" + num;
            }
            string repres = WelrinixHttpCgi.Send_SetPTZTimer_Request(Device, cmd);
        }

        /// <summary>
        /// Allocates one entry per available type, in the order given. Each entry holds the type
        /// and whether it supports areas.
        /// </summary>
        private void InitializeThermalAnalytics(IEnumerable<(ThermalEventType, bool)> AvailableType)
        {
            List<(ThermalEventType, bool)> analyticsList = AvailableType.ToList();

            thermalAnalytics = new ThermalAnalytics[analyticsList.Count];
            for (int i = 0; i < analyticsList.Count; i++)
            {
                thermalAnalytics[i].type = analyticsList[i].Item1;
                thermalAnalytics[i].areasSupport = analyticsList[i].Item2;
            }
        }

        public override string OpenInit(ICmd cmd)
        {
            // Thermal slots are only set up for WelrinixThermalDevice_v3 devices. It happens
            // before base.OpenInit runs.
            if(Device is WelrinixThermalDevice_v3 thdevice)
            {
                if(IsThermalAnalyticsInicializationNecessary) InitializeThermalAnalytics(thdevice.AvailableThermalAnalyticsType);
            }

            string result = base.OpenInit(cmd);

            return result;
        }

        /// <summary>
        /// True when the device implements IAnalyticsExtras and Analytics is null or has fewer than
        /// two entries.
        /// </summary>
        private bool IsThermalAnalyticsInicializationNecessary => Device is IAnalyticsExtras && (Analytics == null || Analytics.Length < 2);

        

    }
}
