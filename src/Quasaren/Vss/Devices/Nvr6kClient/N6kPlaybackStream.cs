/*
 * Runs one archive playback session for a channel of an NVR6k device. It sends playback start,
 * stop, key-frame and record-index requests through the client session, and it queues the frames
 * handed to AddFrame so that callers can drain them with NextFrame and PrevFrame. Initialize must
 * run first: it starts a background reader thread, replaces any earlier playback task and waits on
 * _syncFrame until a first frame arrives. After that, the reader thread keeps requesting record
 * indexes as frames come in or the buffer runs low. Release stops the thread and the task exactly
 * once.
 */
using System.Xml.Linq;
using Seldelor.Utilities.Date;
using Seldelor.Utilities.Interfaces.Logging;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;
using Utils = Quasaren.Vss.Devices.Nvr6kClient.Utils;

namespace Quasaren.Vss.Devices.Nvr6kClient;

/// <summary>
///     Внутренний класс
/// </summary>
internal class N6kPlaybackStream : INvr6kPlaybackStreamCore, INvr6kPlaybackStream
{
    public static int BUFFER_MIN_PAUSE = 1;
    public static int BUFFER_MIN_PLAY = 100;
    public static int KEY_FRAME_SPEED = 4;

    /// <summary>
    ///     Счетчик созданных ридеров
    /// </summary>
    static int ReaderCounter = 0;

    /// <summary>
    ///     Признак получения архивного потока для экспорта
    /// </summary>
    private readonly bool _isExportStream;

    /// <summary>
    /// Frame queue filled by AddFrame and drained by NextFrame and PrevFrame, with enqueue, dequeue
    /// and clear done under _syncFrame. It has no cap: BufferSize only scales BufferLoad, which the
    /// reader thread uses to decide whether to ask for more.
    /// </summary>
    private Queue<MediaData> _buffer = new(512);
    /// <summary>
    /// Counts frames enqueued since the last ClearBuffer.
    /// </summary>
    private uint _cnt = 0;

    /// <summary>
    ///     Содержит признак первого кадра в архивном потоке
    /// </summary>
    private bool _firstFrame;

    /// <summary>
    ///     Сообщает что первый кадр запрошен
    /// </summary>
    private bool _firstFrameReq;


    /// <summary>
    ///     Содержит информацию о дне для записи
    /// </summary>
    private Dictionary<DateTime, Messages.MessageEventSearch> _recordDayCache;

    /// <summary>
    ///     Счетчик запрошенных кадров
    /// </summary>
    private int _frameGetCnt;

    /// <summary>
    ///     Содержит номер последнего кадра в архиве
    /// </summary>
    private long _frameId;

    /// <summary>
    ///     Содержит признак завершения инициализации. Параметры записи получены.
    /// </summary>
    private bool _isInitialized;

    /// <summary>
    ///     Индикатор воспроизведения
    /// </summary>
    private bool _isForward = true;


    /// <summary>
    /// Frame id at the moment ThreadReader last sent RequestRecIndex. A new request is wanted once
    /// _frameId moves past it. Initialize resets it to -1.
    /// </summary>
    private long _lastNumberFrames = -1;

    /// <summary>
    ///     Сообщает что лимит подключений превышен
    /// </summary>
    private bool _limitConnectionsExceeded = false;

    /// <summary>
    ///     Возможные даты для записей на указанном канале
    /// </summary>
    private List<DateTime> _listDates = null;

    /// <summary>
    ///     Режим воспроизведения кадров. Только ключевые кадры - True, все кадры - false.
    /// </summary>
    private bool _keyFrameMode;

    /// <summary>
    ///     Должна быть отправлена всего один раз после StartPlayback
    /// </summary>
    private MediaData? _lastAddFrame;

    /// <summary>
    ///     Последний кадр полученный в получателе
    /// </summary>
    private MediaData? _lastGetFrame;

    private ILogger _logger;
    /// <summary>
    /// Task id of the running playback task on the device, with Guid.Empty meaning no task.
    /// StartPlayback only starts a task while it is empty, and only a successful StopPlayback
    /// empties it again.
    /// </summary>
    private Guid _playTaskGuid;

    /// <summary>
    /// Pairs an index request in ThreadReader with the arrival of the next video frame in AddFrame.
    /// </summary>
    private object _syncAddFrame = new();
    /// <summary>
    /// Guards the one-time switch of _released in Release.
    /// </summary>
    private object _syncClose = new();
    /// <summary>
    /// Guards the buffer and doubles as the Monitor signal between AddFrame, ThreadReader,
    /// Initialize and the frame getters.
    /// </summary>
    private object _syncFrame = new();
    /// <summary>
    /// Serialises starting and stopping of the playback task. Where both are held, _syncFrame is
    /// taken before this one.
    /// </summary>
    private object _syncPlay = new();
    private Thread? _thReader;
    /// <summary>
    /// Time passed to the last Initialize. RestartPlayback and UpdatePlaybackKeyFrameMode resume
    /// from it when no frame has been handed out yet.
    /// </summary>
    private DateTime _timeInit;
    private DateTime _timeLastAddFrame;
    /// <summary>
    /// Start MaxValue with end MinValue is an empty range, so RecordExist returns false for any
    /// time until RecordFrom and RecordTo are set.
    /// </summary>
    private DateTime _timeRecEnd = DateTime.MinValue;
    private DateTime _timeRecStart = DateTime.MaxValue;

    /// <summary>
    ///     Замок на выполнение Release()
    /// </summary>
    private bool _released;

    /// <summary>
    /// Loop flag of ThreadReader. StopThread clears it before joining.
    /// </summary>
    private bool _run;

    /// <summary>
    /// Time of the last RequestRecIndex. ThreadReader checks IsTimeout(10) against it before
    /// sending another.
    /// </summary>
    private DateTime _timeReqNext;

    /// <summary>
    /// Default query timeout. NextFrame and PrevFrame also use it, via AddMilliseconds, as the
    /// total time they keep trying.
    /// </summary>
    private int QUERY_TIMEOUT => Device.Configuration.PlaybackQueryTimeout;


    /// <summary>
    /// The starting BufferSize of 50 only lasts until the first UpdateBufferSize call.
    /// ReaderCounter is static, so it counts live instances across all channels; Release decrements
    /// it once.
    /// </summary>
    public N6kPlaybackStream(INvr6kLiveStreamCore liveStream, ILogger logger)
    {
        LiveStream = liveStream;
        _recordDayCache = new Dictionary<DateTime, Messages.MessageEventSearch>();

        _logger = logger;
        BufferSize = 50;
        Interlocked.Increment(ref ReaderCounter);
        WriteDebug($"Create reader {(IsLimitConnectionsExceeded ? "limit exceed" : "")} counter={ReaderCounter}");
    }

    /// <summary>
    ///     Уникальный идентификатор сессии воспроизведения.
    ///     Уникален только в рамках одной подключенной сессии к интерфейсу <see cref="IVideoServer" />
    /// </summary>
    internal Guid PlaybackGuid { get; } = Guid.NewGuid();

    /// <summary>
    /// Falls back to default(ChannelList) when LiveStream or its channel details are null.
    /// </summary>
    public ChannelList ActiveChanell => LiveStream?.ChannelDetails ?? default;

    public AUDIO_FRAME_EXT_INFO AudioInfo { get; set; }

    public int BufferLoad
    {
        get
        {
             // Multiplying by 1.0 forces floating division. For example, with BufferSize 50 and 30
             // queued frames the result is 60; with 80 queued frames it is 160, clamped to 100
             // below.
             var load = (int) (100 * _buffer.Count * 1.0 / BufferSize);
             return load > 100 ? 100 : load;
        }
    }

    public int BufferSize { get; set; }

    /// <summary>
    ///     Флаг готовности к трансляции. Достаточно данных в буфере.
    /// </summary>
    public bool DataReady { get; private set; }

    public INvr6kClientCore Device => LiveStream.ClientSession;

    public bool IsAlive => !IsLimitConnectionsExceeded && !_released;


    /// <summary>
    /// Assigning a different value restarts playback in the new direction through
    /// OnDirectionChanged. Initialize writes _isForward directly to reset direction without that
    /// restart.
    /// </summary>
    public bool IsForward
    {
        get => _isForward;
        set
        {
            if (_isForward == value) return;
            _isForward = value;
            OnDirectionChanged();
        }
    }

    /// <summary>
    ///     Инициализирован ли cтрим к видео серверу
    /// </summary>
    public bool IsInitialize { get; set; }

    /// <summary>
    ///     Инициализация посоединения для приёма видеопотока прошла успешно
    /// </summary>
    public bool IsInitialized
    {
        // Reports false after Release whatever the stored flag holds.
        get => _released ? false : _isInitialized;
        private set => _isInitialized = value;
    }

    /// <summary>
    ///     Сообщает что лимит подключений превышен
    /// </summary>
    public bool IsLimitConnectionsExceeded
    {
        get => _limitConnectionsExceeded;
        private set => _limitConnectionsExceeded = value;
    }

    public INvr6kLiveStream LiveChannel { get; }

    public DateTime RecordFrom
    {
        get => _timeRecStart;
        set => _timeRecStart = value;
    }

    public DateTime RecordTo
    {
        get => _timeRecEnd;
        set => _timeRecEnd = value;
    }

    public VIDEO_FRAME_EXT_INFO VideoInfo { get; set; }
    public VIDEO_FRAME_EXT_INFO_OLD VideoInfoOld { get; set; }

    private INvr6kClientCore Client => LiveStream.ClientSession;

    /// <summary>
    /// Plain flag. SetKeyFrameMode also reconfigures the device when it changes, while the start
    /// and stop helpers set the flag directly.
    /// </summary>
    private bool KeyFrameMode
    {
        get => _keyFrameMode;
        set
        {
            if (value == _keyFrameMode) return;
            _keyFrameMode = value;
        }
    }

    private INvr6kLiveStreamCore LiveStream { get; init; }

    private Dictionary<DateTime, MessageEventSearch> RecordDayCache => _recordDayCache;

    /// <summary>
    /// Returns null when disconnected or released. The first parsed list is kept in _listDates and
    /// returned from then on without a query. If there is no response or no XML, _listDates stays
    /// null, so a later call queries again.
    /// </summary>
    public List<DateTime> GetAvailableDays()
    {
        if (!CheckConnection()) return null;

        if (_listDates != null) return _listDates;

        // Copies the channel guid through its byte form into the protocol's GUID type.
        var channelGuid = GUID.FromByteArray(LiveStream.ChannelDetails.guid.ToByteArray());
        var response = new MessageApiConfig();
        response = SendQuery(new RequestDatesExistRec(Client.IsEncrypted ? Client.Encryption : null, channelGuid)
        {
            User = Client.User
        }) as MessageApiConfig;

        if (response != null)
        {
            string? xml;
            if(Client.IsEncrypted)
            {
                // Encrypted sessions decrypt the payload with the session encryption and then
                // extract the XML part; plain sessions use the XML carried in the response.
                var data = response.GetData();
                var hexdata = Utils.QuasarenEncoding.GetString(data, 0, data.Length);
                var xmldata = Client.Encryption!.DataEncryptParseRecvData(data, response.MessageSize);
                xml = Utils.GetDataXML_FromString(xmldata);
            }
            else
            {
                xml = response.XML_data;
            }
            if (xml != null)
            {
                var doc = XDocument.Parse(xml);
                List<string> dateTexts = new();

                // Matches on LocalName so that namespaced item elements are found too.
                // DateTime.Parse below uses the current culture and throws on text it cannot read.
                var elements = doc.Descendants().Where(el => el.Name.LocalName == "item").ToArray();
                foreach (var el in elements) dateTexts.Add(el.Value);

                var dates = new List<DateTime>();
                dateTexts.ForEach(x => dates.Add(DateTime.Parse(x)));

                _listDates = new List<DateTime>();
                dates.ForEach(x =>
                {
                    var d = x;
                    _listDates.Add(d);
                });
            }
        }

        return _listDates;
    }

    /// <summary>
    ///     Временной диапазон архива
    /// </summary>
    public DateTime GetBeginTimeFromFileHeader(string path)
    {
        return DateTime.MinValue;
    }

    public object GetChecksumFromFileHeader(string path)
    {
        return null;
    }

    /// <summary>
    ///     Возвращает наборы записей за указанные сутки.
    /// </summary>
    /// <param name="date">Дата. Время не учитывается. В запрос отправляется вся эта дата с миниальным и максимальным временем.</param>
    /// <returns></returns>
    public MessageEventSearch GetDayRecordInfo(DateTime date)
    {
        return GetDayRecordInfo(date, RECORD_TYPE.ALL);
    }
    
    /// <summary>
    ///     Возвращает наборы сегментов записей архива согласно показателям кэша.
    ///     Кэшированные показания актуальны в течение 5 минут.
    ///     Согласно параметрам.
    /// </summary>
    /// <param name="date">Дата. Время не учитывается. В запрос отправляется вся эта дата с миниальным и максимальным временем.</param>
    /// <param name="recordTypes">Типы записей, которые должны быть включены в выходную выборку</param>
    /// <returns></returns>
    public MessageEventSearch GetDayRecordInfo(DateTime date, RECORD_TYPE recordTypes)
    {
        // The cache is keyed by the exact DateTime passed, time part included, so only a
        // day-trimmed date hits the same entry on each call.
        RecordDayCache.TryGetValue(key: date, out var value);
        var compareDate = 0;

        // If the cached list has at least two entries, the requested day start is compared with
        // the second entry's start time, and any difference forces a new query.
        if (value?.ListDatesO?.Count() > 1)
            compareDate = date.TrimToDay().CompareTo(value.ListDatesO[1].zaStartTime);

        // Cache lifetime in minutes: 1 when date equals today's midnight, 5 for other days, and
        // 0.2 (12 s) when the cached result has no list or is empty. For example, a non-empty
        // result for today cached 2 minutes ago has timed out and is queried again.
        double t = DateTime.Now.TrimToDay() == date ? 1 : 5;
        if (value?.ListDatesO == null || value.isEmpty) t = 0.2;
        if (value == null || value.create_time.IsTimeout((int) TimeSpan.FromMinutes(t).TotalMilliseconds) ||
            compareDate != 0)
        {
            var id = LiveStream.ChannelDetails.guid;

            var timeFrom = date.TrimToDay().ToUniversalTime();
            var timeTo = new DateTime();
            // The end is the current moment when the UTC day number of the start equals today's
            // local day number; otherwise it is the last second of the requested day converted to
            // UTC.
            if (timeFrom.Day != DateTime.Now.Day)
            {
                timeTo = date.TrimToDay().AddDays(1).AddSeconds(-1).ToUniversalTime();
            }
            else
            {
                timeTo = DateTime.Now.ToUniversalTime();
            }

            // Seconds since 1970-01-01, taken from the UTC values above and cast to int.
            var unixTimeFrom = (int) timeFrom.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            var unixTimeTo = (int) timeTo.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            var typeRec = (ushort) recordTypes;
            var guid = id;
            var req = new RequestPlaybackAll(unixTimeFrom, unixTimeTo, typeRec, guid);
            value = SendQuery(req, QUERY_TIMEOUT) as MessageEventSearch;
            // A failed query is cached as an empty result as well, so it is retried only once its
            // lifetime passes.
            if (value == null) value = new MessageEventSearch();

            RecordDayCache[key: date] = value;
        }

        return value;
    }

    /// <summary>
    ///     Возвращает наборы записей за указанные сутки с миниальным и максимальным временем.
    /// </summary>
    /// <param name="date">Дата. Время не учитывается.</param>
    /// <returns></returns>
    public List<RECORD_EVENT_LOG> GetSingleDayDetails(DateTime date)
    {
        return GetSingleDayDetails(date, RECORD_TYPE.ALL);
    }

    /// <summary>
    ///     Возвращает наборы записей за указанные сутки  с миниальным и максимальным временем.
    ///     Согласно параметрам.
    /// </summary>
    /// <param name="date">Дата. Время не учитывается.</param>
    /// <param name="recordTypes">Типы записей, которые должны быть включены в выходную выборку</param>
    /// <returns></returns>
    public List<RECORD_EVENT_LOG> GetSingleDayDetails(DateTime date, RECORD_TYPE recordTypes)
    {
        // No cache here. The local day bounds 00:00:00 to 23:59:59 go into Unix seconds without
        // UTC conversion, unlike GetDayRecordInfo. The method returns an empty list, never null.
        var timeMin = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
        var timeMax = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
        var unixTimeMin = (int) timeMin.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        var unixTimeMax = (int) timeMax.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        var typeRec = (ushort) recordTypes;
        var req = new RequestPlaybackAll(unixTimeMin, unixTimeMax, typeRec, LiveStream.ChannelDetails.guid);
        var ret = SendQuery(req, QUERY_TIMEOUT) as MessageEventSearch;

        return ret != null && ret.ListDatesO != null && ret.ListDatesO.Count > 0
            ? ret.ListDatesO
            : new List<RECORD_EVENT_LOG>();
    }

    public DateTime GetEndTimeFromFileHeader(string path)
    {
        return DateTime.MinValue;
    }

    /// <summary>
    ///     Возвращает следующий кадр относительно указанного времени
    /// </summary>
    /// <param name="minDateTime">Фрагмент записи</param>
    /// <returns>
    ///     <see cref="MediaData" />
    /// </returns>
    public MediaData GetNextFrame(DateTime minDateTime)
    {
        return NextFrame(minDateTime);
    }

    public MediaData GetNextFullVideo(DateTime minDateTime)
    {
        // Same as GetNextFrame, but only video key frames are accepted.
        return NextFrame(minDateTime, true);
    }

    public MediaData GetPrevFullFrame()
    {
        // DateTime.MaxValue as upper bound accepts any earlier key frame.
        return PrevFrame(DateTime.MaxValue);
    }

    public MediaData GetPrevFullFrame(DateTime timeMax)
    {
        return PrevFrame(timeMax);
    }

    public DateTime GetTimeNearFrame(DateTime time)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    ///     Инициализаци  потока воспроизведения архива
    /// </summary>
    /// <param name="selectDay">Дата и время для архивного потока</param>
    /// <returns></returns>
    public bool Initialize(DateTime selectDay)
    {
        // Uses the configured PlaybackInitializeTimeout, in milliseconds, as the wait for the
        // first frame.
        return Initialize(selectDay, Device.Configuration.PlaybackInitializeTimeout);
    }


    /// <summary>
    ///     Инициализаци  потока воспроизведения архива
    /// </summary>
    /// <param name="selectDay">Дата и время для архивного потока</param>
    /// <param name="timeout"></param>
    /// <returns></returns>
    public bool Initialize(DateTime selectDay, int timeout)
    {
        var c = Device;
        if (!CheckConnection())
        {
            IsInitialized = false;
            return false;
        }

        // A repeat call with the same time on an initialized stream does nothing and returns true.
        if (_timeInit != selectDay || !IsInitialized)
        {
            IsInitialized = false;
            ClearBuffer();
            DataReady = false;
            _timeInit = selectDay;
            _frameGetCnt = 0;
            _isForward = true;
            lock (_syncFrame)
            {
                if (_released) return false;
                var success = false;

                // The reader thread is created only once per instance. If the earlier task cannot
                // be stopped, the method returns false with IsInitialized already false.
                StartThread();
                if (!StopPlayback(false)) return false;
                // Reset before StartPlayback so that only frames of the new task count toward
                // success.
                _frameId = -1;
                var p = StartPlayback(selectDay);

                _lastNumberFrames = -1;
                _firstFrame = false;

                // A busy reply marks the connection limit as exceeded. From then on IsAlive is
                // false and SendQuery and SendRequest refuse every request.
                if (p != null && p.header.CmdType == NET_PROTOCOL_CMD_DEF.ECMS_BUSY_PLAYBACK)
                {
                    IsLimitConnectionsExceeded = true;
                    _released = false;
                    IsInitialized = false;
                    return false;
                }


                if (p == null || p.result.IsError)
                {
                    IsInitialized = false;
                    WriteDebug($"Initialize play error {p?.result.Error}");
                    return false;
                }

                _firstFrameReq = true;

                // A key-frame mode enabled before reinitialising is reapplied to the new task.
                if (KeyFrameMode) ReadingOnlyKeyFramesMode(selectDay);

                Monitor.PulseAll(_syncFrame);
                // Monitor.Wait releases _syncFrame so AddFrame can enqueue. Waking alone is not
                // success: only a frame id set by AddFrame within timeout milliseconds counts.
                Monitor.Wait(_syncFrame, timeout);
                if (_frameId >= 0) success = true;
                WriteDebug($"Initialize:{success} {selectDay} on {ActiveChanell}");
                IsInitialized = success;
            }
        }

        return IsInitialized;
    }


    /// <summary>
    ///     Начало воспроизведения архива с указанного времени
    /// </summary>
    /// <param name="selectDay">Дата</param>
    /// <param name="hour"></param>
    /// <param name="min"></param>
    /// <param name="sec"></param>
    /// <returns></returns>
    public void Initialize(DateTime selectDay, int hour, int min, int sec)
    {
        // For example, hour 13, min 5 and sec 0 give 13:05:00 on the day of selectDay, whatever
        // time selectDay carried. The result goes to IsInitialize, not IsInitialized.
        var time = selectDay.TrimToDay().AddHours(hour).AddMinutes(min).AddSeconds(sec);

        IsInitialize = Initialize(time);
    }

    /// <summary>
    /// Only wakes threads waiting on _syncFrame, mainly ThreadReader, which then decides whether to
    /// request more frames.
    /// </summary>
    public void LoadBuffer()
    {
        lock (_syncFrame)
        {
            Monitor.PulseAll(_syncFrame);
        }
    }

    public void Release()
    {
        var lockSet = false;
        // TryEnter does not wait: a concurrent caller holding _syncClose returns at once, and only
        // the caller that flips _released does the cleanup.
        if (Monitor.TryEnter(_syncClose))
        {
            if (!_released)
            {
                _released = true;
                lockSet = true;
            }

            Monitor.Exit(_syncClose);
        }
        else
        {
            return;
        }

        if (lockSet)
        {
            // The thread is joined before the task is stopped. StopPlayback(true) must bypass the
            // open check, because _released is already set and SendRequest would refuse otherwise.
            StopThread();
            StopPlayback(true);
            Interlocked.Decrement(ref ReaderCounter);
            WriteDebug($"Realese reader counter={ReaderCounter}");
        }
    }

    /// <summary>
    /// Enabling key frames keeps the buffer and opens key-frame reading on the current task.
    /// Disabling stops the task, clears the buffer and starts full-frame playback from the last
    /// frame handed out.
    /// </summary>
    public void SetKeyFrameMode(bool enabled)
    {
        var changed = KeyFrameMode != enabled;
        KeyFrameMode = enabled;
        UpdateBufferSize();
        if (changed) UpdatePlaybackKeyFrameMode(!KeyFrameMode);
    }

    public override string ToString()
    {
        return ActiveChanell.cameraName ?? "";
    }

    internal bool AddFrame(MediaData msg)
    {
        // The frame id is written before taking the lock, so Initialize and ThreadReader see
        // progress as soon as any frame arrives.
        _frameId = msg.StreamHeaderInfo.dwSendFrameIndex;
        lock (_syncFrame)
        {
            _buffer.Enqueue(msg);
            _cnt++;

            _timeLastAddFrame = DateTime.Now;

            // DataReady is set once the buffer reaches 100 percent load; only Initialize clears
            // it.
            if (BufferLoad > 99) DataReady = true;

            // Video frames also wake ThreadReader from its one-second wait after an index request.
            // _syncAddFrame is taken inside _syncFrame here, while ThreadReader takes it only
            // after leaving _syncFrame.
            if (msg is VideoData vd)
                lock (_syncAddFrame)
                {
                    _lastAddFrame = msg;
                    Monitor.PulseAll(_syncAddFrame);
                }

            Monitor.PulseAll(_syncFrame);
        }

        return true;
    }

    /// <summary>
    /// return true if the prediction value is within the record time
    /// </summary>
    internal bool RecordExist(DateTime time)
    {
        // Both bounds are inclusive.
        if (time >= RecordFrom && time <= RecordTo) return true;
        return false;
    }

    /// <summary>
    /// Callers must hold _syncFrame.
    /// </summary>
    private bool BufferTryDequeue(out MediaData df)
    {
        if (_buffer.Count > 0)
        {
            df = _buffer.Dequeue();
            return true;
        }
        else
        {
            df = null;
            return false;
        }
    }

    private bool CheckConnection()
    {
        lock (this)
        {
            if (!Client.IsConnected) return false;

            if (_released) return false;
        }

        return true;
    }

    private void ClearBuffer()
    {
        lock (_syncFrame)
        {
            _buffer.Clear();
            _cnt = 0;
        }
    }

    private MediaData? NextFrame(DateTime minDateTime, bool fullFrame = false)
    {
        var dtStart = DateTime.Now;
        // After more than one frame has been read, a stream left in backward mode is switched
        // forward, which restarts playback.
        if (_frameGetCnt > 1) IsForward = true;

        do
        {
            if (_released) break;

            lock (_syncFrame)
            {
                MediaData df = null;
                UpdateBufferSize();
                if (BufferTryDequeue(out df))
                {
                    // Without fullFrame, audio frames pass too. Dequeued frames that fail either
                    // check are dropped, not put back.
                    var checkType = !fullFrame ? true : (df as VideoData)?.IsKeyFrame == true;
                    if (df.Timestamp > minDateTime && checkType)
                    {
                        _frameGetCnt++;
                        _lastGetFrame = df;
                        return df;
                    }
                }
                else
                {
                    // On an empty buffer, nudges the reader thread and waits up to 1 s. The loop
                    // ends on release, on a returned frame, or after QUERY_TIMEOUT milliseconds,
                    // returning null in the last two cases.
                    LoadBuffer();
                    if (!Monitor.Wait(_syncFrame, 1000)) WriteDebug("NextFrame waiting...");
                }
            }
        } while (dtStart.AddMilliseconds(QUERY_TIMEOUT) > DateTime.Now);

        WriteDebug("NextFrame failed");
        return null;
    }

    private void OnDirectionChanged()
    {
        RestartPlayback();
    }


    private MediaData? PrevFrame(DateTime timeMax)
    {
        var dtStart = DateTime.Now;
        // The first call after forward playback restarts the task backward from the last frame
        // handed out; only video key frames earlier than timeMax are returned.
        IsForward = false;
        do
        {
            UpdateBufferSize();
            lock (_syncFrame)
            {
                if (BufferTryDequeue(out var df))
                {
                    var check = df.Timestamp < timeMax && (df as VideoData)?.IsKeyFrame == true;
                    if (check)
                    {
                        _frameGetCnt++;
                        _lastGetFrame = df;
                        return df;
                    }
                }
                else
                {
                    LoadBuffer();
                    if (!Monitor.Wait(_syncFrame, 1000)) WriteDebug("PrevFrame waiting...");
                }
            }
        } while (dtStart.AddMilliseconds(QUERY_TIMEOUT) > DateTime.Now);

        WriteDebug("PrevFrame failed");
        return null;
    }

    private bool ReadingAllFramesMode(DateTime time)
    {
        lock (_syncPlay)
        {
            // Starts only if no task is running, so it follows a StopPlayback. It returns true
            // only on a non-error response.
            var response = StartPlayback(time);
            if (response is { result.IsError: false })
                return true;
            return false;
        }
    }

    private bool ReadingOnlyKeyFramesMode(DateTime time)
    {
        lock (_syncPlay)
        {
            // Returns true even when the request was not sent.
            StartPlaybackForwardFast(time);
            WriteDebug("Playback request only key frames");
            return true;
        }
    }

    private MessageResponse? RestartPlayback()
    {
        lock (_syncPlay)
        {
            if (!StopPlayback()) return null;
            var forward = IsForward;
            // Resumes from the timestamp of the last frame handed out, or from the Initialize time
            // if none was.
            var time = _lastGetFrame?.Timestamp ?? _timeInit;
            var ret = StartPlayback(time, forward);
            if (forward)
                if (KeyFrameMode)
                    StartPlaybackForwardFast(time);
            return ret;
        }
    }

    private MessageResponse? SendQuery(Request.Request req)
    {
        return SendQuery(req, QUERY_TIMEOUT);
    }

    private MessageResponse? SendQuery(Request.Request req, int timeout)
    {
        // Once released or over the connection limit, returns null without sending anything.
        if (_released || IsLimitConnectionsExceeded) return null;
        return Client.SendQuestion(req, timeout);
    }

    private bool SendRequest(Request.Request req, bool nextCmdId = true, bool checkIsOpen = true)
    {
        // Fire-and-forget send. checkIsOpen false lets stop requests go out after release or after
        // the limit was hit.
        if (checkIsOpen && (IsLimitConnectionsExceeded || _released)) return false;
        return Client.SendRequest(req, nextCmdId);
    }

    /// <summary>
    ///     Инициализация потока воспроизведения
    /// </summary>
    /// <param name="time"></param>
    /// <param name="forward"></param>
    /// <returns></returns>
    private MessageResponse? StartPlayback(DateTime time, bool forward = true)
    {
        MessageResponse? ret = null;
        lock (_syncPlay)
        {
            // Does nothing while a task is running and returns null in that case.
            if (_playTaskGuid == Guid.Empty)
            {
                Request.RequestPlaybackSelectTime req;
                if (forward)
                    req = new RequestPlaybackForward(LiveStream, time, PlaybackGuid);
                else
                    req = new RequestPlaybackBackward(LiveStream, time, PlaybackGuid);
                ret = SendQuery(req, QUERY_TIMEOUT);

                // A successful start registers this stream in the device's PlaybackTasks under the
                // task guid. A backward start also opens key-frame rewinding one second after the
                // start time, for example 12:00:01 for 12:00:00.
                if (ret is { result.IsError: false })
                {
                    _playTaskGuid = req.TaskGuid;
                    Device.PlaybackTasks[_playTaskGuid] = this;
                    if (!forward) StartPlaybackBackward(time.AddSeconds(1));
                }
                else if (req.IsDelivered)
                {
                    var rps = new RequestPlaybackStop(LiveStream, req.TaskGuid, PlaybackGuid);
                    if (!SendRequest(rps, checkIsOpen: false)) WriteDebug("Failed to send playback stop request");
                }
            }
        }

        WriteDebug($"Start {(forward ? "forward" : "backward")} playback {time} Response: {ret}");

        return ret;
    }

    /// <summary>
    ///     Режим обратной перемотки с только ключевыми кадрами
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    private bool StartPlaybackBackward(DateTime time)
    {
        // Requires a running task. KeyFrameMode is set directly, without the reconfiguration done
        // by SetKeyFrameMode.
        if (_playTaskGuid != Guid.Empty)
        {
            KeyFrameMode = true;
            var req = new RequestPlaybackKeyFrameRewindOpen(LiveStream, time, _playTaskGuid, PlaybackGuid);
            return SendRequest(req);
        }

        return false;
    }

    private bool StartPlaybackForwardFast(DateTime time)
    {
        if (_playTaskGuid != Guid.Empty)
        {
            KeyFrameMode = true;
            var req = new RequestPlaybackKeyFrameOpen(LiveStream, time, _playTaskGuid, PlaybackGuid);
            return SendRequest(req);
        }

        return false;
    }

    /// <summary>
    /// A no-op while a thread exists. It is a background thread, so it does not keep the process
    /// alive.
    /// </summary>
    private void StartThread()
    {
        if (_thReader != null) return;
        _thReader = new Thread(ThreadReader);
        _thReader.IsBackground = true;
        _run = true;
        _thReader.Start();
    }

    private bool StopPlayback(bool sendOnReleased = false)
    {
        lock (_syncPlay)
        {
            // On a successful send, clears the frame id, the key-frame flag, the registration and
            // the task guid. If the send fails, the guid is kept, so StartPlayback will not start
            // another task. With no task running, the result is true.
            if (_playTaskGuid != Guid.Empty)
            {
                var req = new RequestPlaybackStop(LiveStream, _playTaskGuid, PlaybackGuid);
                if (SendRequest(req, checkIsOpen: !sendOnReleased))
                {
                    _frameId = -1;
                    KeyFrameMode = false;
                    Device.PlaybackTasks.TryRemove(_playTaskGuid, out _);
                    _playTaskGuid = Guid.Empty;
                    return true;
                }

                WriteDebug("StopPlayback error");
                return false;
            }
        }

        return true;
    }

    private void StopThread()
    {
        _run = false;
        // Join waits for the loop to see _run false. One pass is bounded by the 500 ms lock
        // attempt, the 500 ms pulse wait and the 1 s wait after an index request.
        _thReader?.Join();
        _thReader = null;
    }

    private void ThreadReader()
    {
        while (_run)
        {
            if (_released) return;
            var requestIndex = false;
            if (Monitor.TryEnter(_syncFrame, 500))
            {
                try
                {
                    Monitor.Wait(_syncFrame, 500);
                    // A request is due when frames arrived since the last one or load is below 10
                    // percent. It also needs load under 90 percent, the interval check on
                    // _timeReqNext and a known frame id. For example, BufferSize 50 with 3 queued
                    // frames gives load 6, which triggers a request.
                    var requestBuffer = _frameId > _lastNumberFrames || BufferLoad < 10;
                    if (requestBuffer && BufferLoad < 90 && _timeReqNext.IsTimeout(10))
                        if (_frameId >= 0)
                            requestIndex = true;
                }
                catch (Exception e)
                {
                    WriteError("Thread exception " + e);
                }
                finally
                {
                    Monitor.Exit(_syncFrame);
                }

                // Sent outside _syncFrame so AddFrame can keep enqueuing. The thread then waits up
                // to 1 s for a video frame pulse.
                if (requestIndex)
                {
                    lock (_syncAddFrame)
                    {
                        _firstFrameReq = false;
                        _timeReqNext = DateTime.Now;

                        var index = _frameId >= 0 ? _frameId : 1;

                        var req = new RequestRecIndex(LiveStream, (uint) index, _playTaskGuid, PlaybackGuid);

                        // Recorded so the next pass only asks again after newer frames.
                        _lastNumberFrames = _frameId;
                        WriteDebug($"RequestRecIndex {index}");
                        SendRequest(req);
                        Monitor.Wait(_syncAddFrame, 1000);
                    }
                }
            }
            else
            {
                Thread.Sleep(10);
            }
        }
    }

    private void UpdateBufferSize()
    {
        // For the first three frames read (counts 0 to 2), the size is 1, so one queued frame
        // already shows full load. Later, key-frame mode uses the configured minimum until more
        // than 10 frames have been read and the maximum after that; full-frame mode uses
        // PlaybackBufferSize.
        if (_frameGetCnt > 2)
            if (KeyFrameMode)
                BufferSize = _frameGetCnt > 10
                    ? Device.Configuration.PlaybackBufferSizeFullFrameOnlyMax
                    : Device.Configuration.PlaybackBufferSizeFullFrameOnlyMin;
            else
                BufferSize = Device.Configuration.PlaybackBufferSize;
        else
            BufferSize = 1;
    }

    private void UpdatePlaybackKeyFrameMode(bool clearBuffer = true)
    {
        // Mode and resume time are captured before locking. The locks are then taken in the same
        // _syncFrame-then-_syncPlay order as Initialize.
        var keyFrameMode = KeyFrameMode;
        var time = _lastGetFrame != null ? _lastGetFrame.Timestamp : _timeInit;

        lock (_syncFrame)
        lock (_syncPlay)
        {
            // Frame id 0, unlike -1, keeps ThreadReader's index requests enabled after the
            // restart.
            if (clearBuffer)
            {
                StopPlayback();
                _frameId = 0;
                _firstFrame = false;
                ClearBuffer();
            }

            if (keyFrameMode)
                ReadingOnlyKeyFramesMode(time);
            else
                ReadingAllFramesMode(time);
        }
    }

    private void WriteDebug(string text)
    {
        WriteOutput(text, false);
    }

    private void WriteError(string text)
    {
        WriteOutput(text, true);
    }

    private void WriteOutput(string text, bool error = false)
    {
        // Each message is prefixed with the reader tag and the live stream's string form.
        var t = $"Nvr6kReader: {LiveStream} {text}";
        if (error)
            _logger.Error(t);
        else
            _logger.Debug(t);
    }
}
