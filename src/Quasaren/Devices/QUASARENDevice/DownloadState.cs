namespace Quasaren.Devices.QUASARENDevice
{
    /// <summary>
    /// State of a DownloadTask: Waiting (queued) until it holds its device's slot, then Downloading
    /// until it ends in Success, Error or Canceled.
    /// </summary>
    public enum DownloadState
    {
        Init = 0,
        Waiting = 1,
        Downloading = 2,
        Paused = 3,
        PausedByServer = 4,
        Suspended = 5,
        Canceled = 6,
        Success = 7,
        Error = 8,

        // Other spellings, as the download windows name the states.
        Queued = Waiting,
        DownLoading = Downloading,
        Completed = Success,
    }
}
