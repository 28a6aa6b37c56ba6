/*
 * Streams buffered audio and video frames through named pipes into an external FFmpeg process,
 * which writes one part of an export file. Feed fills two lists under a shared lock and blocks
 * when they grow too large. Once more than 200 video frames have arrived, or CompleteExportProcess
 * is called, the engine estimates the input parameters, opens the pipes, builds the FFmpeg command
 * line and starts the process. One background task per pipe drains its list into that pipe, and
 * another task parses FFmpeg's stderr for progress. Every way of stopping ends in TerminateExport,
 * which is guarded by the Terminated state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;

namespace VideoExportEngine
{
    public class VideoExportEngine : IVideoExportEngine
    {
        /// <summary>
        /// This path is relative to the application base directory, which ConfigureFFMpegProcess
        /// puts in front of it.
        /// </summary>
        private const string FFMPEGPATH = "FFmpeg\\ffmpeg";
        internal VideoExportState CurrentState { get; private set; }

        /// <summary>
        /// Feed blocks while the audio list holds more than this many frames.
        /// </summary>
        private const int audioBufferLimit = 20000;
        /// <summary>
        /// Feed blocks while more than this many video frames are buffered; WaitForTheBufferToEmpty
        /// also uses this value as a 500 ms polling interval.
        /// </summary>
        private const int videoBufferLimit = 500;
        /// <summary>
        /// FFmpeg starts once more than this many video frames are buffered, so the frame rate and
        /// codec can be estimated from them.
        /// </summary>
        private const int minVideoFrameCountToRunExport = 200;

        /// <summary>
        /// The audio pipe task sets this after FFmpeg connects; TerminateExport waits up to one
        /// second for it before closing the audio stream.
        /// </summary>
        private bool _audioPipeActivated = false;
        private Process _ffMpegProcess;
        private StreamWriter _audioStreamWriter;
        private StreamWriter _videoStreamWriter;
        private StreamReader _stdError;


        private NamedPipeServerStream _audioPipeServer;
        private NamedPipeServerStream _videoPipeServer;


        /// <summary>
        /// Pending frames in arrival order: Feed appends, the pipe workers remove index 0, and both
        /// do so under _sync.
        /// </summary>
        private List<IExportFrame> _audioBuffer;
        private List<IExportFrame> _videoBuffer;

        /// <summary>
        /// Each name is generated per export with a GUID; the audio name stays null when audio is
        /// disabled.
        /// </summary>
        private string _audioPipeName;
        private string _videoPipeName;

        /// <summary>
        /// Set to the same path that is passed to FFmpeg as the output file.
        /// </summary>
        public string CurrentFileName { get; private set; }


        /// <summary>
        /// Null until initialization runs; being non-null marks initialization as done, and the
        /// pipe workers wait for it.
        /// </summary>
        private VideoInputConfiguration _videoInputConfiguration;
        /// <summary>
        /// Null until initialization; afterwards an AudioCodec of none makes Feed discard audio
        /// frames.
        /// </summary>
        private AudioInputConfiguration _audioInputConfiguration;

        /// <summary>
        /// This object is shared with the caller, and ConfigureInputParams may overwrite its
        /// AudioCodec with aac for mp4 output.
        /// </summary>
        private readonly OutputConfiguration _outputConfiguration;
        /// <summary>
        /// The export window; its length in seconds is the denominator of the progress percentage.
        /// </summary>
        private readonly DateTime _from;
        private readonly DateTime _to;
        private readonly Action<double> _progressUpdater;
        /// <summary>
        /// Added to the output file name as _part&lt;n&gt;.
        /// </summary>
        private readonly int _part;
        private readonly Action<EventCallback> _eventCallback;

        /// <summary>
        /// A percentage computed from FFmpeg's time= output in RunExport.
        /// </summary>
        internal double CurrentProgress { get; private set; }

        #region ISO Export

        /// <summary>
        /// Rejects the pak container; nothing starts here, because FFmpeg is launched lazily from
        /// Feed or CompleteExportProcess.
        /// </summary>
        public VideoExportEngine(OutputConfiguration outputConfig, DateTime from, DateTime to, Action<double> progressUpdater, int part, Action<EventCallback> eventCallback)
        {
            if (outputConfig.Container == Container.pak) throw new ArgumentException("Not supported container");

            _audioBuffer = new List<IExportFrame>();
            _videoBuffer = new List<IExportFrame>();

            _progressUpdater = progressUpdater;
            _part = part;
            _eventCallback = eventCallback;

            _outputConfiguration = outputConfig;
            _from = from;
            _to = to;
            ChangeState(VideoExportState.Starting);
        }

        /// <summary>
        /// The most recently written audio and video frames; the gap between their timestamps
        /// decides whether extra audio is written.
        /// </summary>
        private IAudioExportFrame _lastAudioFrame = null;
        private IVideoExportFrame _lastVideoFrame = null;
        /// <summary>
        /// Estimated from buffered audio before initialization; zero turns off missing-frame
        /// generation and prevents its division by zero.
        /// </summary>
        private short _audioFrameRate;

        /// <summary>
        /// Guards both lists between Feed and the pipe workers.
        /// </summary>
        private object _sync = new object();

        /// <summary>
        /// Set by CompleteExportProcess; it lets a pipe worker terminate the export once both lists
        /// have drained.
        /// </summary>
        private bool _isAllMediaSent = false;



        /// <summary>
        /// Video frames go to the video list; any other frame goes to the audio list, unless audio
        /// is already configured as none, in which case the list is emptied and the frame dropped.
        /// After the lock is released the caller may block for back-pressure. Any call made while
        /// more than 200 video frames are buffered tries to start FFmpeg, which happens only once.
        /// </summary>
        public void Feed(IExportFrame frame)
        {
            if (frame == null) return;

            lock (_sync)
            {
                if (frame is IVideoExportFrame)
                    _videoBuffer.Add(frame);
                else
                {
                    // This also covers audio that was disabled because fewer than 30 audio frames
                    // were buffered at initialization.
                    if (_audioInputConfiguration != null && _audioInputConfiguration.AudioCodec == AudioCodec.none)
                    {
                        _audioBuffer.Clear();
                        return;
                    }

                    _audioBuffer.Add(frame);
                }
                    
            }

            // May throw if the export terminates while the caller is waiting.
            WaitIfBufferLimitReached();

            if (IsBufferReached(_videoBuffer, minVideoFrameCountToRunExport))
                InitializeExportIfNotInitialized();
            
        }

        /// <summary>
        /// Terminates only if the export has not already terminated; TerminateExport checks this as
        /// well.
        /// </summary>
        public void Abort()
        {
            if (CurrentState != VideoExportState.Terminated)
                TerminateExport("Abort command was called by user");
        }

        /// <summary>
        /// Starts FFmpeg even if 200 or fewer video frames have arrived, then flags that all media
        /// is sent, so a pipe worker terminates the export once both lists drain. It waits up to 10
        /// seconds for that, plus a stability wait if video frames remain. It returns false after
        /// terminating when the 10 seconds were exceeded; otherwise it terminates if still needed
        /// and returns true. The FFmpeg Exited event also calls this method.
        /// </summary>
        public bool CompleteExportProcess()
        {
            InitializeExportIfNotInitialized();


            _isAllMediaSent = true;
            DateTime accTime = DateTime.Now;

            // Polls every 20 ms; the loop ends when any path sets Terminated, or after 10 seconds.
            while (CurrentState == VideoExportState.Started && accTime.AddSeconds(10) > DateTime.Now)
                Thread.Sleep(20);

            if (_videoBuffer.Count > 0)
            {
                WaitForTheBufferToEmpty();
            }
            
            // Time is measured from accTime, so time spent in WaitForTheBufferToEmpty counts
            // toward the 10-second limit.
            if (accTime.AddSeconds(10) < DateTime.Now)
            {
                if (CurrentState != VideoExportState.Terminated)
                    TerminateExport("Compete process took too long and timeouted");
               return false;
            }
            else
            {
                if (CurrentState != VideoExportState.Terminated)
                    TerminateExport(" Complete export process was stopped correctly");
                return true;
            }
        }

        /// <summary>
        /// Returns once the video count stays the same across one 500 ms sleep, so frames may still
        /// remain. Example: 40 frames, then 12, then 12 again returns after two sleeps.
        /// </summary>
        private void WaitForTheBufferToEmpty()
        {
            int currentVideoFrameOnTheBuffer = _videoBuffer.Count;
            Thread.Sleep(videoBufferLimit);

            while (currentVideoFrameOnTheBuffer != _videoBuffer.Count)
            {
                Console.WriteLine("Buffer is decreasing " + _videoBuffer.Count);
                currentVideoFrameOnTheBuffer = _videoBuffer.Count;
                Thread.Sleep(videoBufferLimit);
            }
        }

        /// <summary>
        /// Back-pressure for Feed: polls every 10 ms while there are more than 500 video or 20000
        /// audio frames. It throws if the export reaches Terminated in the meantime, because the
        /// workers then no longer drain the lists.
        /// </summary>
        private void WaitIfBufferLimitReached()
        {
            while(IsBufferReached(_videoBuffer, videoBufferLimit) || IsBufferReached(_audioBuffer, audioBufferLimit))
            {
                Thread.Sleep(10);
                Console.WriteLine("Buffer limit reached - video:" + _videoBuffer.Count + "  audio:" + _audioBuffer.Count);
                if (CurrentState == VideoExportState.Terminated)
                    throw new Exception("Export aborted cause async video and audio");
            }
        }

        /// <summary>
        /// Uses a strict greater-than: with a limit of 200, the 201st frame triggers.
        /// </summary>
        private bool IsBufferReached(List<IExportFrame> buffer, int limit) => buffer.Count > limit;

        /// <summary>
        /// The order matters: the audio rate must be estimated before ConfigureInputParams sets
        /// _audioInputConfiguration, and the pipe names must exist before the FFmpeg arguments are
        /// built. Skipped once configured or after termination.
        /// </summary>
        private void InitializeExportIfNotInitialized()
        {
            if (_videoInputConfiguration == null && CurrentState != VideoExportState.Terminated)
            {
                ExportHelpers.CreateDirectoryIfNotExist(_outputConfiguration.FilePath);
                CalculateAudioFrameRate();
                ConfigureInputParams();
                ConfigurePipes();
                ConfigureFFMpegProcess();
                RunExport();
            }
        }

        private void CalculateAudioFrameRate()
        {
            // Needs at least three audio frames; otherwise _audioFrameRate stays zero.
            if (_audioBuffer.Count > 2 && _audioInputConfiguration == null)
                _audioFrameRate =  ExportHelpers.EstimateFrameRate(_audioBuffer);
        }

        /// <summary>
        /// Estimates the input settings from what is buffered at this point. The video frame rate
        /// comes from all buffered video frames (0 if there are none) and the codec from the first
        /// one (copy if none). The audio codec and sampling rate come from the first audio frame,
        /// defaulting to none and 8000, and channels are fixed at 1.
        /// </summary>
        private void ConfigureInputParams()
        {
            _videoInputConfiguration = new VideoInputConfiguration();
            _videoInputConfiguration.FrameRate = _videoBuffer.Count() == 0 ? (short)0 : ExportHelpers.EstimateFrameRate(_videoBuffer.Take(_videoBuffer.Count).ToList());
            _videoInputConfiguration.VideoCodec = !(_videoBuffer.FirstOrDefault() is IVideoExportFrame) ? VideoCodec.copy : (_videoBuffer.First() as IVideoExportFrame).VideoCodec;

            _audioInputConfiguration = new AudioInputConfiguration();
            _audioInputConfiguration.AudioCodec = !(_audioBuffer.FirstOrDefault() is IAudioExportFrame) ? AudioCodec.none : (_audioBuffer.First() as IAudioExportFrame).AudioCodec;
            _audioInputConfiguration.SamplingRate = !(_audioBuffer.FirstOrDefault() is IAudioExportFrame) ? 8000 : (_audioBuffer.First() as IAudioExportFrame).SamplingRate;
            _audioInputConfiguration.Channels = 1;

            // Fewer than 30 audio frames disable audio for the whole export; Feed then drops any
            // later audio frames.
            if(_audioBuffer.Count < 30)
            {
                _audioInputConfiguration.AudioCodec = AudioCodec.none;
                _audioBuffer.Clear();
            }

            // An mp4 output with audio forces aac as the output audio codec.
            if (_outputConfiguration.Container == Container.mp4 && _audioInputConfiguration.AudioCodec != AudioCodec.none)
                _outputConfiguration.AudioCodec = AudioCodec.aac;
        }

        /// <summary>
        /// Builds the FFmpeg command line, which reads raw video and optional audio from the named
        /// pipes. Example: 25 fps h264 input, no audio, mp4, file name cam and part 2 give -y -r 25
        /// -f h264 -i with the video pipe path, then -c:v, -f mp4 -r 25, and an output path ending
        /// in cam_part2.mp4.
        /// </summary>
        private void ConfigureFFMpegProcess()
        {
            var ffMpegFullPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + FFMPEGPATH;

            var ffMpegConfig = new ProcessStartInfo(ffMpegFullPath);
            // Standard error must be redirected because RunExport reads the progress lines from
            // it.
            ffMpegConfig.RedirectStandardInput = true;
            ffMpegConfig.RedirectStandardOutput = true;
            ffMpegConfig.RedirectStandardError = true;
            ffMpegConfig.UseShellExecute = false;
            ffMpegConfig.WindowStyle = ProcessWindowStyle.Hidden;
            ffMpegConfig.CreateNoWindow = true;

            string audioInput = "";
            // Adds -vtag hev1 -strict -2 only when the first buffered video frame is hevc and the
            // container is avi.
            string strictPram = !(_videoBuffer.FirstOrDefault() == null || (_videoBuffer.FirstOrDefault() as IVideoExportFrame).VideoCodec != VideoCodec.hevc || _outputConfiguration.Container != Container.avi) ? " -vtag hev1 -strict -2" : "";


            // The audio input uses the codec name as the raw format, together with the sampling
            // rate and channel count, and reads from the audio pipe.
            if (_audioInputConfiguration.AudioCodec != AudioCodec.none)
                audioInput = " -f " + Enum.GetName(typeof(AudioCodec), _audioInputConfiguration.AudioCodec) + " -ar " + _audioInputConfiguration.SamplingRate + " -ac " + _audioInputConfiguration.Channels + " -i \\\\.\\pipe\\" + _audioPipeName + " -c:a " + _outputConfiguration.AudioCodec.ToString();

            ffMpegConfig.Arguments =  " -y"+ 
                                      " -r " + _videoInputConfiguration.FrameRate + 
                                      " -f " +  Enum.GetName(typeof(VideoCodec), _videoInputConfiguration.VideoCodec) + 
                                      " -i " + @"\\.\pipe\" + _videoPipeName + audioInput + 
                                      " -c:v " + _outputConfiguration.VideoCodec.ToString() + strictPram +                                      
                                      " -f " + _outputConfiguration.Container.ToString() +
                                      " -r "+_videoInputConfiguration.FrameRate+" \"" + _outputConfiguration.FilePath + "\\" + _outputConfiguration.FileName + "_part" + _part + "." + _outputConfiguration.Container.ToString()  + "\"";


            CurrentFileName = _outputConfiguration.FilePath + "\\" + _outputConfiguration.FileName + "_part" + _part + "." + _outputConfiguration.Container.ToString();
            

            _ffMpegProcess = new Process();
            _ffMpegProcess.StartInfo = ffMpegConfig;
            // Exited calls CompleteExportProcess, so an FFmpeg exit runs the normal completion and
            // termination path.
            _ffMpegProcess.EnableRaisingEvents = true;
            _ffMpegProcess.Exited += (s, e) => CompleteExportProcess();
        }

        /// <summary>
        /// Creates a pipe server with the given name and blocks until FFmpeg connects, then wraps
        /// the pipe in a writer; callers write through BaseStream.
        /// </summary>
        private StreamWriter GetStreamWriterFromPipe(NamedPipeServerStream pipeServer, string pipeName)
        {
            pipeServer = new NamedPipeServerStream(pipeName);
            pipeServer.WaitForConnection();
            Console.WriteLine("### " + pipeName + " connection established");
            return new StreamWriter(pipeServer);
        }

        /// <summary>
        /// Each pipe gets its own task, which waits for FFmpeg to connect and then drains its list;
        /// the audio pipe exists only when audio is enabled.
        /// </summary>
        private void ConfigurePipes()
        {
            if (_audioInputConfiguration.AudioCodec != AudioCodec.none)
                _audioPipeName = "audioPipe-" + Guid.NewGuid().ToString();

            _videoPipeName = "videoPipe-" + Guid.NewGuid().ToString();

            Task.Factory.StartNew(() =>
            {
                _videoStreamWriter = GetStreamWriterFromPipe(_videoPipeServer, _videoPipeName);
                FeedingPipeWorker(_videoStreamWriter, _videoPipeName, _videoBuffer);
            });

            if (_audioInputConfiguration.AudioCodec != AudioCodec.none)
                Task.Factory.StartNew(() =>
                {
                    _audioStreamWriter = GetStreamWriterFromPipe(_audioPipeServer, _audioPipeName);
                    // Tells TerminateExport that the audio writer exists and can be closed.
                    _audioPipeActivated = true;
                    FeedingPipeWorker(_audioStreamWriter, _audioPipeName, _audioBuffer);
                });
        }

        /// <summary>
        /// Runs until Terminated. It takes the head frame under _sync and records it as the last
        /// audio or video frame, then writes the bytes outside the lock so a blocking pipe write
        /// does not hold up Feed. Any exception terminates the export. It sleeps 10 ms only while
        /// its list is empty.
        /// </summary>
        private void FeedingPipeWorker(StreamWriter streamWriter, string pipeName,List<IExportFrame> feedBuffer)
        {

            
            while (CurrentState != VideoExportState.Terminated)
            {
                try
                {
                    List<byte> payload = null;
                    // Waits for initialization before draining.
                    if (feedBuffer.Count > 0 && _videoInputConfiguration != null)
                    {
                        IExportFrame frameToBeDeleted = null;

                        lock (_sync)
                        {
                            payload = feedBuffer[0].Payload.ToList();
                            DateTime currentTimeStamp = feedBuffer[0].TimeStamp;
                            frameToBeDeleted = feedBuffer[0];

                            // Recorded before the write, so IsMissingFramesDetected compares this
                            // frame with the latest video frame.
                            if (feedBuffer[0] is IAudioExportFrame)
                                _lastAudioFrame = (IAudioExportFrame)feedBuffer[0];
                            else
                                _lastVideoFrame = (IVideoExportFrame)feedBuffer[0];

                            feedBuffer.RemoveAt(0);

                            Console.WriteLine(pipeName + " ## Payload Buffer state: " + (feedBuffer.Count > 0 ? feedBuffer.Count.ToString() : " empty") + " Time stamp: " + currentTimeStamp.ToString("H:mm:ss fff"));
                        }
                        
                        if (payload != null)
                        {
                            if (IsMissingFramesDetected(frameToBeDeleted))
                                GenerateMissingAudioFrames(streamWriter, payload, frameToBeDeleted);

                            streamWriter?.BaseStream?.Write(payload.ToArray(), 0, payload.Count());
                            Console.WriteLine(pipeName + "## Feeded ");
                        }
                    }
                }
                catch (Exception ex)
                {
                    TerminateExport("Exception durring feeding pipe " + ex.ToString());
                }

                // Either worker may end the export once completion was requested, both lists are
                // empty and the state is Started.
                if (_isAllMediaSent && _videoBuffer.Count == 0 && _audioBuffer.Count == 0 && CurrentState == VideoExportState.Started)
                    TerminateExport("all media sent, all buffers empty");

                if (feedBuffer.Count == 0)
                    Thread.Sleep(10);
            }
        }

        /// <summary>
        /// True for an audio frame when both kinds of frame have been written, _audioFrameRate is
        /// known, and the last audio timestamp is later than the last video one with a Milliseconds
        /// component above 100. Example: audio 0.25 s after video gives 250, which triggers.
        /// </summary>
        private bool IsMissingFramesDetected(IExportFrame frame) => _audioFrameRate != 0 && frame != null && frame is IAudioExportFrame && _lastAudioFrame != null
                                                                      && _lastVideoFrame != null && _lastAudioFrame.TimeStamp > _lastVideoFrame.TimeStamp && 
                                                                    (_lastAudioFrame.TimeStamp - _lastVideoFrame.TimeStamp).Milliseconds > 100;

        /// <summary>
        /// Writes extra copies of the latest audio payload, one per audio frame period, before the
        /// frame itself. Example: at 50 frames per second the period is 1000/50 = 20 ms, so a 250
        /// ms component gives 12 copies by integer division. Errors are only logged.
        /// </summary>
        private void GenerateMissingAudioFrames(StreamWriter streamWriter, List<byte> payload, IExportFrame frame)
        {
            try
            {
                int videoFrame = 1000 / _audioFrameRate;
                int missingFrame = (_lastAudioFrame.TimeStamp - _lastVideoFrame.TimeStamp).Milliseconds / videoFrame;

                Console.WriteLine("missing frames:" + missingFrame);
                for (int i = 0; i < missingFrame; i++)
                    streamWriter?.BaseStream?.Write(_lastAudioFrame.Payload.ToArray(), 0, payload.Count());
            }
            catch (Exception ex)
            {
                Console.WriteLine("generate missing frames exception:" + ex?.ToString());
            }

        }

        /// <summary>
        /// Starts FFmpeg and moves to Started. A background task then reads stderr lines until the
        /// process exits or is cleared, turning each time= value into a percentage. Example:
        /// time=00:01:30.00 in a 300-second window gives 90 / 300 × 100 = 30.
        /// </summary>
        private void RunExport()
        {
            _ffMpegProcess.Start();
            _stdError = _ffMpegProcess.StandardError;
            ChangeState(VideoExportState.Started);
            int delayIndicator = 0;

            Task.Run(async () =>
            {
                string previousTime = "";

                while (_ffMpegProcess != null && !_ffMpegProcess.HasExited)
                {
                    try
                    {
                        string message = await _stdError.ReadLineAsync();

                        if (message != null)
                        {
                            Console.WriteLine(">>>>>>>" + message);

                            if (message.Contains("frame") && message.Contains("time"))
                            {
                                var timeStampIndex = message.IndexOf("time=");
                                // Requires 16 characters (time=hh:mm:ss.ff) starting at the index.
                                if (message.Length > timeStampIndex + 16)
                                {
                                    var time = message.Substring(timeStampIndex, 16);

                                    var t = time.Replace("time=", "");
                                    TimeSpan parseTime = new TimeSpan();
                                    // A parse failure leaves parseTime at zero, so that line
                                    // reports 0 progress.
                                    try { parseTime = TimeSpan.ParseExact(t, @"hh\:mm\:ss\.ff", null); }
                                    catch (Exception ex) { Debug.WriteLine("Blad parsowania " + t + " " + ex.ToString()); }

                                    CurrentProgress = (parseTime.TotalSeconds / (_to - _from).TotalSeconds) * 100;
                                    _progressUpdater?.Invoke(CurrentProgress);

                                    // Counts consecutive lines with the same time; more than 30
                                    // means the output time stopped advancing, and the export is
                                    // terminated.
                                    if (previousTime == time)
                                    {
                                        delayIndicator++;
                                    }
                                    else
                                        delayIndicator = 0;

                                    if (delayIndicator > 30)
                                        TerminateExport("repeated time on output, buffer is repeating the same time");

                                    previousTime = time;

                                }
                            }
                        }
                    }
                    catch(OverflowException ex)
                    {
                        Console.WriteLine("Parse time error " + ex?.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any other error ends the progress loop and terminates the export unless
                        // it has already terminated.
                        if (CurrentState != VideoExportState.Terminated)
                            TerminateExport("Exception in progress running loop " + ex.ToString());
                        break;
                    }

                    if (CurrentProgress > 0)
                        Console.WriteLine("#### #### Progress: " + CurrentProgress);
                    // Limits the loop to one line per 100 ms.
                    Thread.Sleep(100);
                }
            });
        }

        #endregion

        private void ChangeState(VideoExportState state)
        {
            CurrentState = state;
            Console.WriteLine("Video export state changed into " + Enum.GetName(typeof(VideoExportState), state));
        }


        /// <summary>
        /// Only when audio is enabled: polls every 10 ms for up to one second until the audio pipe
        /// task has connected, and logs a timeout otherwise.
        /// </summary>
        private void WaitForAudioPipeInitialization()
        {
            if (_audioInputConfiguration.AudioCodec != AudioCodec.none)
            {
                DateTime current = DateTime.Now;
                bool timeouted = false;

                while (!_audioPipeActivated && !timeouted)
                {
                    Thread.Sleep(10);
                    timeouted = current.AddSeconds(1) < DateTime.Now;
                }

                if (timeouted)
                    Console.WriteLine("Audio pipe initialization timeouted");
            }
        }

        /// <summary>
        /// Returns at once if already terminated. The state becomes Terminated first so the worker
        /// and wait loops stop. The video pipe is then closed so FFmpeg reaches end of input, and
        /// the audio pipe is closed once it has had up to a second to connect. A one-second pause
        /// comes before the buffers are cleared and the pipes closed.
        /// </summary>
        private void TerminateExport(string reason)
        {
            if (CurrentState == VideoExportState.Terminated) return;
            Console.WriteLine("Video Export is terminating because: " + reason);

            ChangeState(VideoExportState.Terminated);

            _videoStreamWriter?.BaseStream.Close();

            WaitForAudioPipeInitialization();

            _audioStreamWriter?.BaseStream.Close();

            Thread.Sleep(1000);
            Console.WriteLine("Video Export finished");

            _audioBuffer?.Clear();
            _videoBuffer?.Clear();

            _audioPipeServer?.Close();

            _videoPipeServer?.Disconnect();
            _videoPipeServer?.Close();
            _videoPipeServer?.Dispose();
            _stdError?.Close();
            var exited = false;

            try
            {
                if (_ffMpegProcess != null)
                {
                    // FFmpeg gets 5 seconds to exit on its own before it is killed.
                    exited = _ffMpegProcess.WaitForExit(5000);

                    if (!exited)
                        _ffMpegProcess?.Kill();

                    _ffMpegProcess?.Close();
                    _ffMpegProcess?.Dispose();
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("FFmpeg wait for exit exception " + ex.ToString());
            }
            // Clearing the process also ends the progress loop in RunExport.
            _ffMpegProcess = null;
            GC.Collect();
            // Reports 100 whenever termination gets this far, including after aborts and errors.
            _progressUpdater?.Invoke(100);
        }

    }
}
