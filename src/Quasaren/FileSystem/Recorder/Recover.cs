/*
 * Scans recording files on a background thread and collects, for each file, the list of frame
 * descriptors a RawReader finds in it. SetPath or SetFiles choose the input before Start, and both
 * are refused while the thread runs. The thread walks a small state machine: Init resolves the
 * file queue, Scanning opens and scans one file per pass, and Ready or Error only idle until Stop.
 * A single RawReader in full-scan mode is reused for every file, and results accumulate in
 * HeaderFiles.
 */
namespace Quasaren.FileSystem.Recorder
{
    /// <summary>
    /// Загружает все заголовки предвадцца
    /// в указаной папке.
    /// Загружает все кадры каждого файла.
    /// </summary>
    public class Recover
    {
        #region private
        /// <summary>
        /// Directory searched for *.ndat files, used only when SetFiles left no explicit list.
        /// </summary>
        string path;
        System.Threading.Thread thrRecover;

        /// <summary>
        /// Filled by ScanFile, which adds one RecFileInfo for each file scanned successfully.
        /// </summary>
        System.Collections.Generic.List<Recover.RecFileInfo> headerFiles = new System.Collections.Generic.List<RecFileInfo>();

        /// <summary>
        /// One reader serves every file in turn: OpenNextFile calls OpenFile on it for each name
        /// and Stop closes it.
        /// </summary>
        RawReader raw = new RawReader();

        bool isRun = false;
        /// <summary>
        /// Work queue of file names: Initialize fills it and OpenNextFile removes from the front,
        /// so it is empty once every file has been taken.
        /// </summary>
        System.Collections.Generic.List<string> recFiles = new System.Collections.Generic.List<string>();
        RecoverState state = RecoverState.Init;
        #endregion

        #region ctor
        public Recover()
        {
            raw.FullSacan = true;
        }
        #endregion

        #region properties
        public RecoverState State
        {
            get => state;
            protected set => state = value;
        }
        public System.Collections.Generic.List<RecFileInfo> HeaderFiles
        {
            get => headerFiles;
            protected set => headerFiles = value;
        }
        #endregion

        #region public
        /// <summary>
        /// Locks the instance so callers and the background thread add to headerFiles one at a
        /// time. A closed reader, a false result from reader.ScanFile or an exception gives false
        /// and adds nothing; only success appends one entry with the file name and the reader's
        /// frames.
        /// </summary>
        public bool ScanFile(RawReader reader)
        {
            lock(this)
            {
                if(!reader.IsOpen) return false;

                RecFileInfo recFileInfo = new RecFileInfo();

                recFileInfo.Filename = reader.Filename;

                try
                {
                    if(reader.ScanFile())
                    {
                        // The frames go into the entry's own list, so later changes to the
                        // reader's list, such as scanning the next file, leave this entry's list
                        // as it is.
                        recFileInfo.FrameHeaderList.AddRange(reader.FrameHeaderList);
                        headerFiles.Add(recFileInfo);
                        return true;
                    }
                }
                catch (System.Exception)
                {
                }

                return false;
            }
        }
        /// <summary>
        /// Устанавливает путь к файлам.
        /// </summary>
        public bool SetPath(string path)
        {
            // The thread reads the path in Initialize, so it cannot change while a run is active.
            if (isRun) return false;

            this.path = path;

            return true;
        }
        public bool SetFiles(string[] files)
        {
            // A null array is refused; otherwise the old queue is replaced, and these names take
            // the place of the directory search.
            if (isRun || files == null) return false;
            recFiles.Clear();

            recFiles.AddRange(files);
            return true;
        }
        public bool Start()
        {
            // One thread per instance: a second Start before Stop returns false. It is a
            // background thread, so it does not keep the process alive.
            if (isRun) return false;
            isRun = true;
            thrRecover = new System.Threading.Thread(Recovering);
            thrRecover.IsBackground = true;

            thrRecover.Start();

            return true;

        }
        public void Stop()
        {
            // Clearing the flag lets the loop exit after its current sleep; Join waits for that
            // before the reader is closed, so the thread has ended before CloseFile runs.
            isRun = false;
            thrRecover?.Join();
            thrRecover = null;
            raw?.CloseFile();

        }
        #endregion

        #region private

        void Recovering()
        {
            // Each run starts from Init, so a Start after Stop resolves the file queue again;
            // entries already in headerFiles are kept.
            state = RecoverState.Init;

            while(isRun)
            {
                try
                {
                    switch(state)
                    {
                        case RecoverState.Init:
                            // An empty queue, even after falling back to the directory, leads to
                            // Error, where the loop only sleeps until Stop.
                            if (Initialize())
                                State = RecoverState.Scanning;
                            else State = RecoverState.Error;
                            System.Threading.Thread.Sleep(20);
                            break;
                        case RecoverState.Scanning:
                            // OpenNextFile returns false both when the queue is empty and when the
                            // next name fails to open, and either case ends scanning in Ready. A
                            // file that opens but fails to scan is just skipped.
                            if (OpenNextFile())
                            {
                                ScanFile(raw);
                            }
                            else
                                State = RecoverState.Ready;
                            System.Threading.Thread.Sleep(1);
                            break;
                        case RecoverState.Ready:
                            System.Threading.Thread.Sleep(20);
                            break;
                        default:
                            System.Threading.Thread.Sleep(20);
                            break;
                    }
                }
                catch (System.Exception)
                {
                    // The exception is dropped and the same state is tried again after a longer
                    // pause.
                    System.Threading.Thread.Sleep(300);
                }
            }
        }
        protected System.Collections.Generic.List<string> GetRecFiles(string dir)
        {
            if (!System.IO.Directory.Exists(dir))
                return null;
            // Only the top level of the directory is searched; a missing directory or one with no
            // *.ndat files gives null, which Initialize turns into an empty queue.
            string[] files = System.IO.Directory.GetFiles(dir, "*.ndat",
                System.IO.SearchOption.TopDirectoryOnly);

            if (files != null && files.Length > 0)
            {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                list.AddRange(files);
                return list;
            }
            return null;
        }
        protected bool Initialize()
        {
            if (recFiles.Count < 1)
                recFiles = GetRecFiles(path) ?? new System.Collections.Generic.List<string>();

            if (recFiles.Count < 1)
                return false;

            return true;
        }
        protected bool OpenNextFile()
        {
            if (recFiles.Count < 1)
                return false;

            // Files are taken in queue order; for the directory case that is the order
            // Directory.GetFiles returned, which is not guaranteed to be sorted.
            string file = recFiles[0];
            recFiles.RemoveAt(0);

            return raw.OpenFile(file);

        }
        #endregion
        //-----------------------------------------------------
        #region RecFileInfo
        /// <summary>
        /// Используется для хранения информации о найденных фреймах.
        /// </summary>
        public class RecFileInfo
        {
            #region private
            string filename;
            FileHeader fileHeader;
            System.Collections.Generic.List<RawReader.FrameInfo> frameHeaderList = new System.Collections.Generic.List<RawReader.FrameInfo>();
            #endregion

            #region properties
            public string Filename { get => filename; set => filename = value; }
            public FileHeader FileHeader { get => fileHeader; set => fileHeader = value; }
            /// <summary>
            /// Exposed without a setter, so the list is filled in place, as ScanFile does.
            /// </summary>
            public System.Collections.Generic.List<RawReader.FrameInfo> FrameHeaderList
            {
                get => frameHeaderList;
            }
            #endregion
        }
        #endregion
        //-----------------------------------------------------
        #region enum
        public enum RecoverState
        {
            Init = 0x00,
            Scanning = 0x01,
            Recovery = 0x02,
            Ready = 0x03,
            Error = 0x04
        }
        #endregion

    }
}
