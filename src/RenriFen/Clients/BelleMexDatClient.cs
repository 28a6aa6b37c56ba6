/*
 * Downloads a recorded span of one channel from a device into a local .dat file, resuming after
 * broken connections. The constructor wires the session's callbacks to this class, and InitSession
 * must run before Download, because ReinitSession reuses the parent session's user id. Download
 * opens a .dat.tmp file and loops: it restarts the session and requests the stream from the
 * current file index and offset, then polls shared state until the data is complete or the link
 * goes silent. Session callbacks fill that state: file-head responses record per-file sizes and
 * offsets, data responses append bytes, and end responses set the finished flag.
 */
using Quasaren.Common.Static;
using RenriFen.Clients;
using RenriFen.Enums;
using RenriFen.Interfaces;
using RenriFen.Messages;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Sessions;
using RenriFen.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace RenriFen.Clients
{
    public class BelleMexDatClient : BelleMexClient
    {
        public delegate bool DatStreamOpened(int channel, bool isMain);

        /// <summary>
        /// Delegat.
        /// </summary>
        private DatStreamOpened? OnDatStreamOpened;

        /// <summary>
        /// Views the base Session as the dat session; the constructor assigns a BelleMexDatSession
        /// here, so the cast in the getter holds after construction.
        /// </summary>
        protected BelleMexDatSession DatSession
        {
            get { return (BelleMexDatSession)Session; }
            set { Session = value; }
        }

        /// <summary>
        /// Download progress from 0 to 100, updated by the polling loop in Download.
        /// </summary>
        public int Percent { get; private set; } = 0;

        private DateTime lastDatFileTimestamp;

        internal BelleMexRecordingDataInquireClient RecordingDataInqureClient;

        private int channelId = -1;

        private uint fileIndex = 0;

        private uint fileOffset = 0;

        private bool finished = false;

        private bool downloadComplete = false;

        private string filePathAndName;

        private Interfaces.ISession sessionParent;

        private FileStream filestream;

        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MinValue;

        /// <summary>
        /// Set when the device reports the end of the backup stream.
        /// </summary>
        public AutoResetEvent exportFinishedEvent = new AutoResetEvent(false);

        private long fileSizeTotal;

        private bool isMainStream = false;

        private DateTime timeLastPacket = DateTime.MinValue;

        /// <summary>
        /// Heads of the device files that make up the span, keyed by file start time, so a repeated
        /// head for the same file after a resume does not add a second entry.
        /// </summary>
        private Dictionary<DateTime, NetcomBackupFileheadExResponse> fileHeadList = new Dictionary<DateTime, NetcomBackupFileheadExResponse>();

        /// <summary>
        /// The list passed to Download; its count tells OnNewFile when every file head has arrived
        /// and the total size can be summed.
        /// </summary>
        private List<RecordingTimeWithType> recordingTimesToDownload;

        #region Construtors

        /// <summary>
        /// Builds a separate inquiry client for recording-time queries, and routes every
        /// dat-session callback to the handlers of this class.
        /// </summary>
        public BelleMexDatClient(string user, string pass, int timeout, string filePathAndName, int wwwPort = 80) : base(user, pass, timeout)
        {
            this.RecordingDataInqureClient = new BelleMexRecordingDataInquireClient(this, 
                                                                                new BelleMexRecordingDataInquireSession(this, wwwPort));
            this.DatSession = new BelleMexDatSession(this, wwwPort);
            this.DatSession.SetCredentials(user, pass);
            this.DatSession.OnRequestSent = RequestSentCallback;
            this.DatSession.OnRequestReceived = RequestReceivedCallback;
            this.DatSession.OnResponseSent = ResponseSentCallback;
            this.DatSession.OnResponseReceived = ResponseReceivedCallback;

            this.DatSession.OnNetcomRecfileReceived = NetcomBackupRecfileCallback;
            this.DatSession.OnNetcomRecfileExReceived = NetcomBackupRecfileExCallback;
            this.DatSession.OnNetcomRecfileOkReceived = NetcomBackupRecfileOkReceivedCallback;
            this.DatSession.OnNetcomRecfileNoOkReceived = NetcomRecfileNoOkReceivedCallback;
            this.DatSession.OnNetcomFileHeadReceived = NetcomFileHeadReceivedCallback;
            this.DatSession.OnNetcomFileHeadExReceived = NetcomFileHeadExReceivedCallback;

            this.DatSession.OnNetcomRecfileEndReceived = NetcomBackupRecfileEndReceivedCallback;
            this.DatSession.OnBackupRecfileSent = NetcomBackupRecfileSentCallback;
            this.DatSession.OnBackupRecfileExSent = OnBackupRecfileExRequestSentCallback;
            this.DatSession.OnDatDataReceived = DatDataReceivedCallback;
            this.DatSession.Timeout = timeout;
            this.filePathAndName = filePathAndName;
            this.State = States.None;
            this.lastDatFileTimestamp = DateTime.MinValue;
        }

        #endregion

        #region Open Close

        /// <summary>
        /// Under a lock, initialises and starts the session and keeps the parent session for later
        /// reinits. The delegate is converted with as, so a delegate of any type other than
        /// DatStreamOpened leaves the stream-opened notification unset. On any failure State
        /// returns to None.
        /// </summary>
        public bool InitSession(string url, ISession sessionId, Delegate datStreamOpened)
        {
            lock (this)
            {
                State = States.Init;

                this.sessionParent = sessionId;

                bool ok = DatSession.Init(url, sessionId.UserId);

                if (ok)
                {
                    // Session and DatSession are the same object, so this starts the session just
                    // initialised.
                    ok = Session.Start();

                    if (!ok)
                    {
                        State = States.None;

                        return ok;
                    }

                    OnDatStreamOpened = datStreamOpened as DatStreamOpened;
                }
                else
                {
                    State = States.None;
                }

                return ok;
            }
        }

        /// <summary>
        /// Stops the session and starts it again with the parent session's user id, giving Download
        /// a fresh connection for each attempt. Calling it before InitSession fails, because
        /// sessionParent is still null. State goes to None when either step fails.
        /// </summary>
        public bool ReinitSession()
        {
            bool ret = false;

            State = States.Init;
            DatSession.Stop();

            ret = DatSession.Reinit(sessionParent.UserId);

            if (ret)
            {
                ret = DatSession.Start();
                if (!ret)
                {
                    State = States.None;
                }
            }
            else
            {
                State = States.None;
            }

            return ret;
        }

        #endregion

        #region Recording time methods

        /// <summary>
        /// Returns 0 when the query yields null, so callers get a count whether or not the query
        /// succeeded.
        /// </summary>
        public int GetRecordingTimesCount(int channelId, bool isMainStream,
                                          DateTime beginTime, DateTime endTime)
        {
            List<RecordingTimeWithType> recordingTimes = GetRecordingTimes(channelId, isMainStream,
                                                                           beginTime, endTime);

            if (recordingTimes == null)
                return 0;

            return recordingTimes.Count;
        }

        /// <summary>
        /// Adds up the announced lengths of all file heads received, giving the expected size of
        /// the finished .dat file.
        /// </summary>
        private long CalculateFileSize()
        {
            long fileSize = 0;

            foreach (var head in fileHeadList.Values)
                fileSize += head.TotalFileLengthInB;

            return fileSize;
        }

        /// <summary>
        /// True only once a total size is known (above 0) and the stream has reached it. Before
        /// every head has arrived, fileSizeTotal is still 0 and this stays false.
        /// </summary>
        private bool CheckIsFileReady()
        {
            if (filestream == null)
                return false;

            if (fileSizeTotal > 0 && filestream.Length >= fileSizeTotal)
                return true;

            return false;
        }

        /// <summary>
        /// Only single-day ranges are queried: if begin and end differ in month or day of month, an
        /// empty list is returned. Exceptions from the query are caught, and the empty list is
        /// returned in their place.
        /// </summary>
        public List<RecordingTimeWithType> GetRecordingTimes(int channelId, bool isMainStream,
                                                  DateTime beginTime, DateTime endTime)
        {
            List<RecordingTimeWithType> recordingTimes = new List<RecordingTimeWithType>();

            try
            {
                if (beginTime.Month != endTime.Month ||
                    beginTime.Day != endTime.Day)
                    return recordingTimes;

                recordingTimes = GetDailyRemoteRecordingPlaybackTimesAndMarks(channelId, isMainStream, beginTime, endTime);
                
            }
            catch (Exception ex)
            {
                string txt = ex.Message;
            }

            return recordingTimes;
        }
        #endregion

        #region Nahrávání/stažení videa/streamu 102-dat

        /// <summary>
        /// Sends an extended backup request for the given file index, offset and time window, and
        /// checks that the reply matches that request type. On success it records the channel and
        /// stream and stamps timeLastPacket, which starts the silence watchdog in Download.
        /// </summary>
        public bool BeginDownload(int channelId, bool isMainStream, ushort fileIndex, uint fileOffset,
                                  DateTime startTime, DateTime endTime)
        {
            bool ret = false;

            // Send request
            BelleMexResponse response = SendAndGetResponseUnlocked(DatSession.CreateNetcomBackupRecfileExRequest(channelId, isMainStream, fileIndex, fileOffset,
                                                                                                              startTime, endTime),
                                                               timeoutRequest);

            if (response != null)
            {
                ret = CheckResponseAgainstRequest(response, CommunicateType.BackupRecfileEx, false);

                if (!ret)
                {
                    State = States.None;

                    return ret;
                }

                // Without this stamp, a timeLastPacket left over from an earlier attempt could end
                // the new attempt at once.
                timeLastPacket = DateTime.Now;
                this.channelId = channelId;
                this.isMainStream = isMainStream;
                State = States.DownloadingDat;
            }
            else
            {
                State = States.None;
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Init file head list and open new dat file.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private bool InitDownload(DateTime from, DateTime to)
        {
            fileHeadList.Clear();
            fileOffset = 0;
            fileSizeTotal = 0;
            downloadComplete = false;

            if (!CreateDatFile(from, to - from))
                return false;

            startTime = from;
            endTime = to;
            fileIndex = 0;
            finished = false;

            return true;
        }

        /// <summary>
        /// Downloads the span from the first entry's Begin to the last entry's End into one file.
        /// Each pass of the outer loop restarts the session and resumes at the current file index
        /// and offset. It retries every second with no limit until the inner loop sees completion.
        /// The finally block closes the file on every exit, including exceptions.
        /// </summary>
        public bool Download(int channelId, bool isMainStream,
                             List<RecordingTimeWithType> recordingTimes)
        {
            try 
            { 
                if (recordingTimes.Count <= 0)
                    return false;

                bool ret = false;
                int msWaitLimit = 10 * 60 * 1000; //ms, 10 minutes

                if (!InitDownload(recordingTimes.First().Begin,
                                  recordingTimes.Last().End))
                    return false;

                recordingTimesToDownload = recordingTimes;

                while (true)
                {
                    bool download_ok = false;

                    ret = ReinitSession();

                    if (!ret)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    List<RecordingTimeWithType> recordingTimesAll = GetRecordingTimes(channelId, isMainStream,
                                                                                      startTime, endTime);
                    // CurrnetFileIndex and fileOffset come from the last head and the bytes
                    // received so far, so a retry continues where the data stopped instead of
                    // starting again.
                    ret = BeginDownload(channelId, isMainStream, (ushort)CurrnetFileIndex, fileOffset, 
                                        startTime, endTime);

                    if (!ret)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    while (true)
                    {
                        // Complete only when heads for at least as many files as requested have
                        // arrived, the current file is the last one, and either the end message
                        // came or the file reached its summed size.
                        if (recordingTimes.Count <= fileHeadList.Count &&
                            CurrnetFileIndex >= recordingTimes.Count - 1 &&
                           (finished || CheckIsFileReady()))
                        {
                            download_ok = true;
                            break;
                        }
                        else if (!DatSession.IsConnected || (timeLastPacket != DateTime.MinValue && Time.IsTimeout(5, timeLastPacket)))
                        {
                            break;
                        }

                        // Counts whole files plus the fraction of the current file. Example: 4
                        // recording times, index 1 and half of the file received give (0.5 + 1) /
                        // 4 * 100 = 37.5, stored as 37.
                        Percent = (int)(((CurrentFileProgress + CurrnetFileIndex) * 1.0) / recordingTimes.Count * 100);
                        Thread.Sleep(500);
                    }

                    if (download_ok)
                    {
                        downloadComplete = true;
                        break;
                    }
                }

                return ret;
            }
            finally
            {
                CloseDatFile();
            }
        }

        /// <summary>
        /// The name is the base path, a space, the start time as yyyyMMddHHmmss, an underscore and
        /// the length in whole seconds, ending in .dat.tmp; a 90.7 s span gives _90.
        /// FileMode.Create overwrites a file left by an earlier run.
        /// </summary>
        private bool CreateDatFile(DateTime timeStart, TimeSpan timeLen)
        {
            try
            {
                string filename = this.filePathAndName
                                  + " " + timeStart.ToString("yyyyMMddHHmmss") + "_" + ((Int64)timeLen.TotalSeconds).ToString() + ".dat.tmp";

                filestream = new FileStream(filename, FileMode.Create);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes DataLenght bytes from the buffer and skips buffers of length 0. Any write
        /// exception gives false.
        /// </summary>
        public bool SaveToDatFile(DatFile dat)
        {
            try
            {
                if (dat.Data.Length != 0)
                {
                    filestream.Write(dat.Data, 0, dat.DataLenght);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Flushes to disk and closes the file. Only after a complete download is the trailing .tmp
        /// (4 characters) dropped, replacing any existing .dat with the same name. An incomplete
        /// download stays under the .tmp name.
        /// </summary>
        private void CloseDatFile()
        {
            if (filestream != null)
            {
                string tmp = filestream.Name;

                filestream.Flush(true);
                filestream.Close();
                
                if (downloadComplete)
                {
                    string dat = tmp.Remove(tmp.Length - 4, 4);

                    if (File.Exists(dat))
                        File.Delete(dat);

                    File.Move(tmp, dat);
                }
            }

            filestream = null;
        }
        #endregion

        #region Response/Request events

        /// <summary>
        /// After the base handling, every response carrying dat data goes to OnDatDataReceived,
        /// which the constructor points at DatDataReceivedCallback.
        /// </summary>
        protected override void ResponseReceivedCallback(BelleMexResponse response)
        {
            base.ResponseReceivedCallback(response);

            if (response is IDatResponse)
            {
                DatSession.OnDatDataReceived(response);
            }
        }



        protected void OnBackupRecfileExRequestSentCallback(BelleMexRequest request)
        {
            if (request != null)
            {
            }
        }



        /// <summary>
        /// Records the channel of an outgoing plain backup request, so the stream-opened
        /// notification reports the right channel.
        /// </summary>
        protected virtual void NetcomBackupRecfileSentCallback(BelleMexRequest request)
        {
            NetcomBackupRecfileRequest req = request as NetcomBackupRecfileRequest;

            if (req != null)
            {
                this.channelId = req.ChannelId;
            }
        }


        /// <summary>
        /// Same as above for the extended request, which also carries the main/sub stream choice.
        /// </summary>
        protected virtual void NetcomBackupRecfileExSentCallback(BelleMexRequest request)
        {
            NetcomBackupRecfileExRequest req = request as NetcomBackupRecfileExRequest;

            if (req != null)
            {
                this.channelId = req.ChannelId;
                this.isMainStream = req.IsMainStream;
            }
        }

        #endregion

        #region Response event handlers

        /// <summary>
        /// Tells the subscriber that the stream opened, but only for a reply the session accepts
        /// and of the expected type.
        /// </summary>
        protected virtual void NetcomBackupRecfileCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool isOk = Session.IsMessageOk(response);

                if (!isOk)
                    return;

                NetcomBackupRecfileResponse rsp = response as NetcomBackupRecfileResponse;

                if (rsp == null)
                    return;

                if (OnDatStreamOpened != null)
                    OnDatStreamOpened(channelId, isMainStream);
            }
        }

        /// <summary>
        /// Extended-request counterpart of the handler above, with the same checks before
        /// notifying.
        /// </summary>
        protected virtual void NetcomBackupRecfileExCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool isOk = Session.IsMessageOk(response);

                if (!isOk)
                    return;

                NetcomBackupRecfileExResponse rsp = response as NetcomBackupRecfileExResponse;

                if (rsp == null)
                    return;

                if (OnDatStreamOpened != null)
                    OnDatStreamOpened(channelId, isMainStream);
            }
        }

        protected virtual void NetcomBackupRecfileOkReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                bool isOk = Session.IsMessageOk(response);

                if (!isOk)
                    return;

                NetcomBackupRecfileOkResponse rsp = response as NetcomBackupRecfileOkResponse;

                if (rsp == null)
                    return;
            }
        }

        protected void NetcomRecfileNoOkReceivedCallback(BelleMexResponse response)
        {
        }

        protected void NetcomFileHeadReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                NetcomBackupFileheadResponse responseHead = response as NetcomBackupFileheadResponse;

                if (responseHead == null)
                    return;

                uint dt = responseHead.TotalFileLengthInB;
            }
        }

        /// <summary>
        /// Each extended file head is passed to OnNewFile, which updates the head list, the offset
        /// and possibly the total size.
        /// </summary>
        protected void NetcomFileHeadExReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                NetcomBackupFileheadExResponse responseHead = response as NetcomBackupFileheadExResponse;

                if (responseHead == null)
                    return;

                uint dt = responseHead.TotalFileLengthInB;

                OnNewFile(responseHead);
            }
        }


        /// <summary>
        /// Index of the head last enumerated from fileHeadList, or 0 before any head arrives;
        /// Download casts it to ushort to resume.
        /// </summary>
        private int CurrnetFileIndex
        {
            get 
            { 
                if (fileHeadList.Count > 0)
                    return (int)(fileHeadList.Values.Last().FileIndex);
                else
                    return 0;
            }
        }
        
        /// <summary>
        /// Fraction of the current file received: bytes so far divided by that head's length. It is
        /// 0 with no heads, and it can exceed 1 if more bytes than announced arrive.
        /// </summary>
        private double CurrentFileProgress
        {
            get
            {
                if (fileHeadList.Count > 0)
                {
                    return (this.fileOffset * 1.0) / fileHeadList.Values.Last().TotalFileLengthInB;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Byte position within the whole download: the lengths of heads enumerated before the
        /// current file, plus the offset within it. Example: heads of 100 and 200 bytes, the
        /// current file is the second, fileOffset 50, giving 150.
        /// </summary>
        private long GlobalOffset
        {
            get
            {
                long offset = 0;

                foreach (var head in fileHeadList.Values)
                {
                    if (head.FileIndex == CurrnetFileIndex)
                    {
                        offset += fileOffset;
                        break;
                    }
                    else
                    {
                        offset += head.TotalFileLengthInB;
                    }
                }

                return offset;
            }
        }

        /// <summary>
        /// A head with a new start time is stored. A repeated one, as after a resume, keeps the
        /// first entry and is only logged, with a note when the device's offset differs from the
        /// bytes counted locally. In both cases fileOffset takes the device's offset. Once the
        /// number of heads equals the number of requested times, the total size is fixed for
        /// CheckIsFileReady.
        /// </summary>
        private void OnNewFile(NetcomBackupFileheadExResponse head)
        {
            NetcomBackupFileheadExResponse head0;

            if (!fileHeadList.TryGetValue(head.FileStartTime, out head0))
            {
                fileHeadList[head.FileStartTime] = head;

                Trace.WriteLine("New H7kDat file head " + head.ToString());
            }
            else
            {
                Trace.WriteLine("fileOffset: " + fileOffset + ", globalOffset: " + GlobalOffset);
                Trace.WriteLine("Change H7kDat file head " + head.ToString());

                if (fileOffset != head.FileOffset)
                    Trace.WriteLine("File broken");
            }

            fileOffset = head.FileOffset;

            if (recordingTimesToDownload != null)
                if (fileHeadList.Count > 0 && fileHeadList.Count == recordingTimesToDownload.Count)
                    fileSizeTotal = CalculateFileSize();
        }


        /// <summary>
        /// Signals waiters and sets finished, which lets Download's completion check pass without
        /// the size test.
        /// </summary>
        private void OnEndOfFile()
        {
            exportFinishedEvent.Set();
            
            finished = true;
        }

        protected void NetcomBackupRecfileEndReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                NetcomBackupEndResponse responseEnd = response as NetcomBackupEndResponse;

                if (responseEnd == null)
                    return;

                OnEndOfFile();
            }
        }

        /// <summary>
        /// Appends each data chunk and advances fileOffset by its length, and refreshes
        /// timeLastPacket so the watchdog does not fire during a steady transfer. Data is dropped
        /// when no file is open or once the file has reached its summed size. The chunk that
        /// crosses the size is still written whole.
        /// </summary>
        protected virtual void DatDataReceivedCallback(BelleMexResponse response)
        {
            if (response != null)
            {
                IDatResponse datResponse = response as IDatResponse;

                if (datResponse == null)
                    return;

                if (filestream != null)
                {
                    if (CheckIsFileReady())
                    {
                        return;
                    }

                    filestream.Write(datResponse.DatData, 0, datResponse.DatData.Length);

                    fileOffset += (uint)datResponse.DatData.Length;

                    timeLastPacket = DateTime.Now;
                }
            }
        }

        #endregion

        #region Start/Stop streams and get streams info

        /// <summary>
        /// Recording queries are handed on to the separate inquiry client built in the constructor.
        /// </summary>
        public List<DateTime> GetListOfDaysInMonthWithRecordings(int channelId, bool isMainStream,
                                                                 DateTime yearMonthDateTime)
        {
            return RecordingDataInqureClient.GetListOfDaysInMonthWithRecordings(channelId, isMainStream,
                                                                                yearMonthDateTime);
        }

        public List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType> GetDailyRecordingTimesAndMarksViaHttp(int channelId, bool isMainStream, DateTime beginTime)
        {
            return RecordingDataInqureClient.GetDailyRecordingTimesAndMarksViaHttp(channelId, isMainStream, beginTime);
        }

        public List<RecordingTimeWithType> GetDailyRemoteRecordingPlaybackTimesAndMarks(int channelId, bool isMainStream,
                                                                                                      DateTime beginTime, DateTime endTime)
        {
            return RecordingDataInqureClient.GetDailyRemoteRecordingPlaybackTimesAndMarks(
                                                channelId, isMainStream, beginTime, endTime);
        }

        #endregion

        /// <summary>
        /// After closing the base client, clears the channel and stream choice so a later download
        /// starts with none set.
        /// </summary>
        public override void Close()
        {
            base.Close();

            channelId = -1;
            isMainStream = false;
            State = States.None;
        }
    }
}
