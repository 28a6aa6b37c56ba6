/*
 * Scans one recording file on a background thread, building a list of frame descriptors and
 * raising an event as each frame is found. SetFile names the file before Start, and Progress
 * reports the reader's position as a percentage while scanning. Unlike Recover, the thread ends by
 * itself once the scan reaches Ready or Error, and the Ready event is raised from the State setter
 * on that thread. After a scan, ReadData fetches a frame's payload through the same reader, which
 * stays open until Stop or Dispose closes it.
 */
namespace Quasaren.FileSystem.Recorder
{
    /// <summary>
    /// Предоставляет методы для разбора не полного файла *.ndat,
    /// полученного в случае аварийного отключения
    /// при записи этого файла.
    /// Предоставляет все найденные кадры для старта и окончания файла.
    /// </summary>
    public class RecoverFile : System.IDisposable
    {
        #region FrameEventArgs
        /// <summary>
        /// Carries one frame descriptor to NewFrameFound handlers; it is the same object that was
        /// added to FrameHeaderList.
        /// </summary>
        public class FrameEventArgs : System.EventArgs
        {
            #region private
            RawReader.FrameInfo frameInfo;
            #endregion

            #region properties
            public RawReader.FrameInfo FrameInfo
            {
                get => frameInfo;
                protected set => frameInfo = value;
            }
            #endregion
            //-----------------------------------------------------
            #region ctor
            /// <summary>
            /// Создает новый класс FrameEventArgs.
            /// </summary>
            public FrameEventArgs(RawReader.FrameInfo fi) : base()
            {
                frameInfo = fi;
            }
            #endregion
        }
        #endregion
        //-----------------------------------------------------
        #region events
        public event FrameEventHandler NewFrameFound;
        #region method
        public delegate void FrameEventHandler(object sender, FrameEventArgs e);
        /// <summary>
        /// Raised on the scanning thread once per frame, after that frame is already in
        /// FrameHeaderList.
        /// </summary>
        void OnNewFrameFound(FrameEventArgs e)
        {
            if (NewFrameFound != null)
                NewFrameFound(this, e);
        }
        #endregion
        //-----------------------------------------------------
        public event System.EventHandler Ready;
        #region method
        /// <summary>
        /// Called from the State setter, so it runs on whichever thread sets Ready, which in
        /// Scanning is the scan thread.
        /// </summary>
        void OnReady()
        {
            if(Ready != null)
                Ready(this, new System.EventArgs());
        }
        #endregion
        //-----------------------------------------------------
        #endregion

        #region private
        string filename;
        System.Threading.Thread thrScan;
        /// <summary>
        /// Shared by the scan and by ReadData; ReadData needs it still open, which holds after a
        /// scan ends by itself but not after Stop.
        /// </summary>
        RawReader raw = new RawReader();

        FileHeader fileHeader;
        System.Collections.Generic.List<RawReader.FrameInfo> frameHeaderList = new System.Collections.Generic.List<RawReader.FrameInfo>();
        bool isRun = false;
        ScanState state = ScanState.Init;

        /// <summary>
        /// Set when scanning begins and subtracted from the current time when it ends.
        /// </summary>
        System.DateTime timeStartSacan;

        #endregion
        //-----------------------------------------------------
        #region ctor
        /// <summary>
        /// Создает новый класс RecoverFile.
        /// </summary>
        public RecoverFile()
        {
            raw.FullSacan = true;
        }
        #endregion
        //-----------------------------------------------------
        #region properties
        public string Filename
        {
            get => filename;
            set => filename = value;
        }
        public FileHeader FileHeader
        {
            get => fileHeader;
            set => fileHeader = value;
        }
        public System.Collections.Generic.List<RawReader.FrameInfo> FrameHeaderList
        {
            get => frameHeaderList;
        }
        public ScanState State
        {
            get => state;
            // Every assignment of Ready through this setter raises the Ready event; writes
            // straight to the field, as at the start of Scanning, raise nothing.
            protected set
            {
                state = value;
                if (value == ScanState.Ready)
                    OnReady();
            }
        }
        public double Progress
        {
            get
            {
                if (State == ScanState.Ready)
                    return 100;
                else if (State == ScanState.Scanning)
                {
                    // A zero length gives 0 instead of dividing by zero; otherwise, for example,
                    // position 512 of length 2048 gives 25.
                    if (raw.Length == 0)
                        return 0;
                    else
                    {
                        return ((double)raw.Position * 100.0) / (double)raw.Length;
                    }
                }

                return 0;
            }
        }
        #endregion
        //-----------------------------------------------------
        #region public
        public bool SetFile(string file)
        {
            // The thread reads the name in Initialize, so it stays fixed while a run is active.
            if (isRun) return false;
            filename = file;
            return true;
        }
        public bool Start()
        {
            // A second Start is refused while running; once the thread ends by itself isRun is
            // false again, so Start can scan the same or another file.
            if (isRun) return false;
            isRun = true;
            thrScan = new System.Threading.Thread(Scanning);
            thrScan.IsBackground = true;

            thrScan.Start();

            return true;
        }
        public void Stop()
        {
            // Join waits for the loop to see the cleared flag before the reader is closed; after a
            // finished scan it only closes the reader.
            isRun = false;
            thrScan?.Join();
            thrScan = null;
            raw?.CloseFile();
        }
        public bool IsRunning
        {
            get => isRun;
        }
        #endregion

        #region private
        /// <summary>
        /// Init opens the file. Scanning reads one frame per pass until GetNextFrame returns null,
        /// then moves to Ready. Ready clears isRun, which ends the thread. An exception waits 300
        /// ms and moves to Error, which also clears isRun and ends the thread.
        /// </summary>
        void Scanning()
        {
            // The field is written directly, so restarting does not go through the setter.
            state = ScanState.Init;

            while (isRun)
            {
                try
                {
                    switch (state)
                    {
                        case ScanState.Init:
                            if (Initialize())
                            {
                                // The file header is taken once, right after a successful open and
                                // before any frame is read.
                                fileHeader = raw.FileHeader;
                                State = ScanState.Scanning;
                                timeStartSacan = System.DateTime.Now;
                            }
                            else State = ScanState.Error;
                            System.Threading.Thread.Sleep(20);
                            break;
                        case ScanState.Scanning:
                            RawFrame rf = raw.GetNextFrame(true);
                            if(rf != null)
                            {
                                // The descriptor starts with the raw frame header and a null frame
                                // header; only DataFrame payloads get one, from Clone() of their
                                // head.
                                RawReader.FrameInfo fi = new RawReader.FrameInfo(rf.Header, null);
                                if (rf.Data is Common.Base.DataStream.DataFrame)
                                {
                                    fi.FrameHeader = ((Common.Base.DataStream.DataFrame)rf.Data).head.Clone();
                                }
                                // This position is what ReadData later passes to GetFrame to fetch
                                // the frame again.
                                fi.Position = rf.PositionInFile;
                                fi.IsFullVideo = rf.IsFullVideo;
                                FrameHeaderList.Add(fi);
                                OnNewFrameFound(new FrameEventArgs(fi));
                                // The position is advanced only after the frame is recorded and
                                // handlers have run. If anything earlier throws, the scan moves
                                // to Error.
                                raw.UpdatePositionToNextFrame(rf);
                            }
                            else
                            {
                                // A null frame ends the scan; the setter raises Ready before the
                                // next pass stops the loop.
                                State = ScanState.Ready;
                                System.TimeSpan ts = System.DateTime.Now - timeStartSacan;
                            }
                            break;
                        case ScanState.Ready:
                            System.Threading.Thread.Sleep(20);
                            // Clearing the flag here ends the thread without Stop, and the reader
                            // stays open for ReadData.
                            isRun = false;
                            break;
                        case ScanState.Error:
                            isRun = false;
                            break;
                        default:
                            System.Threading.Thread.Sleep(20);
                            break;
                    }
                }
                catch (System.Exception)
                {
                    // Any exception in a pass, including one thrown by a NewFrameFound handler,
                    // ends the scan through Error after the pause.
                    System.Threading.Thread.Sleep(300);
                    State = ScanState.Error;
                }
            }
        }
        protected bool Initialize()
        {
            // Clearing here means each Start rebuilds the list from scratch for the file now
            // named.
            frameHeaderList.Clear();
            return raw.OpenFile(filename);
        }
        #endregion
        //-----------------------------------------------------
        #region public
        /// <summary>
        /// Читает данные из поледнего открытого файла
        /// по входящей информации.
        /// </summary>
        /// <param name="fi"></param>
        /// <returns>Возвращает объект содержащий данные.</returns>
        public Common.Interfaces.NBuffer.IDataItem ReadData(RawReader.FrameInfo fi)
        {
            // Only positions from the file the reader last opened make sense here; a null frame
            // from the reader gives null.
            RawFrame rf = raw.GetFrame(fi.Position);

            if (rf != null)
            {
                return rf.Data;
            }

            return null;
        }
        #endregion
        //-----------------------------------------------------
        #region enum
        public enum ScanState
        {
            Init = 0x00,
            Scanning = 0x01,
            Ready = 0x02,
            Error = 0x03
        }
        #endregion

        /// <summary>
        /// Stop waits for the thread and closes the reader; any exception from it is ignored, so
        /// Dispose itself does not throw.
        /// </summary>
        public void Dispose()
        {
            try { Stop(); }
            catch (System.Exception) { }
        }
    }
}
