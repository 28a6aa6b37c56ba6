/*
 * Drives an export engine of type T and splits its output into numbered parts. Each engine is
 * created through Activator with the output configuration, a start time, the end time, the
 * progress callback, the part number and the event callback, so T needs a public constructor
 * taking those arguments in that order. Feed passes frames on after starting a new part when the
 * video or audio codec changes or the running length or size passes the configured limits. Every
 * finished part's file name goes into FileList. With a dump path the constructor replays that dump
 * instead; with dump creation on, frames go to a file rather than to the engine.
 */
using System;
using System.IO;
using System.Linq;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;
using System.Collections.Generic;

namespace VideoExportEngine
{
    public class VideoExport<T> where T : IVideoExportEngine
    {
        private readonly OutputConfiguration _outputConfig;
        private readonly DateTime _from;
        private readonly DateTime _to;
        private readonly Action<double> _progressUpdater;
        /// <summary>
        /// When true, Feed only saves frames to the dump and never reaches the engine.
        /// </summary>
        private readonly bool _createDumpFile;

        private readonly Action<EventCallback> _eventCallback;

        /// <summary>
        /// Engine for the current part; replaced on each split and left null when the constructor
        /// replays a dump.
        /// </summary>
        private IVideoExportEngine _videoExportEngine;

        public string Version = "1.1.15";

        public VideoExport(OutputConfiguration outputConfig, DateTime from, DateTime to, Action<double> progressUpdater,
            bool createDumpFile = false, string dumpFilePath = "", Action<EventCallback> eventCallback = null)
        {
            _outputConfig = outputConfig;
            _from = from;
            _to = to;
            _progressUpdater = progressUpdater;
            _createDumpFile = createDumpFile;

            this._eventCallback = eventCallback;

            // Part numbering starts at 1 and rises by one per split.
            this._part = 1;
            _lastVideoFrame = null;
            _currentFrameTime = 0;
            _currentVideoSize = 0;
            _lastAudioFrame = null;

            // Dump path is the output folder and name with a .raw extension, joined with a
            // backslash.
            _fileManager = new TestFileManager(outputConfig, outputConfig.FilePath+"\\"+outputConfig.FileName+".raw", from, to);
            FileList = new List<string>();
            // Picks the first drive whose name appears in the output path root; stays null if none
            // match, and the disk check then finds no shortage.
            _drive = DriveInfo.GetDrives().Where(d => Path.GetPathRoot(outputConfig.FilePath).Contains(d.Name)).FirstOrDefault();

            // Replay runs synchronously on a separate export that the file manager builds, so this
            // instance gets no engine of its own; otherwise the first part's engine covers the
            // whole range from _from to _to.
            if (dumpFilePath != "") _fileManager.RunFeedingFromFile(dumpFilePath, outputConfig.FileName, outputConfig.FilePath, outputConfig.Container);
            else _videoExportEngine = (IVideoExportEngine) Activator.CreateInstance(typeof(T), _outputConfig, _from, _to, _progressUpdater, _part, eventCallback);
            // The dump header is written after the engine is set up; in dump mode the engine
            // exists but Feed never reaches it.
            if(createDumpFile) _fileManager.CreateDumpFile();
            // The error check runs first and aborts the engine below 16 GB; the warning check then
            // fires below 20 GB, so a drive with 10 GB free raises both events.
            CheckHddAvailableSpaceError();
            CheckHddAvailableSpaceWarning();
        }

        /// <summary>
        /// Per-frame duration in whole milliseconds; stays 0 until SetFPS runs, and then video
        /// frames add nothing to the length count.
        /// </summary>
        private int _singleFrameTimeInMiliSeconds;
        /// <summary>
        /// Length of the current part, counted as frames times frame duration rather than from
        /// timestamps.
        /// </summary>
        private double _currentFrameTime;
        /// <summary>
        /// Bytes of video payload in the current part.
        /// </summary>
        private long _currentVideoSize;

        /// <summary>
        /// Integer division truncates: 25 fps gives 40 ms and 30 fps gives 33 ms; zero or negative
        /// falls back to 40 ms.
        /// </summary>
        public void SetFPS(short fps)
        {
            if (fps > 0)
                _singleFrameTimeInMiliSeconds = 1000 / fps;
            else _singleFrameTimeInMiliSeconds = 40;
        }

        /// <summary>
        /// File names of finished parts in order, filled by splits and by CompleteExportProcess.
        /// </summary>
        public List<string> FileList { get; set; }


        public void Feed(IExportFrame frame)
        {
            // Only the error threshold is checked per frame; the warning is raised once, from the
            // constructor.
            CheckHddAvailableSpaceError();

            if (_createDumpFile) _fileManager.SaveFrame(frame);
            else
            {
                if (frame is IVideoExportFrame)
                {
                    // Counters include the current frame before the detectors compare them with
                    // the limits.
                    _currentFrameTime += _singleFrameTimeInMiliSeconds;
                    if(frame.Payload!=null)  _currentVideoSize += frame.Payload.Length;
                    // Detectors run in this order and each may start a new part; the last-frame
                    // fields are updated only afterwards, so codec checks compare with the
                    // previous frame.
                    VideoCodecChangeDetector((IVideoExportFrame)frame);
                    LengthDetector((IVideoExportFrame)frame);
                    SizeDetector((IVideoExportFrame)frame);
                    
                    _lastVideoFrame = (IVideoExportFrame) frame;
                }

                if (frame is IAudioExportFrame)
                {
                    AudioCodecChangeDetector((IAudioExportFrame)frame);
                    _lastAudioFrame = (IAudioExportFrame) frame;
                }

                // The frame is fed after any split, so the frame that triggered it opens the new
                // part.
                _videoExportEngine.Feed(frame);
            }
        }

        private void CheckHddAvailableSpaceError()
        {
            if (ExportHelpers.AvailableDiskSpaceInGB(_drive) < 16)
            {
                _eventCallback?.Invoke(new EventCallback{ Code = EventCode.NotEnoughSpaceOnHDD, Type = EventType.Error, Details  = "Available space on drive "+_drive?.Name+" is "+ExportHelpers.AvailableDiskSpaceInGB(_drive)});
                Abort();
            }
        }
        private void CheckHddAvailableSpaceWarning()
        {
            if (ExportHelpers.AvailableDiskSpaceInGB(_drive) < 20)
            {
                _eventCallback?.Invoke(new EventCallback { Code = EventCode.NotEnoughSpaceOnHDD, Type = EventType.Warning, Details = "Available space on drive " + _drive?.Name + " is " + ExportHelpers.AvailableDiskSpaceInGB(_drive) });
            }
        }

        public void Abort()
        {
            _videoExportEngine?.Abort();
        }

        
        /// <returns>If the file is not corrupted returns true</returns>
        public bool CompleteExportProcess()
        {
            // Closes the dump writer if one was opened, then finishes the current engine and
            // records its file name; with no engine, as after a replay, the result is false.
            _fileManager?.CloseFile();
            bool ret = false;
            if (_videoExportEngine != null)
            {
                ret = _videoExportEngine.CompleteExportProcess();
                FileList?.Add(_videoExportEngine.CurrentFileName);
            }                

            return ret;
        }

        /// <summary>
        /// A codec change splits at this frame's timestamp but leaves the length and size counters
        /// running.
        /// </summary>
        private void VideoCodecChangeDetector(IVideoExportFrame frame)
        {
            if (_lastVideoFrame != null && _lastVideoFrame.VideoCodec != frame.VideoCodec)
            {
                this._splitStamp = frame.TimeStamp;
                SplitRecordings();
            }
        }

        /// <summary>
        /// Example: a 10-minute limit is 600000 ms; at 40 ms per frame the 15001st frame reaches
        /// 600040, which splits, and the counter restarts at 40 for that frame.
        /// </summary>
        private void LengthDetector(IVideoExportFrame frame)
        {
            if (_outputConfig.MaxSingleFileLengthInMinutes != 0 && this._currentFrameTime > _outputConfig.MaxSingleFileLengthInMinutes * 60 * 1000)
            {
                _currentFrameTime = this._singleFrameTimeInMiliSeconds;
                this._splitStamp = frame.TimeStamp;
                SplitRecordings();
            }
        }

        /// <summary>
        /// The MB limit is a long, so the byte limit is computed in 64 bits: 100 MB gives 104857600
        /// bytes. After a split the counter holds just this frame's payload, which starts the new
        /// part.
        /// </summary>
        private void SizeDetector(IVideoExportFrame frame)
        {
            if (_outputConfig.MaxSingleFileSizeInMB != 0 && this._currentVideoSize > _outputConfig.MaxSingleFileSizeInMB * 1024 * 1024)
            {
                this._currentVideoSize = frame.Payload.Length;
                this._splitStamp = frame.TimeStamp;
                SplitRecordings();
            }
        }

        /// <summary>
        /// Audio codec changes split too; audio frames never touch the length or size counters.
        /// </summary>
        private void AudioCodecChangeDetector(IAudioExportFrame frame)
        {
            if (_lastAudioFrame != null && _lastAudioFrame.AudioCodec != frame.AudioCodec)
            {
                this._splitStamp = frame.TimeStamp;
                SplitRecordings();
            }
        }

        private int _part;
        /// <summary>
        /// Start time handed to the next part's engine; a detector sets it just before calling
        /// SplitRecordings.
        /// </summary>
        private DateTime _splitStamp;
        private IVideoExportFrame _lastVideoFrame;
        private IAudioExportFrame _lastAudioFrame;
        private TestFileManager _fileManager;
        private DriveInfo _drive;

        /// <summary>
        /// Finishes the current part and records its name, then creates the next engine numbered
        /// one higher, covering from the split timestamp to the original end time.
        /// </summary>
        private void SplitRecordings()
        {
            _videoExportEngine.CompleteExportProcess();
            FileList.Add(_videoExportEngine.CurrentFileName);

            this._part++;
            this._videoExportEngine = (IVideoExportEngine) Activator.CreateInstance(typeof(T), _outputConfig, _splitStamp, _to, _progressUpdater, _part, _eventCallback);
        }
    }
}
