/*
 * Keeps, for each camera stream, the days that have recordings and the recorded segments for
 * chosen days, filled by searches run through the native device library. Each search sends a JSON
 * request with a native callback. The callback fills a temporary list and sets a finished flag,
 * and the caller waits on that flag with a timeout, closes the search handle and moves the
 * temporary items into Recordings under the shared lock. Only one search handle is held, so
 * searches run one at a time, and a search is skipped while a handle is still open. A background
 * thread can refresh every channel at an interval while connected, and the public getters refresh
 * on demand.
 */
using BelvoRix.Enums;
using static BelvoRix.JsonModels.JsonModels;
using BelvoRix.Logger;
using BelvoRix.PInvoke;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using BelvoRix.Helpers;

namespace BelvoRix
{
    public class RecordingsManager
    {
        /// <summary>
        /// Device handle passed to every native search call.
        /// </summary>
        private IntPtr deviceHandler;
        /// <summary>
        /// Holds two entries per camera: index 2n is the main stream of camera n and 2n+1 its sub
        /// stream; the array is replaced only by Initialize and its lists are changed under
        /// recordingsSync.
        /// </summary>
        public ChannelRecordingsInfo[] Recordings { get; private set; }
        /// <summary>
        /// Handle of the one open search; the search methods start a new search only while this is
        /// zero.
        /// </summary>
        private IntPtr searchingSession = IntPtr.Zero;
        /// <summary>
        /// Kept in fields so the delegates handed to native code stay reachable for as long as this
        /// manager lives.
        /// </summary>
        private RsPInvoke.search_record_month_callback month_Callback_;
        private RsPInvoke.search_record_day_callback day_Callback_;
        /// <summary>
        /// Loop condition of autoUpdater; clearing it makes the loop exit after its current pass.
        /// </summary>
        private bool threadIsRunning = false;
        private RsConnectionState connectionState;
        private int channelsCount;
        /// <summary>
        /// True while autoUpdater's body runs, so StartAutoUpdater does not start a second loop.
        /// </summary>
        private bool updaterThreadIsWorking = false;
        /// <summary>
        /// Lock object supplied by the constructor, so other code holding the same object is
        /// serialized with every read and write of Recordings here.
        /// </summary>
        private object recordingsSync;
        private Thread workerThread;
        /// <summary>
        /// Starts as DateTime.MinValue, so ReadyToUpdate is true on the first check once connected.
        /// </summary>
        private DateTime updateRecordingsTimeStamp;
        private int autoUpdateIntervalInSec = 180;
        /// <summary>
        /// Set by either callback when the device signals the end of results; read by the wait
        /// condition of the current search.
        /// </summary>
        private bool searchingProcessFinished = false;
        /// <summary>
        /// Wait limit handed to Helpers.TimeOut for every detail search.
        /// </summary>
        public int RecordingDetailsTimeout = 1000;
        /// <summary>
        /// Wait limit for day searches started by the all-channel refresh;
        /// GetRecordingsDaysForSpecificChannel passes its own.
        /// </summary>
        public int RecordingDaysTimeout = 1000;
        /// <summary>
        /// Year and month that recordingsDaysCallback combines with each reported day number.
        /// </summary>
        private DateTime currentSearchingMonth;

        public Action<int> RecordingsChanged;//Recording range for selected channel changed. channel index
        /// <summary>
        /// When null the updater refreshes without asking; when it returns false the updater sleeps
        /// 200 ms and asks again on a later pass.
        /// </summary>
        public Func<bool> CanUpdateRecordings; //function checks release of video in the other windows

        /// <summary>
        /// Allocates the per-stream lists, then starts the updater if the constructor asked for it;
        /// the lock needs the constructor's recordingsSync to be non-null.
        /// </summary>
        public void Initialize(int _channelsCount)
        {
            // Two streams per camera, so 3 cameras give 6 entries.
            channelsCount = _channelsCount * 2;
            // The array is rebuilt only when its length differs, so calling again with the same
            // count keeps existing lists.
            if (Recordings == null || Recordings.Length == 0 || Recordings.Length != channelsCount)
            {
                lock (recordingsSync)
                {
                    Recordings = new ChannelRecordingsInfo[channelsCount];
                    for (int x = 0; x < channelsCount; x++)
                    {
                        Recordings[x] = new ChannelRecordingsInfo();
                        Recordings[x].RecordingDays = new List<DateTime>();
                        Recordings[x].Details = new List<details_status_json>();
                    }
                }
            }
            if (_startAutoUpdateRecordings) StartAutoUpdater();
            logger?.Log("Recordings manager initialized", null, RsLogCategory.Records);
        }

        /// <summary>
        /// Invoked at the end of a full refresh; any exception it throws is logged there and not
        /// rethrown.
        /// </summary>
        public Action AllRecodingsRangeUpdated { get; set; } //Recording ranges for all channels updated

        /// <summary>
        /// Number of months searched back, counting the current one: 4 means the current month and
        /// the three before it.
        /// </summary>
        public int MaxMonthRange = 4;
        /// <summary>
        /// Filled by recordingsDaysCallback during one month search and drained after it.
        /// </summary>
        private List<DateTime> temporaryRecordingsDays;
        /// <summary>
        /// Filled by recordingsDetailsCallback during one day search and drained in that search's
        /// finally block.
        /// </summary>
        private List<details_status_json> temporaryDetails;
        ILoggerRs logger;



        private readonly bool _startAutoUpdateRecordings;
        /// <summary>
        /// Sets up state only; no search runs and no thread starts until Initialize or
        /// StartAutoUpdater.
        /// </summary>
        public RecordingsManager(IntPtr deviceHandler, object _recordingsSync, ILoggerRs _logger, bool startAutoUpdateRecordings = true)
        {
            logger = _logger;
            _startAutoUpdateRecordings = startAutoUpdateRecordings;
            recordingsSync = _recordingsSync;
            this.deviceHandler = deviceHandler;
            month_Callback_ = recordingsDaysCallback;
            day_Callback_ = recordingsDetailsCallback;
            searchingSession = IntPtr.Zero;
            // Created unstarted, so IsAlive is false and the first StartAutoUpdater replaces it
            // with a started thread.
            workerThread = new Thread(autoUpdater);
            workerThread.IsBackground = true;
            threadIsRunning = false;
            updaterThreadIsWorking = false;
            temporaryRecordingsDays = new List<DateTime>();
            temporaryDetails = new List<details_status_json>();
        }

        public void UpdateConnectionState(RsConnectionState connectionState)
            => this.connectionState = connectionState;

        /// <summary>
        /// Starts a fresh background thread only when no updater loop is running and the previous
        /// thread has ended; otherwise it just logs.
        /// </summary>
        public void StartAutoUpdater()
        {
            if (!updaterThreadIsWorking && !workerThread.IsAlive)
            {
                workerThread = new Thread(autoUpdater);
                workerThread.IsBackground = true;
                threadIsRunning = true;
                workerThread.Name = "autoUpdateRecordings";
                workerThread.Start();
                logger?.Log("New auto update tread created....", null, RsLogCategory.Records);
            }
            else
            {
                logger?.Log("AutoUpdate thread is still working....", null, RsLogCategory.Records);
            }
        }
        /// <summary>
        /// Does not wait for the thread; the loop sees the flag on its next pass and
        /// updaterThreadIsWorking turns false when it leaves.
        /// </summary>
        public void StopAutoUpdater()
        {
            threadIsRunning = false;
        }

        /// <summary>
        /// Seconds between automatic refreshes, read by ReadyToUpdate on each pass.
        /// </summary>
        public void SetAutoUpdateIntervalInSec(int interval = 180)
        {
            autoUpdateIntervalInSec = interval;
        }




        #region public methods

        /// <summary>
        /// get recording days for specific channel
        /// </summary>
        /// <returns></returns>
        public List<DateTime> GetRecordingsDaysForSpecificChannel(int channelIndex, int timeout = 1000)
        {


            // An index at or past the array length returns an empty list instead of searching.
            if (channelIndex >= Recordings.Count()) return new List<DateTime>();

            try
            {

                // Runs the month searches synchronously on the caller's thread; the outcome is not
                // checked, so a timeout still returns whatever days were collected.
                updateRecordingsDaysForSpecificChannel(channelIndex, timeout);
                lock (recordingsSync)
                {
                    // A copy is returned, so a later refresh does not change what the caller holds.
                    return Recordings[channelIndex].RecordingDays.ToList();
                }
            }
            catch (Exception ex)
            {
                logger?.Log("Exception in update recording info method in Recording Manager ", ex, RsLogCategory.Exceptions);
                return new List<DateTime>();
            }
        }



        /// <summary>
        /// returns uptodate detail info for specific day and channel
        /// </summary>
        /// <param name="date"></param>
        /// <param name="channelIndex"></param>
        /// <returns></returns>
        public List<details_status_json> GetRecordingsDetailsForSpecificDay(DateTime date, int channelIndex)
        {
            // Clears and re-fetches this day's details, then returns only the entries whose From()
            // falls on the same year, month and day.
            updateRecordingsDetailsForDay(date, channelIndex);


            lock (recordingsSync)
            {
                return Recordings[channelIndex].Details.Where(d => d.From().Day == date.Day && d.From().Month == date.Month && d.From().Year == date.Year).ToList();
            }
        }

        #endregion

        #region update methods

        //firstly update days for all channels
        //then update details for each channel


        /// <summary>
        /// update recordings for all cannels
        /// </summary>
        private void updateRecordings()
        {
            // Refreshes the day lists of all streams first, because the detail searches below read
            // those lists.
            updateRecordingsDaysForAllChannels();


            for (var i = 0; i < channelsCount; i++)
            {
                // A disconnect stops the refresh early, before the timestamp is set, so
                // ReadyToUpdate stays true and the refresh is retried once connected.
                if (connectionState != RsConnectionState.connected) return;
                DateTime lastDate, firstDate;

                lock (recordingsSync)
                {
                    // The list is sorted newest first, so FirstOrDefault gives the latest day and
                    // LastOrDefault the earliest; on an empty list both are DateTime's default.
                    lastDate = Recordings[i].RecordingDays.OrderByDescending(x => x).FirstOrDefault();
                    firstDate = Recordings[i].RecordingDays.OrderByDescending(x => x).LastOrDefault();
                }

                // Only the newest and oldest days get fresh details, enough to mark the range
                // edges for this stream.
                updateRecordingsDetailsForDay(lastDate, i);
                updateRecordingsDetailsForDay(firstDate, i);

                // Raised once per stream after its details are refreshed, outside the lock.
                RecordingsChanged?.Invoke(i);
            }
            // Marks the refresh as done, so the next automatic one waits autoUpdateIntervalInSec
            // from here.
            updateRecordingsTimeStamp = DateTime.Now;

            try
            {
                AllRecodingsRangeUpdated?.Invoke();
            }
            catch (Exception ex)
            {
                logger?.Log("Recordings info update Trigger action error", ex, RsLogCategory.Exceptions);

            }
            logger?.Log("Recordings info update finished", null, RsLogCategory.Records);
        }



        /// <summary>
        /// update recordings range for one channel ch
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        /// 

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private bool updateRecordingsDaysForSpecificChannel(int channelNumber, int timeout = 1000)
        {
            // Stays true unless a month search times out or throws; a disconnect returns false at
            // once.
            bool res = true;
            int channelIndex = channelNumber;
            // The list is cleared under the lock, so readers can briefly see it empty until the
            // months are added back.
            lock (recordingsSync)
            {
                // Old days are dropped first, so the list holds only the months searched in this
                // call.
                Recordings[channelIndex].RecordingDays.Clear();
            }
            for (int i = 0; i < MaxMonthRange; i++)
            {
                if (connectionState != RsConnectionState.connected) return false;
                lock (recordingsSync)
                {
                    try
                    {
                        // When a search handle is still open, this month is skipped and nothing is
                        // added for it.
                        if (connectionState == RsConnectionState.connected && searchingSession == IntPtr.Zero)
                        {
                            logger?.Log("Update day for ch:" + channelIndex.ToString(), null, RsLogCategory.Records);


                            var strJson = new search_by_month_json();

                            // The device numbers cameras from zero: stream index 5 gives camera
                            // "2", and its odd index selects the sub stream.
                            strJson.channel = (channelIndex / 2).ToString(); //1 camera - 2 streams. so ch1+ss -> 0 ch1-ms->0
                            strJson.stream_type = channelIndex % 2 == 0 ? "main stream" : "sub stream";
                            strJson.record_type = uint.MaxValue;
                            // Year, a dash and a two-digit month, for the month i steps before
                            // now; month 3 becomes "03".
                            strJson.time = DateTime.Now.AddMonths(-i).Year + "-" + DateTime.Now.AddMonths(-i).Month.ToString("00");
                            var str = JsonConvert.SerializeObject(strJson);

                            // Reset before starting, so a finish flag left by an earlier search
                            // does not end this wait.
                            searchingProcessFinished = false;
                            // Must be set before the search starts, since the callback builds each
                            // date from it.
                            currentSearchingMonth = DateTime.Now.AddMonths(-i);
                            searchingSession = RsPInvoke.rs_search_record_by_month(deviceHandler, str, month_Callback_,
                                                                        new IntPtr(channelIndex));

                            // Waits until the callback reports the end or the connection drops; on
                            // timeout the given action stops the search, logs the stop result and
                            // marks the whole call as failed.
                            var OK = Helpers.Helpers.TimeOut(logger, () => { return searchingProcessFinished || connectionState != RsConnectionState.connected; }, timeout, () =>
                            {
                                var state = Enum.GetName(typeof(RsPInvoke.rs_error_code), RsPInvoke.rs_stop_search_record(searchingSession));
                                logger?.Log("TIMEOUT REC DAYS: " + state, null, RsLogCategory.Records);
                                res = false;

                            }, 5);

                            //закрытие поиска

                            CloseCurrentSearchingSession();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger?.Log("EXCEPTION REC DAYS", ex, RsLogCategory.Exceptions);
                        
                        // Releases the handle after an error, so later searches are not blocked by
                        // a stale session.
                        CloseCurrentSearchingSession();
                       
                        res = false;
                    }
                    // Months run from the current one backwards and each month's days are added
                    // newest first, so the whole list stays in descending order.
                    Recordings[channelIndex].RecordingDays.AddRange(temporaryRecordingsDays.OrderByDescending(x => x).ToList());
                    temporaryRecordingsDays.Clear();
                }
            }
            return res;
        }


        /// <summary>
        /// update days for all cannels
        /// </summary>
        /// <returns></returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void updateRecordingsDaysForAllChannels()
        {



            // Streams are refreshed one after another; each call takes the lock once per month, so
            // readers can get in between months.
            for (int i = 0; i < channelsCount; i++)
                updateRecordingsDaysForSpecificChannel(i, timeout: RecordingDaysTimeout);


        }

        /// <summary>
        /// update detail info for one day and one channel
        /// </summary>
        /// <param name="date"></param>
        /// <param name="channelIndex"></param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void updateRecordingsDetailsForDay(DateTime date, int channelIndex)
        {
            // Returns without clearing anything when disconnected, so the stored details stay as
            // they were.
            if (connectionState != RsConnectionState.connected) return;
            lock (recordingsSync)
            {
                try
                {
                    // Existing entries for the day are removed only when a new search can actually
                    // start.
                    if (connectionState == RsConnectionState.connected && searchingSession == IntPtr.Zero)
                    {
                        //removing outdated details for this day
                        Recordings[channelIndex].Details.RemoveAll(d => d.From().Day == date.Day && d.From().Month == date.Month && d.From().Year == date.Year);
                        logger?.Log("Update details for ch:" + channelIndex.ToString(), null, RsLogCategory.Records);

                        {
                            var strJson = new search_by_day_json();
                            strJson.channel = (uint)(channelIndex) / 2;//1 camera - 2 streams. so ch1+ss -> 0 ch1-ms->0
                            strJson.stream_type = channelIndex % 2 == 0 ? "main stream" : "sub stream";
                            strJson.record_type = uint.MaxValue;
                            // Searches the whole day, from 00:00:00 to 23:59:59 in yyyy-MM-dd
                            // form.
                            strJson.begin_time = date.Year.ToString() + "-" + date.Month.ToString("00") + "-" + date.Day.ToString("00") + " 00:00:00";
                            strJson.end_time = date.Year.ToString() + "-" + date.Month.ToString("00") + "-" + date.Day.ToString("00") + " 23:59:59";
                            strJson.detail_info = false;
                            strJson.count = 0;
                            var str = JsonConvert.SerializeObject(strJson);

                            // Reset before starting, so the wait below only ends on this search's
                            // final callback or a disconnect.
                            searchingProcessFinished = false;
                            searchingSession = RsPInvoke.rs_search_record_by_day(deviceHandler, str, day_Callback_,
                                                                          new IntPtr(channelIndex));

                            // The timeout action stops the search but does not mark failure; OK
                            // only decides whether success is logged.
                            var OK = Helpers.Helpers.TimeOut(logger, () => { return searchingProcessFinished || connectionState != RsConnectionState.connected; }, RecordingDetailsTimeout, () =>
                            {
                                var state = Enum.GetName(typeof(RsPInvoke.rs_error_code), RsPInvoke.rs_stop_search_record(searchingSession));
                                logger?.Log("TIMEOUT REC DETAILS: " + channelIndex.ToString(), null, RsLogCategory.Records);

                            }, 5);

                            // Logged only when the wait ended before the timeout.
                            if (OK)
                                logger?.Log("Update rec details success: " + channelIndex.ToString(), null, RsLogCategory.Records);


                            CloseCurrentSearchingSession();
                        }
                    }
                }
                catch (Exception ex)
                {


                    // Details collected before the error are still merged by the finally block.
                    logger?.Log("EXCEPTION REC DETAILS" + channelIndex.ToString(), ex, RsLogCategory.Exceptions);
                    CloseCurrentSearchingSession();
                }
                finally
                {
                    //добавить новые
                    Recordings[channelIndex].Details.AddRange(temporaryDetails.ToList());
                    //сортируем детали по дате
                    Recordings[channelIndex].Details = Recordings[channelIndex].Details.OrderByDescending(x => x.From()).ToList();
                    // Emptied under the same lock, so the next day search starts with no leftover
                    // entries.
                    temporaryDetails.Clear();
                }
            }
        }


        #endregion


        /// <summary>
        /// обработка колбека (добавляем дни во временный массив)
        /// </summary>
        /// <param name="param"></param>
        /// <param name="user_param"></param>
        private void recordingsDaysCallback(string param, IntPtr user_param)
        {
            try
            {
                // A null message ends the month search; every other message carries one day
                // number.
                if (param == null)
                {
                    searchingProcessFinished = true;
                    return;
                }
                day_status_json day = JsonConvert.DeserializeObject<day_status_json>(param);
                // The day number is placed in the month being searched: day 14 under a searched
                // month of 3 gives the 14th of month 3 of that year.
                temporaryRecordingsDays.Add(new DateTime(currentSearchingMonth.Year, currentSearchingMonth.Month, day.day));
            }
            catch (Exception ex)
            {
                logger?.Log("Exception thrown in month callback ", ex, RsLogCategory.Exceptions);
                Console.WriteLine("Exception thrown in month callback " + ex.ToString());
            }
        }

        /// <summary>
        /// обработка колбека (добавляем детали во временный массив)
        /// </summary>

        /// <param name="param"></param>
        /// <param name="user_param"></param>
        private void recordingsDetailsCallback(string param, IntPtr user_param)
        {
            // A null message, or one containing "authority", ends the search without adding
            // anything.
            if (param == null || param.Contains("authority"))
            {
                searchingProcessFinished = true;
            }
            else
            {
                {
                    try
                    {

                        details_status_json day = JsonConvert.DeserializeObject<details_status_json>(param);
                        // The time text must be two "yyyy-MM-dd HH:mm:ss" stamps joined by " - ";
                        // if either part is missing or fails to parse, the exception skips the
                        // entry and it is only logged.
                        string[] times = day.time.Split(new[] { " - " }, StringSplitOptions.None);
                        DateTime time1 = DateTime.ParseExact(times[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        DateTime time2 = DateTime.ParseExact(times[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

                        // The parsed stamps only check the format; the entry is stored as
                        // deserialized.
                        temporaryDetails.Add(day);
                    }
                    catch (Exception ex)
                    {                        
                        logger?.Log("Error in detailsCallback",ex,RsLogCategory.Exceptions);
                    }
                }
            }
        }

        /// <summary>
        /// True once the interval since the last finished full refresh has passed and the device is
        /// connected.
        /// </summary>
        private bool ReadyToUpdate =>
          updateRecordingsTimeStamp.AddSeconds(autoUpdateIntervalInSec) < DateTime.Now && connectionState == RsConnectionState.connected;
          



        /// <summary>
        /// метод вызывается в другом потоке, каждые обновляет инфу в этой сессии
        /// </summary>
        private void autoUpdater()
        {
            // Set on the updater thread itself, so it may become true slightly after
            // StartAutoUpdater returns.
            updaterThreadIsWorking = true;
            while (threadIsRunning)
            {
                try
                {
                    // Exceptions from a refresh are logged and the loop keeps running.
                    if (ReadyToUpdate)
                    {
                        if (CanUpdateRecordings==null)
                        {
                            updateRecordings();
                        }
                        else if (CanUpdateRecordings())
                        {
                            updateRecordings();
                        }
                        else
                        {
                            // Waits before asking CanUpdateRecordings again, so the check is not
                            // repeated every 10 ms.
                            Thread.Sleep(200);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger?.Log("autoUpdater ", ex, RsLogCategory.Exceptions);
                }
                // Short pause on every pass, so the loop does not spin while waiting for the
                // interval or a connection.
                Thread.Sleep(10);
            }

            logger?.Log("Auto updater stopped manually ", null, RsLogCategory.Records);
            // Cleared only after the loop ends, which lets StartAutoUpdater start a new thread.
            updaterThreadIsWorking = false;
        }


        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void CloseCurrentSearchingSession()
        {
            try
            {
                // The handle is reset to zero only when stopping succeeds; on any other result it
                // stays set and the search methods skip new searches until a later close succeeds.
                if (searchingSession != IntPtr.Zero)
                {
                    RsPInvoke.rs_error_code err = RsPInvoke.rs_stop_search_record(searchingSession);
                    if (err == RsPInvoke.rs_error_code.rs_success)
                        searchingSession = IntPtr.Zero;

                }
            }
            catch (Exception ex)
            {
                logger?.Log("CloseCurrentSearchingSession", ex, RsLogCategory.Exceptions);
            }
        }
    }

}
