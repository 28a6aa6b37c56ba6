using System;
using System.Collections.Generic;
using System.IO;

namespace DorteZa.Command
{
    public enum DataFormat
    {
        Avi = 0,
        Pak = 1,

        AVI = Avi,
    }

    /// <summary>
    /// A request asks the server to Store (start), report InProgress, or Cancel an export; the
    /// answer carries the state the export is in.
    /// </summary>
    public enum ExportDataState
    {
        Idle = 0,
        Store = 1,
        InProgress = 2,
        Success = 3,
        Error = 4,
        Cancel = 5,
        Canceled = 6,
        NoFreeSpace = 7,
        Busy = 8,
        UnknownExport = 9,
        NotAllowed = 10,
        EmptyFileList = 11,

        // The same states as the clients name them.
        Start = Store,
        Started = Store,
        Waiting = Store,
        Progress = InProgress,
        Loading = InProgress,
        Finished = Success,
        Done = Success,
        Fault = Error,
        DiskFull = NoFreeSpace,
        Diskisfull = NoFreeSpace,
    }

    /// <summary>
    /// An export of the recordings of one or more streams (paths joined with '|') from TimeStart
    /// for TotalSeconds. The server keeps the running job under IdentificationName, which the client
    /// gets back in the answer and names again when it asks for progress or for the files.
    /// </summary>
    [Serializable]
    public class ExportDataRequest
    {
        public ExportDataRequest() { }

        /// <summary>
        /// A copy of another request (or of an answer, to ask again about the same export).
        /// </summary>
        public ExportDataRequest(ExportDataRequest other)
        {
            if (other != null)
            {
                Path = other.Path;
                TimeStart = other.TimeStart;
                TotalSeconds = other.TotalSeconds;
                State = other.State;
                Video = other.Video;
                Audio = other.Audio;
                POS = other.POS;
                ExportIsPosnet = other.ExportIsPosnet;
                MaxFileSize = other.MaxFileSize;
                Format = other.Format;
            }
        }

        public string Path { get; set; }
        public DateTime TimeStart { get; set; }
        public int TotalSeconds { get; set; }
        public DateTime TimeEnd => TimeStart.AddSeconds(TotalSeconds);
        public ExportDataState State { get; set; }
        public bool Video { get; set; }
        public bool Audio { get; set; }
        public bool POS { get; set; }
        public int ExportIsPosnet { get; set; }
        public int MaxFileSize { get; set; }
        public DataFormat Format { get; set; }

        /// <summary>
        /// Made of the paths, the start and the length, so the same export is named alike on both
        /// sides (as long as both read TimeStart in the same time zone).
        /// </summary>
        public string IdentificationName => $"{Path}_{TimeStart:yyyyMMdd_HHmmss}_{TotalSeconds}";
    }

    [Serializable]
    public class ExportDataResponse : ExportDataRequest
    {
        public ExportDataResponse() { }

        public ExportDataResponse(ExportDataRequest request) : base(request) { }

        public int Progress { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// The device the answer came from; set on the client, not sent.
        /// </summary>
        [NonSerialized]
        private object owner;
        [Newtonsoft.Json.JsonIgnore]
        public object Owner { get => owner; set => owner = value; }
    }

    /// <summary>
    /// A file (or folder) the server offers for download.
    /// </summary>
    [Serializable]
    public class ItemInfo
    {
        public ItemInfo() { }

        public ItemInfo(string path)
        {
            Path = path;
            if (File.Exists(path))
                Set(new FileInfo(path));
            else if (Directory.Exists(path))
            {
                Name = new DirectoryInfo(path).Name;
                IsFolder = true;
            }
        }

        public ItemInfo(FileInfo file)
        {
            Path = file.FullName;
            Set(file);
        }

        private void Set(FileInfo file)
        {
            Name = file.Name;
            Size = file.Length;
            IsFolder = false;
        }

        public string Name { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public bool IsFolder { get; set; }
    }

    /// <summary>
    /// The files of the export named Folder, or with no folder all the user's export files.
    /// </summary>
    [Serializable]
    public class ExportDataListRequest
    {
        public ExportDataListRequest() { }

        public ExportDataListRequest(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; set; }
    }

    [Serializable]
    public class ExportDataListResponse
    {
        public string Folder { get; set; }
        public List<ItemInfo> Items { get; set; }
    }

    /// <summary>
    /// Size bytes of the file FileName from Offset on.
    /// </summary>
    [Serializable]
    public class ExportDataDownloadRequest
    {
        public string FileName { get; set; }
        public string Folder { get; set; }
        public long Offset { get; set; }
        public long Size { get; set; }
    }

    [Serializable]
    public class ExportDataDownloadResponse
    {
        public string FileName { get; set; }
        public long Offset { get; set; }
        public byte[] Data { get; set; }
    }

    [Serializable]
    public class ExportDataRemoveRequest
    {
        public ExportDataRemoveRequest() { }

        public ExportDataRemoveRequest(string fileName, string folder)
        {
            FileName = fileName;
            Folder = folder;
        }

        public string FileName { get; set; }
        public string Folder { get; set; }
    }

    [Serializable]
    public class ExportDataRemoveResponse
    {
        public string FileName { get; set; }
        public string Folder { get; set; }
        public bool Success { get; set; }
    }
}
