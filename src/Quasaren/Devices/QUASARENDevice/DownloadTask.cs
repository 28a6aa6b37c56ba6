/*
 * Downloads lists of exported items from a device into a local directory on a background thread,
 * with at most one active task per device. The static downloading map holds the task that owns
 * each device slot, and the downloads list keeps every task record. AddTask builds a task and may
 * start it; its thread waits until TryResume claims the slot, then fetches each file in chunks,
 * appending them to a ".download" file that is renamed once it reaches the item size. Pause, Start
 * and Cancel coordinate with that loop through State, the work flag and the task's own monitor. On
 * success, exported data is removed from the device unless kept, and a static LastDownloadResults
 * is published.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Calculate;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using DorteZa.Command;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;


namespace Quasaren.Devices.QUASARENDevice
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Summary of the most recent successful task; DownloadTask replaces the static instance each
    /// time a task succeeds.
    /// </summary>
    public class LastDownloadResults
    {
        private bool lastDownloadSucceeded = false;
        public bool LastDownloadSucceeded
        {
            // Reading the flag clears it, so only the first read after a success returns true.
            get
            {
                bool ret = lastDownloadSucceeded;
                lastDownloadSucceeded = false;
                return ret;
            }
            set
            {
                lastDownloadSucceeded = value;
            }
        }

        /// <summary>
        /// Local paths built as directory + "\" + prefix + item name for every item, folders
        /// included.
        /// </summary>
        public List<string> FileList = new List<string>();
        public int downloadedFilesCount = 0;

        public int DownloadedFilesCount
        {
            get { return downloadedFilesCount; }
            set { downloadedFilesCount = value; }
        }
    }
    public class DownloadTask
    {
        #region Static

        /// <summary>
        /// Maps each device to the task currently allowed to download from it; Start and TryResume
        /// lock this dictionary while they change it.
        /// </summary>
        static ConcurrentDictionary<QuasarenDevice, DownloadTask> downloading = new ConcurrentDictionary<QuasarenDevice, DownloadTask>();
        /// <summary>
        /// FIFO
        /// </summary>
        static private SynchronizedCollection<DownloadTask> downloads = new SynchronizedCollection<DownloadTask>();
        /// <summary>
        /// Static all download records
        /// </summary>
        static public SynchronizedCollection<DownloadTask> Downloads
        {
            get { return downloads; }
        }
        /// <summary>
        /// Replaced, not merged, by each task that reaches Success.
        /// </summary>
        static LastDownloadResults lastDownloadResults;
        public static LastDownloadResults LastDownloadResults
        {
            get { return lastDownloadResults; }
            set { lastDownloadResults = value; }
        }

        /// <summary>
        /// Add a download task. All private parameters will be initialized.
        /// </summary>
        /// <param name="device"> a device to download from</param>
        /// <param name="items"> a list of the iteams to download (files or directories)</param>
        /// <param name="dstDirectory">directory to save all the items </param>
        /// <param name="run">run a  task (thead) which will run the download.</param>
        /// <returns></returns>
        static public DownloadTask AddTask(QuasarenDevice device, List<ItemInfo> items, string dstDirectory, string fileprefix, bool run = true)
        {
            // The constructor reads items[0], so an empty list throws here before anything is
            // added.
            DownloadTask task = new DownloadTask(device, items, dstDirectory, fileprefix);
            downloads.Add(task);
            if (run)
            {
                task.Start();
            }
            return task;
        }
        /// <summary>
        /// Remove the task record.  doese not stop a task. 
        /// </summary>
        /// <param name="task"></param>
        static public void RemoveTask(DownloadTask task)
        {
            downloads.Remove(task);
        }
        #endregion
        List<ItemInfo> items = new List<ItemInfo>();
        public List<ItemInfo> Items
        {
            get { return items; }
            private set { items = value; }
        }
        Thread thDownload;
        string directory;
        public string Directory
        {
            get { return directory; }
            private set { directory = value; }
        }
        string filePrefix;
        public string FilePrefix
        {
            get { return filePrefix; }
            private set { filePrefix = value; }
        }
        private bool work;
        private ItemInfo currentItem;
        private QuasarenDevice device;
        public QuasarenDevice Device
        {
            get { return device; }
            private set { device = value; }
        }

        Average bandwidth = new Average(3);
        public Average Bandwidth { get { return bandwidth; } }

        private long totalBytes = 0;
        public long TotalBytes
        {
            get { return totalBytes; }
            private set { totalBytes = value; }
        }

        private long downloadedBytes = 0;
        public long DownloadedBytes
        {
            get { return downloadedBytes; }
            private set { downloadedBytes = value; }
        }
        
        private DownloadState state = DownloadState.Init;
        public DownloadState State
        {
            get { return state; }
            // Setting any state other than Error clears the error message, so callers set State
            // before ErrorMessage, as the download loop does.
            private set
            {
                state = value;
                if ((state != DownloadState.Error))
                    errorMessage = "";
            }
        }
        private string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }
        private bool leaveCopyOnServer = false;
        public bool LeaveCopyOnServer
        {
            get { return leaveCopyOnServer; }
            // Ignored once the task has succeeded, because the server copies have already been
            // removed or kept by then.
            set { if (State != DownloadState.Success) leaveCopyOnServer = value; }
        }
        private double progress = 0;
        /// <summary>
        /// To create a task for downloads, use AddTask static method
        /// </summary>
        /// <param name="device"> a device to download from</param>
        /// <param name="items"> a list of the iteams to download (files or directories)</param>
        /// <param name="dstDirectory">directory to save all the items</param>
        public DownloadTask(QuasarenDevice device, List<ItemInfo> items, string dstDirectory, string fileprefix)
        {
            this.device = device;
            this.items.AddRange(items);
            // currentItem starts at the first item; allItems keeps a reference to the caller's
            // list, while items holds a copy of its entries.
            this.currentItem = items[0];
            allItems = items;
            this.directory = dstDirectory;
            this.filePrefix = fileprefix;
        }

        /// <summary>
        /// Get the progress of the downloads
        /// </summary>
        public double Progress
        {
            get { return progress; }
        }
        /// <summary>
        /// Start the download. This method creates a thread which will run the download.
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            // The first call only creates the thread; the thread itself waits for the device slot.
            if (thDownload == null)
            {
                work = true;
                thDownload = new Thread(Downloading);
                thDownload.IsBackground = true;
                thDownload.Name = "Downloading from" + device.ToString();
                thDownload.Start();
                return true;
            }
            else
            {
                // A later call switches a Waiting or Paused task to the front: it takes the device
                // slot, pausing the current holder, and returns false if that holder does not
                // pause within Pause's timeout.
                if (State == DownloadState.Waiting || State == DownloadState.Paused)
                {
                    lock (downloading) //for downloads dictionary
                    {
                        DownloadTask dnTask;
                        if (downloading.TryGetValue(device, out dnTask))
                        {
                            if (dnTask != null && dnTask != this)
                            {
                                if (!dnTask.Pause())
                                    return false;
                            }
                            downloading[device] = this;
                            State = DownloadState.Downloading;
                            // The displaced task becomes Waiting, so its loop polls TryResume
                            // until the slot frees up.
                            if (dnTask != null)
                                dnTask.State = DownloadState.Waiting;
                            return true;
                        }
                        else
                        {
                            // No task holds the device, so the slot is claimed directly.
                            return TryResume();
                        }
                    }
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// request the task to resume. Does not resume imechiatly
        /// </summary>
        public void Resume()
        {
            // A Paused task only becomes Waiting; its download loop then reclaims the slot through
            // TryResume.
            if (State == DownloadState.Paused)
            {
                State = DownloadState.Waiting;
            }
            else
            {
                Start();
            }
        }
        /// <summary>
        /// Stop the task while waiting to exit download loop. Waiting timeout is 3 seconds.
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            if (State == DownloadState.Downloading)
            {
                // Monitor.Wait releases this lock, which lets the download loop enter its
                // lock(this) block, finish the current chunk and call PulseAll, so Wait returns
                // true once the loop has noticed the pause.
                lock (this)
                {
                    State = DownloadState.Paused;
                    Release();
                    if (Monitor.Wait(this, 3000) == false)
                    {
                        // The loop did not pulse within 3000 ms; the task tries to retake its slot
                        // and reports the pause as failed.
                        TryResume();
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the map entry only when this task is the holder, so a task that was displaced
        /// cannot remove another task's slot; exceptions are swallowed.
        /// </summary>
        void Release()
        {
            try
            {
                DownloadTask dnTask;
                downloading.TryGetValue(device, out dnTask);
                if (this == dnTask)
                {
                    downloading.TryRemove(device, out dnTask);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Stop the task and wait the thread to finish
        /// </summary>
        public void Cancel()
        {
            // Clearing work makes both the waiting loop and the chunk loop exit; Join then blocks
            // until the thread has finished.
            work = false;
            State = DownloadState.Canceled;
            if (thDownload != null)
            {
                thDownload.Join();
                thDownload = null;
            }
            // Set again after the join, so the task ends Canceled whatever state the thread left
            // behind.
            State = DownloadState.Canceled; 
            Release();
        }
        /// <summary>
        /// Stop the task, remove the task record from the Static all download records
        /// </summary>
        public void Remove()
        {
            Cancel();
            RemoveTask(this);
        }
        private void OnFinish()
        {
            Release();
        }

        /// <summary>
        /// Returns true when this task holds or has just claimed the device slot; claiming an empty
        /// slot also sets Downloading.
        /// </summary>
        private bool TryResume()
        {
            lock (downloading)
            {
                DownloadTask dnTask;
                if (downloading.TryGetValue(device, out dnTask))
                {
                    // A holder that is no longer in Downloads is dropped; this call still returns
                    // false unless the dropped holder was this task, and the next call finds the
                    // slot empty and claims it.
                    if (Downloads.Contains(dnTask) == false) 
                        downloading.TryRemove(device, out dnTask);
                    if (dnTask != this)
                        return false;
                    return true;
                }
                else
                {
                    downloading[device] = this;
                    State = DownloadState.Downloading;
                    return true;
                }
            }
        }
        /// <summary>
        /// Threshold in bits per second (524288), matching the units UpdateStatBandwidth adds to
        /// bandwidth.
        /// </summary>
        static readonly int LOW_BANDWIDTH = 1024 * 512;
        /// <summary>
        /// Outcome of checking an existing ".download" file against the device copy.
        /// </summary>
        enum ResumeDownloading
        {
            NotFound,
            Delete,
            Resume,
            NotConnected,
        }
        /// <summary>
        /// The download by steps..
        /// </summary>
        private void Downloading()
        {
            try
            {
                int packetSize = 0;
                int bytesCounter = 0;
                totalBytes = 0;
                downloadedBytes = 0;
                long hddSizeControl = 0;

                // Folders add nothing to the byte total; only files are downloaded.
                foreach (ItemInfo item in items)
                {
                    if (item.IsFolder == false)
                        totalBytes += item.Size;
                }
                State = DownloadState.Waiting;
                // Polls every 100 ms until the device slot is claimed or work is cleared by
                // Cancel.
                do
                {
                    if (!work)
                        break;
                    if (TryResume())
                        break;
                    else
                        Thread.Sleep(100);
                }
                while (State == DownloadState.Waiting);
                if (State != DownloadState.Canceled)
                {
                    State = DownloadState.Downloading;
                    foreach (ItemInfo item in items)
                    {
                        if (work == false)
                            break;
                        if (State == DownloadState.Error)
                            break;
                        currentItem = item;
                      

                        bool fileCompleted = false;
                        long fileDownloadedBytes = 0;

                        if (!item.IsFolder)
                        {
                            string truePath = GetLocalPath(item);

                            // Data goes to a ".download" file next to the final path and is
                            // renamed only when it is complete.
                            FileInfo fileInfoTrue = new FileInfo(truePath + ".download");

                            long fileInfoTrueLength = 0;
                            if (fileInfoTrue.Exists)
                            {
                                // An existing partial file is kept only if its first 1024 bytes
                                // match the device copy; otherwise it is deleted and the file
                                // restarts from offset 0.
                                ResumeDownloading resume = TryResumeDownload(item);
                                if (resume == ResumeDownloading.Delete)
                                    fileInfoTrue.Delete();
                                else if (resume == ResumeDownloading.NotConnected)
                                {
                                    State = DownloadState.Error;
                                    ErrorMessage = StaticTexts.text_disconnected;
                                }
                                fileInfoTrue.Refresh();
                                if (fileInfoTrue.Exists)
                                {
                                    fileInfoTrueLength = fileInfoTrue.Length;
                                    fileDownloadedBytes = fileInfoTrue.Length;
                                }
                            }
                            // Bytes already on disk count toward overall progress, so a resumed
                            // file does not start the percentage from zero.
                            downloadedBytes += fileDownloadedBytes;
                           
                            if (item.Size > fileInfoTrueLength)
                            {
                                // Append mode writes each chunk after the bytes kept from an
                                // earlier run, which matches the offset requested from the device.
                                using (FileStream fGlob = new FileStream(fileInfoTrue.FullName, FileMode.Append, FileAccess.Write, FileShare.Read, 4096))
                                {
                                    while (!fileCompleted && State != DownloadState.Canceled)
                                    {
                                        if (!work) break;

                                        // Free space is checked once per 10 MiB downloaded across
                                        // all files, not on every chunk.
                                        if (downloadedBytes - hddSizeControl > 10 * 1024 * 1024)
                                        {
                                            hddSizeControl = downloadedBytes;
                                            if (!IsFreeSpace(fileInfoTrue.FullName))
                                                State = DownloadState.Error;
                                        }
                                        if (State == DownloadState.Error)
                                        {
                                            break; //exit loop
                                        }
                                        // A task set to Waiting by another task's Start keeps
                                        // looping here and skips requests until TryResume returns
                                        // the slot.
                                        if (State == DownloadState.Waiting)
                                        {
                                            if (!TryResume())
                                                Thread.Sleep(100);
                                        }
                                        // Each chunk is fetched under the task's monitor, which is
                                        // how Pause learns that the loop has seen the Paused
                                        // state.
                                        lock (this) //Pause
                                        {
                                            if (device.IsConnected && State == DownloadState.Downloading)
                                            {
                                                ExportDataDownloadRequest getDownload = new ExportDataDownloadRequest
                                                {
                                                    FileName = item.Name,
                                                    Offset = fileDownloadedBytes,
                                                    Size = CalculatePacketSize((long)Bandwidth.Result)
                                                };
                                                ExportDataDownloadResponse requestedData = device.DownloadData(getDownload);
                                                if (requestedData != null)
                                                {
                                                    // A response without a file name means the device no
                                                    // longer has the item.
                                                    if (string.IsNullOrEmpty(requestedData.FileName))
                                                    {
                                                        State = DownloadState.Error;
                                                        ErrorMessage = StaticTexts.text_FileNotFound;
                                                    }
                                                    else if (requestedData.Data != null && requestedData.Offset == getDownload.Offset)
                                                    {
                                                        fGlob.Write(requestedData.Data, 0, requestedData.Data.Length);
                                                        downloadedBytes += requestedData.Data.Length;
                                                        bytesCounter += requestedData.Data.Length;
                                                        fileDownloadedBytes = requestedData.Offset + requestedData.Data.Length;
                                                        // packetSize stays 0 in this method, so this checks
                                                        // that the device offset reached equals the local
                                                        // stream position, e.g. 1024 kept bytes plus a
                                                        // 10240-byte chunk must leave both at 11264.
                                                        if (fileDownloadedBytes != fGlob.Position + packetSize)
                                                        {
                                                            State = DownloadState.Error;
                                                            ErrorMessage = StaticTexts.text_FileCorrupted;
                                                            break;
                                                        }
                                                        if (fileDownloadedBytes >= item.Size)
                                                            fileCompleted = true;

                                                        UpdateProgress(downloadedBytes, totalBytes);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Thread.Sleep(100);
                                            }
                                            // Wakes a Pause call waiting on this monitor; it runs
                                            // on every pass, whether or not a chunk was written.
                                            Monitor.PulseAll(this); //OnFinish
                                        }
                                        Thread.Sleep(1);
                                        UpdateStatBandwidth(ref bytesCounter);
                                    }
                                }
                            }
                            fileInfoTrue.Refresh();
                            if (fileInfoTrue.Exists)
                            {
                                // A partial file is renamed only once it holds at least the item
                                // size, replacing any earlier file at the final path; a shorter
                                // one stays for a later resume.
                                if (fileInfoTrue.Length >= item.Size)
                                {
                                    if (File.Exists(truePath))
                                        File.Delete(truePath);
                                    File.Move(fileInfoTrue.FullName, truePath);
                                }
                            }
                            UpdateProgress(downloadedBytes, totalBytes);
                        }
                        Thread.Sleep(10); //give a time to other activities in the system
                    }
                }
                
                // A canceled task also removes the exported items from the device unless
                // LeaveCopyOnServer is set.
                if (State == DownloadState.Canceled)
                {
                    if (LeaveCopyOnServer == false)
                    {
                        foreach (ItemInfo item in items)
                        {
                            if (item.IsFolder == false) device.RemoveExportData(item.Name);
                        }
                    }
                }
                else if (Progress == 100)
                {
                    State = DownloadState.Success;
                    if (LeaveCopyOnServer == false)
                    {
                        foreach (ItemInfo item in items)
                        {
                            if (item.IsFolder == false) device.RemoveExportData(item.Name);
                        }
                    }

                    int itemCount = 0;

                    lastDownloadResults = new LastDownloadResults();
                    lastDownloadResults.LastDownloadSucceeded = true;

                    if (downloads.Count >= 0)
                    {
                        // Records the items of this task.
                        foreach (var item in allItems)
                        {
                            lastDownloadResults.FileList.Add(directory + @"\" + FilePrefix + item.Name);
                            itemCount += 1;
                        }
                    }

                    lastDownloadResults.DownloadedFilesCount = itemCount;
                }
                else
                {
                    // An Error set earlier keeps its own message; any other unfinished end becomes
                    // Error with a generic text if none was set.
                    if (State != DownloadState.Error)
                    {
                        State = DownloadState.Error;
                        if (String.IsNullOrEmpty(ErrorMessage)) ErrorMessage = StaticTexts.text_unknown;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception, including an item path outside the directory from GetLocalPath,
                // ends the task in Error and is logged.
                State = DownloadState.Error;
                Root.LogException(exp);
            }
            // Clearing the thread and releasing the slot lets the next waiting task for the device
            // proceed; a later Start call would create a new thread.
            thDownload = null;
            OnFinish();

        }
        /// <summary>
        /// no infinity file size imeters
        /// </summary>
        /// <returns></returns>
        bool IsFreeSpace(string path)
        {
            // Requires more than 10 MiB free on the target drive, or more than 0.5 GiB when that
            // drive is "C:".
            double minimumFreeSpace = 10 * 1024 * 1024; //10 Mb
            double diskFreeSpace = DiskSize.GetDiskSize(path);

            if (DiskSize.GetDriveName(path) == "C:")
            {
                minimumFreeSpace = 0.5 * 1024 * 1024 * 1024; //0.5 GB for C
            }
            return diskFreeSpace > minimumFreeSpace;
        }

        public override string ToString()
        {
            // Produces the current item name, with "(2/5)"-style position when the task has
            // several items.
            StringBuilder sb = new StringBuilder(currentItem.Name);
            if (items.Count > 1)
            {
                sb.Append(string.Format(" ({0}/{1})", items.IndexOf(currentItem) + 1, items.Count));
            }
            return sb.ToString();
        }
        public string StateToString()
        {
            // Maps the state to display text; Init shows as an empty string.
            switch (State)
            {
                case DownloadState.Canceled:
                    return StaticTexts.text_Canceled;
                case DownloadState.Downloading:
                    return StaticTexts.text_Downloading;
                case DownloadState.Error:
                    return StaticTexts.text_error;
                case DownloadState.Paused:
                    return StaticTexts.text_Pause;
                case DownloadState.Success:
                    return StaticTexts.text_OK;
                case DownloadState.Waiting:
                    return StaticTexts.text_InQueue;
                case DownloadState.Init:
                    return "";
                default:
                    return State.ToString();
            }
        }
        /// <summary>
        /// Below 524288 bits/s the chunk is 10 KiB; above, it grows linearly and is capped at 300
        /// KiB: 2097152 bits/s gives 10*2097152/524288 = 40, so 40960 bytes, and 20000000 bits/s
        /// gives 381, capped to 307200 bytes.
        /// </summary>
        private int CalculatePacketSize(long bandwidth)
        {
            int result = 10;
            if (bandwidth < LOW_BANDWIDTH)
            {
                result = 10;
            }
            else
            {
                result = (int)((10.0 * bandwidth) / LOW_BANDWIDTH);
            }
            if (result > 300) result = 300;
            return 1024 * result;
        }
        private ResumeDownloading TryResumeDownload(ItemInfo item)
        {
            FileInfo fi = new FileInfo(GetLocalPath(item) + ".download");
            if (fi.Exists)
            {
                int packetSize = 1024;
                // Partial files under 1024 bytes, and items under 1024 bytes, are simply restarted
                // rather than compared.
                if (item.Size < packetSize || fi.Length < packetSize)
                {
                    return ResumeDownloading.Delete;
                }
                else if (fi.Length > item.Size)
                {
                    return ResumeDownloading.Delete;
                }
                else
                {
                    ExportDataDownloadRequest getDownload = new ExportDataDownloadRequest
                    {
                        FileName = item.Name,
                        Offset = 0,
                        Size = packetSize,
                    };
                    ExportDataDownloadResponse requestedData = device.DownloadData(getDownload);
                    // Compares the first 1024 local bytes with the first 1024 device bytes; any
                    // difference means the partial file belongs to other content and is deleted.
                    if (requestedData != null && requestedData.Data != null && requestedData.Offset == 0)
                    {
                        using (FileStream fLoc = new FileStream(fi.FullName, FileMode.Open))
                        {
                            byte[] buffLoc = new byte[packetSize];
                            fLoc.Read(buffLoc, 0, 1024);
                            for (int i = 0; i < packetSize; i++)
                            {
                                if (buffLoc[i] != requestedData.Data[i])
                                    return ResumeDownloading.Delete;
                            }
                            return ResumeDownloading.Resume;
                        }
                    }
                    else
                    {
                        // No usable response is treated as a lost connection, which stops the task
                        // with an error.
                        return ResumeDownloading.NotConnected;
                    }
                }
            }
            else
            {
                return ResumeDownloading.NotFound;
            }
        }

        /// <summary>
        /// Resolves prefix plus item name under the download directory (the current directory if
        /// none is set) and throws if the result is outside it, e.g. a name starting with "..\"
        /// that resolves to a parent folder.
        /// </summary>
        private string GetLocalPath(ItemInfo item)
        {
            string baseDir = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, FilePrefix + item.Name));
            // The base gets a trailing separator so that a sibling folder such as "out2" does not
            // pass as inside "out".
            string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Item name leads outside the download directory: " + item.Name);
            return fullPath;
        }

        List<ItemInfo> allItems = new List<ItemInfo>();

        private DateTime timeSec = DateTime.Now;

        /// <summary>
        /// When Time.IsTimeout reports a second since the last sample, adds the rate in bits per
        /// second, e.g. 65536 bytes over 1000 ms gives 524288; the counter is reset through ref so
        /// the caller restarts counting.
        /// </summary>
        private void UpdateStatBandwidth(ref int bytesCounter)
        {
            DateTime dateNow = DateTime.Now;
            if (Common.Static.Time.IsTimeout(1.0, timeSec, dateNow)) //every sec
            {
                double deltaMiliSec = (dateNow - timeSec).TotalMilliseconds;
                if (deltaMiliSec <= 0)
                    bandwidth.AddValue(0);
                else bandwidth.AddValue((int)(1000.0 * bytesCounter * 8 / deltaMiliSec));
                timeSec = dateNow;
                bytesCounter = 0;
            }
        }
        /// <summary>
        /// Percent of all file bytes; a zero total gives a non-finite double rather than an
        /// exception.
        /// </summary>
        private void UpdateProgress(long downloaded, long total)
        {
            progress = ((downloaded * 100.0) / total);
        }
    }
}
