/*
 * Runs background integrity checks over camera recordings and keeps them in a registry keyed by
 * job id. The manager builds an IntegrityChecker with its own cancellation source, registers the
 * job, and starts it without awaiting. The checker walks each camera's recorded files in order and
 * computes a byte checksum for each one. It compares that sum with a header checksum and appends a
 * status line per file to one shared IntegrityReport. After each step, that report is pushed
 * through the progress callback.
 */
using System.Collections.Concurrent;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.FileSystem.Recorder;
using Quasaren.Vss;
using Quasaren.Vss.RecordingsIntegrityCheck;
using Quasaren.Devices.PlayerDev;

namespace IntegrityChecker;

/// <summary>
/// Pairs a running checker with the cancellation source that stops it; CreatedAt drives the
/// one-hour cleanup in NewJob.
/// </summary>
public class IntegrityJob
{
    public Guid Id { get; set; }

    public CancellationTokenSource Cts { get; set; }

    public IntegrityChecker Checker { get; set; }

    public DateTime CreatedAt { get; set; }

    public IntegrityJob()
    {
        CreatedAt = DateTime.UtcNow;
    }
}
public class IntegrityJobManager : Quasaren.Common.Interfaces.IntegrityManager.IIntegrityJobManager
{
    /// <summary>
    /// Concurrent because Stop, GetReport and the completion callback can run on threads other than
    /// the one calling NewJob.
    /// </summary>
    private ConcurrentDictionary<Guid, IntegrityJob> _jobs;
    public IntegrityJobManager()
    {
        _jobs = new ConcurrentDictionary<Guid, IntegrityJob>();
    }

    /// <summary>
    /// Removes the job before cancelling it, so a second Stop for the same id does nothing. The
    /// checker sees the cancellation only at its next per-camera or per-file check.
    /// </summary>
    public void Stop(Guid id)
    {
        if (_jobs.TryRemove(id, out var job))
        {
            job.Cts.Cancel();
        }
    }
    public void NewJob(Guid id,
        List<ICamera> nodes,
        DateTime startExportStamp,
        DateTime stopExportStamp,
        Action<IntegrityReport> progressCallback,
        bool shouldRemoveAfterComplete = true)
    {
        try
        {
            // Removes jobs created more than an hour ago without cancelling their tokens, so their
            // checkers keep running but can no longer be stopped or queried. Any exception here is
            // swallowed, so the new job is still created.
            foreach (var kvp in _jobs.Where(kvp => kvp.Value.CreatedAt < DateTime.UtcNow.AddHours(-1)).ToList())
            {
                _jobs.TryRemove(kvp.Key, out _);
            }
        }
        catch (Exception)
        {
        }
        var cts = new CancellationTokenSource();
        var job = new IntegrityJob()
        {
            Cts = cts, Id = id, Checker = new IntegrityChecker(nodes, startExportStamp, stopExportStamp, cts.Token)
        };
        job.Checker.UpdateReport = progressCallback;
        if (shouldRemoveAfterComplete)
        {
            // Removal happens in the checker's finally block. Once a run finishes, GetReport for
            // this id throws KeyNotFoundException.
            job.Checker.OnCompleted = () =>
            {
                _jobs.TryRemove(job.Id, out var removedJob);
            };
        }

        // Registration comes before Start, so a duplicate id throws before any checking begins.
        if (!_jobs.TryAdd(id, job))
        {
            throw new InvalidOperationException("Job already exists");
        }

        // The returned task is not awaited, so NewJob returns at once and exceptions from Start do
        // not reach the caller.
        job.Checker.Start();
    }

    public IntegrityReport GetReport(Guid id)
    {
        // Throws if the id is unknown or already removed. Returns null while the checker has not
        // yet begun Processing.
        return _jobs[id].Checker.Report;
    }
}
public class IntegrityChecker
{
    public Action<IntegrityReport> UpdateReport { get; set; }

    private readonly List<ICamera> _nodes;
    private DateTime _startExportStamp;
    private DateTime _stopExportStamp;
    /// <summary>
    /// Keeps the caller's start time, because _startExportStamp is overwritten for each camera with
    /// that camera's first record time.
    /// </summary>
    DateTime StartExportStampNoMod;
    DateTime StopExportStampNoMod;
    int StreamIndex;
    /// <summary>
    /// Added to total only in the range check in UpdateCameras.
    /// </summary>
    double rest;
    double total;
    private DateTime TimeStart = DateTime.MinValue;
    private DateTime TimeStop = DateTime.MinValue;
    CancellationToken _cts;
    public System.Action OnCompleted;
    private IntegrityReport _report;

    public IntegrityChecker(List<ICamera> Nodes, DateTime startExportStamp, DateTime stopExportStamp, CancellationToken cts)
    {

        // A MinValue stop time means no upper bound, so the while loop runs until the last file or
        // cancellation.
        if (stopExportStamp == DateTime.MinValue)
            stopExportStamp = DateTime.MaxValue;

        _nodes = Nodes;
        _startExportStamp = startExportStamp;
        _stopExportStamp = stopExportStamp;
        _cts = cts;
        StartExportStampNoMod = startExportStamp;
        StopExportStampNoMod = stopExportStamp;
    }
    private IntegrityChecker(){ }

    public async Task Start()
    {
        // If the token is already cancelled, Task.Run never runs Processing. In that case
        // CompleteReport and OnCompleted are not called.
        await Task.Run(() =>
        {
            Processing(_cts);
        },_cts);
     
    }
    private void Processing(CancellationToken ct)
    {
        try
        {

            DateTime TimeStampN = _startExportStamp;
            DateTime TimeStampM = _stopExportStamp;
            bool prevInv = false;
            string fileName = "";
            DateTime startDateNext = DateTime.MinValue;

            _report = new IntegrityReport();


            // The camera entry is added before the cancellation check. UpdateCameras appends to
            // the last entry, which is always the camera now being processed.
            foreach (ICamera node in _nodes)
            {
                var cam = new CameraInformation()
                {
                    Id = node.QuasarenId, Name = node.Name
                };
                _report.Cameras.Add(cam);

                if (ct.IsCancellationRequested)
                    break;

                // A one-based count of cameras started so far, used only in the progress formula.
                StreamIndex++;

                 var playfun = node.CreatePlaybackChannel();
                 playfun.PlayableFillDay(StartExportStampNoMod, false);
                  // For the second and later cameras, TimeStampN holds the previous camera's first
                  // record time, because _startExportStamp is reassigned just below.
                  TimeStampN = _startExportStamp;
                  TimeStampM = _stopExportStamp;
                    
                    _startExportStamp = playfun.GetNextRecord(StartExportStampNoMod);
                    playfun.InitializeReader(_startExportStamp,
                    _startExportStamp.Hour,
                    _startExportStamp.Minute,
                    _startExportStamp.Second, true);
                    playfun.Reader.Initialize(_startExportStamp,
                    _startExportStamp.Hour,
                    _startExportStamp.Minute,
                    _startExportStamp.Second);

                    // Only the file-system Reader type is checked; any other reader gets NoData
                    // and the camera is skipped.
                    if (playfun.Reader is not Quasaren.FileSystem.Recorder.Reader)
                    {
                        UpdateCameras(new IntegrityInformation(StaticTexts.text_NoData, IntegrityInformationStatus.NoData));
                        continue;
                    }

                    if (playfun.Reader.ActiveFileName == null)
                    {
                        UpdateCameras(new IntegrityInformation("", IntegrityInformationStatus.NoInformation));
                        continue;
                    }
                    playfun.Reader.GetBeginTimeFromFileHeader(playfun.Reader.ActiveFileName);

                  
                    // The first file is the one named in the camera's LastFileName setting. It is
                    // reported as in progress, from the first record to now, and is not
                    // checksummed.
                    if (playfun.Reader.ActiveFileName == node.Record.Setting.LastFileName)
                    {
                        UpdateCameras(new IntegrityInformation($"[{_startExportStamp:HH:mm:ss}  - {DateTime.Now:HH:mm:ss}] " + Path.GetFileName(playfun.Reader.ActiveFileName), IntegrityInformationStatus.InProgress));
                        continue;
                    }
                    startDateNext = TimeStampN;
                    

                    // The camera's first record lies after the requested stop time, so there is
                    // nothing in range.
                    if (TimeStampM < _startExportStamp)
                    {
                        UpdateCameras(new IntegrityInformation("", IntegrityInformationStatus.Error));
                        continue;
                    }
                    prevInv = false;
                    // Walks files until it reaches the camera's last file or a file whose header
                    // begin time is at or past the stop time.
                    while (playfun.Reader.ActiveFileName != node.Record.Setting.LastFileName && startDateNext < _stopExportStamp)
                    {
                        if (ct.IsCancellationRequested)
                            break;
                        TimeStart = playfun.Reader.GetBeginTimeFromFileHeader(playfun.Reader.ActiveFileName);
                        TimeStop = playfun.Reader.GetEndTimeFromFileHeader(playfun.Reader.ActiveFileName);
                        // PAK cameras read the file from inside the PAK container; other cameras
                        // open it directly, read-only.
                        FileStream FilBuf = node is PlayerChannelPAK
                            ? new PAKstream((playfun.Reader as PlayerPAKreader).PakFile, playfun.Reader.ActiveFileName)
                            : new FileStream(playfun.Reader.ActiveFileName, FileMode.Open, FileAccess.Read);

                        FilBuf.Seek(0, SeekOrigin.Begin);
                     
                  
                        // Skips the first 100 bytes and folds the next 49,999,900 into the sum one
                        // byte at a time. It then rewinds and folds the first 100 bytes last.
                        // Exactly 50,000,000 reads are folded in that order.
                        var determSumBefore = 0;
                        for (int j = 0; j < 100; j++)
                        {
                            FilBuf.ReadByte();
                        }
                        determSumBefore = 0;


                        for (int j = 0; j < 49999900; j++)
                        {
                            var inByteBuf = new byte[1];
                            inByteBuf[0] = (byte)FilBuf.ReadByte();

                            determSumBefore = ArrayFunctions.RecorderCheckSum(determSumBefore, inByteBuf);
                        }
                        FilBuf.Position = 0;
                        for (int j = 0; j < 100; j++)
                        {
                            var inByteBuf = new byte[1];
                            inByteBuf[0] = (byte)FilBuf.ReadByte();

                            determSumBefore = ArrayFunctions.RecorderCheckSum(determSumBefore, inByteBuf);
                        }
                      
                        fileName = playfun.Reader.ActiveFileName;
                        if (FilBuf is PAKstream pak)
                            pak.ClosePAK();
                        else
                            FilBuf.Close();
                        // Taken before SetNextStream, so the stop-time test in the loop condition
                        // uses the begin time of the file just checked.
                        startDateNext = playfun.Reader.GetBeginTimeFromFileHeader(fileName);

                        
                       
                       
                        int checkSumBefore = (int)playfun.Reader.GetChecksumFromFileHeader(playfun.Reader.ActiveFileName);

                        try
                        {
                            // A failure to advance is ignored; the unchanged file name detected
                            // below then ends the loop.
                            playfun.Reader.SetNextStream();
                        }
                        catch (Exception ex)
                        {
                            
                        }
                        
                        // The reader did not move to another file, so the remaining span is
                        // reported as in progress and this camera is finished.
                        if (fileName == playfun.Reader.ActiveFileName)
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStop:HH:mm:ss}  - {DateTime.Now:HH:mm:ss}] " + Path.GetFileName(playfun.Reader.ActiveFileName), IntegrityInformationStatus.InProgress));
                            break;
                        }
                       
                      
                        // Read from the header of the file the reader has just moved to, after
                        // SetNextStream.
                        int checkSumAfter = (int)playfun.Reader.GetChecksumFromFileHeader(playfun.Reader.ActiveFileName);
                        // Both header times missing ends this camera's walk without a status line
                        // for the file.
                        if (TimeStart == DateTime.MinValue && TimeStop == DateTime.MinValue)
                            break;
                        // Equal sums give Ok. A zero stored checksum gives Error and sets prevInv.
                        // A mismatch right after a zero gives Error and clears it. Any other
                        // mismatch is reported as Overwriting. For example, checksums 0 then 5
                        // (not matching) give Error, Error.
                        if (determSumBefore == checkSumAfter)
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStart:HH:mm:ss} - {TimeStop:HH:mm:ss}] " + Path.GetFileName(fileName), IntegrityInformationStatus.Ok));
                            prevInv = false;
                        }
                        else if (checkSumAfter == 0)
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStart:HH:mm:ss} - {TimeStop:HH:mm:ss}] " + Path.GetFileName(fileName), IntegrityInformationStatus.Error));
                            prevInv = true;

                        }
                        else if (prevInv)
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStart: HH:mm:ss} - {TimeStop:HH:mm:ss}] " + Path.GetFileName(fileName), IntegrityInformationStatus.Error));
                            prevInv = false;
                        }
                        else
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStart:HH:mm:ss} - {TimeStop:HH:mm:ss}] " + Path.GetFileName(fileName), IntegrityInformationStatus.Overwriting));
                        }
                        // After advancing, reaching the file now being recorded adds its
                        // in-progress line and ends this camera.
                        if (playfun.Reader.ActiveFileName == node.Record.Setting.LastFileName)
                        {
                            UpdateCameras(new IntegrityInformation($"[{TimeStop:HH:mm:ss} - {DateTime.Now:HH:mm:ss} ] " + Path.GetFileName(playfun.Reader.ActiveFileName), IntegrityInformationStatus.InProgress));
                            break;
                        }
                      
                    }

                
            }
        }
        catch (Exception ex)
        {
            // The camera being checked shows the failure; the cameras after it are not checked.
            UpdateCameras(new IntegrityInformation("", IntegrityInformationStatus.UnknownError));
        }
        finally
        {
            // Runs even after cancellation or an exception, so the caller always gets a final
            // report at 100 percent and the job is removed.
            CompleteReport();
            OnCompleted?.Invoke();
        }
      
    }

    public IntegrityReport Report => _report;

    /// <summary>
    /// The same report instance is published on every update, not a copy.
    /// </summary>
    void CompleteReport(bool done = false)
    {
        _report.Progress = 100;
         
        if (UpdateReport != null)
            UpdateReport.Invoke(_report);
    }
    void UpdateCameras(IntegrityInformation item)
    {
        // Details go to the camera added most recently.
        var lastOrDefault = _report?.Cameras?.LastOrDefault();
        lastOrDefault?.Details.Add(item);

        // Uses integer division. With 3 cameras, 100 / 3 = 33, so the second camera gives 2 × 33 −
        // 33 = 33. With one camera it gives 0.
        total = StreamIndex * (100 / _nodes.Count) - (100 / _nodes.Count);
        // Values outside 0 to 99 become 0; otherwise the truncated total is used.
        _report.Progress = (int)(total + rest) < 0 || (int)(total + rest) >= 100
                ? 0
                : (int)total;
        if (UpdateReport != null)
            UpdateReport.Invoke(_report);
    }
}
