/*
 * Exports a chosen time range of one camera's recording into an AVI file, with an optional audio
 * track that is first written to a sibling WAV file and added to the AVI at the end. Most
 * configuration setters take effect only while no worker thread exists. StartExport runs
 * ExportProcess on a background thread, which calls the setup and writing methods in a fixed
 * order: check and delete the output files, position the reader, find a full frame, create the
 * decoder and video stream, write a 25-frame intro, write the recording in 40 ms steps, write a
 * 25-frame ending, then close and add the audio. The reader item, decoder, AVI manager, video
 * stream, WAV writer and audio queue are fields shared across those steps. The worker publishes
 * progress through fields that the GUI reads through properties, and StopExport clears runProcess,
 * which the long loops poll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Quasaren.Globalizator;
using Quasaren.Common.Static;

namespace Quasaren.AVIExport.AviExport_Engine
{
    /// <summary>
    /// One instance runs at most one export at a time, because StartExport refuses to start while
    /// thr is set, and thr is cleared only by BrokenExportSetValue, FinishExport or StopExport.
    /// </summary>
    public class AviExport : Quasaren.Common.Interfaces.IAviExport, Quasaren.Common.Interfaces.IInit
    {
        /// <summary>
        /// Camera whose Record bounds clamp the export range; its Device and the camera itself are
        /// also passed to every log entry, so an export needs it set.
        /// </summary>
        private Common.Interfaces.Devices.ICamera selectCameraChanel = null;
        /// <summary>
        /// Source of all frame reads through its Reader and of the device and name text drawn in
        /// the frame description.
        /// </summary>
        private Common.Interfaces.Devices.IVirtualCamera virtualCamera = null;
        private Common.Base.Time.Day oneDay;
        private DateTime selectedDay;
        private Common.Base.Time.Sec[] seconds;        
        private DateTime recordFrom;
        private DateTime recordTo;
        /// <summary>
        /// Range actually exported; VideoLenghtSec, the planned frame count and the intro text are
        /// all derived from these two values.
        /// </summary>
        private DateTime exportFrom;
        private DateTime exportTo;
        /// <summary>
        /// Timestamp of the frame most recently written by WriteVideo, exposed read-only for
        /// progress display.
        /// </summary>
        private DateTime videoFrameTime;

        private string operationDescription;
        
        /// <summary>
        /// Worker thread; being non-null both blocks the configuration setters and makes IsRuning
        /// report true.
        /// </summary>
        private System.Threading.Thread thr;

        /// <summary>
        /// Single item that the reader refills in place through ref calls, so it always reflects
        /// the reader's current position; seek methods and WriteVideo read its flags and timestamp
        /// after each call.
        /// </summary>
        private Quasaren.Common.Interfaces.NBuffer.IDataItem data;
        /// <summary>
        /// Decoder that turns frame payloads into bitmaps; StartExport creates one and
        /// InitializeDecoder replaces it with a fresh one for each export.
        /// </summary>
        private Codecs.AvDecoder dec;

        private AviFile.AviManager am = null;
        private AviFile.VideoStream vs = null;       
        private AviFile.AudioStream audioS = null;
       
        /// <summary>
        /// Frame being written in the current 40 ms slot; frameNext holds the already decoded
        /// following frame, so each slot only swaps them and decodes one new frame.
        /// </summary>
        private Bitmap frameCurrent;
        private Bitmap frameNext;

        private WaveIO wav;

        private Common.Base.DataStream.DataFrame wavFrame;
        /// <summary>
        /// PCM frames read while seeking video, kept with their timestamps so WriteVideo can write
        /// them about one second behind the video clock.
        /// </summary>
        private Queue<MyPair> wavFrameQueue;
       
        /// <summary>
        /// Parsed PCM frame whose header sets the silence buffer length in InitializeAudioStream;
        /// SetFullFrame replaces it with the latest real PCM frame it passes.
        /// </summary>
        private Common.Base.DataStream.DataFrame sampleWavFrame;

        /// <summary>
        /// Silence buffer: 4096 zero bytes at construction, resized to the PCM header's DataLength
        /// once audio is initialized so silence frames match real ones in size.
        /// </summary>
        private byte[] wavEmptyFrame;

        private DateTime currentDateTime;

        private int selectHour = -1;
        private int selectedMin = -1;
        private int selectedSec = -1;
        private string filePath = "";
        private int minuteCount = 0;
        private int secoundCount = 0;

        private bool addDataTime = true;
        private bool addCameraDescription = true;
        private bool addAudioStream = true;
        private bool addMotiondetected = true;

        private bool rotate180 = false;

        private Font currentFont = null;

        /// <summary>
        /// Frame number shown to the GUI; WriteVideo sets it to the loop index plus 101.
        /// </summary>
        private int videoFrameNr = 0;
        
        /// <summary>
        /// Frame size taken from the first full frame's video header and passed to every decode
        /// call.
        /// </summary>
        private int frameWidth = 0;
        private int frameheight = 0;

        //status
        private bool runProcess = false;
        private bool isPause = false;

        private double procent = 0;

        private PixelFormat pixelFormat;

        /// <summary>
        /// Starts at tick 0, so the motion overlay stays hidden until a motion-detected item has
        /// been read.
        /// </summary>
        private DateTime lastMotionDetectedFrame = new DateTime(0);

        /// <summary>
        /// Starts at 1; InitializeVideoStream sets it to 25 * (VideoLenghtSec + 8), and it is the
        /// divisor of every progress percentage and of LeaveTime.
        /// </summary>
        private int MaxVideoFrame = 1;

        /// <summary>
        /// Default interface texts; the constructor hands this instance to
        /// Globalizator.TranslateStrings before any of them is used.
        /// </summary>
        private string text_VideoFrom = "Video from: ";
        private string text_VideoTo = "Video to: ";
        private string text_MadeBy = "Made by: ";
        
        private string text_StartingExport = "Starting export.";
        private string text_ExportingIntrudoction = "Exporting intrudoction.";
        private string text_ExportingVideoAndAudio = "Exoprting video and audio.";
        private string text_FinishingExport = "Finishing export.";
        private string text_ExportSuccesfull = "Export sucessfull.";
        private string text_ExportBroken = "Export broken.";

        private string text_ErrorThisNameFileExist = "Error. This name file exist.";
        private string text_ErrorCantFindFullFrame = "Error. Can't find full frame.";
        private string text_ErrorDecoderInitialize = "Error. Can't initialize decoder.";

        private string text_BeginingExportToAviFile = "Begining export to avi file: ";
        private string text_BeginedExportToAviFile = "Begined export to avi file: ";
        private string text_BrekenExportToAviFile = "Broken export to avi file: ";
        private string text_FinishExportToAviFile = "Finish export to avi file: ";

        private string text_AddressIP = "Address IP: ";
        private string text_CameraName = "Camera name: ";        
        private string text_FrameNr = "Nr frame: ";

        private string text_StartInitAviExport = "Start initialize Avi Export.";
        private string text_SuccesfullInitAviExport = "Succesfull initialize Avi Export.";
        private string text_DestroyAviExpotr = "Destroy Avi Export.";
        private string text_CantDeleteThisFile = "Can't delete this file: ";
        private string text_Error = "Error";

        #region public function

        public AviExport()
        {
            // Runs before the silence buffer is built, so every text field is handled before the
            // object is used.
            Globalizator.Globalizator.TranslateStrings(this, "");
            wavEmptyFrame = new byte[4096];
            // Seeds sampleWavFrame from the zero buffer so an audio header source exists before
            // any real PCM frame is read.
            sampleWavFrame = Quasaren.Common.Base.DataStream.DataFrame.FromBinary(wavEmptyFrame);
        }

        public Common.Interfaces.Devices.ICamera SelectCameraChanel
        {
            get
            {
                return selectCameraChanel;
            }
            // Only applies when no export exists; choosing a camera clears the output path and
            // resets the export range to the RecordFrom/RecordTo values stored so far, so
            // RecordFrom and RecordTo should be set before the camera.
            set
            {
                if (thr == null)
                {
                    if (IsRuning != true)
                    {
                        selectCameraChanel = value;
                        filePath = "";
                        exportFrom = recordFrom;
                        exportTo = recordTo;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new Bitmap copied from the camera's full-size image for the current user's
        /// group, or null when the camera is not a picture source or returns no image.
        /// </summary>
        public Bitmap GetImage()
        {
            if (selectCameraChanel is Common.Interfaces.IPictureSource)
            {
                System.Drawing.Image image;
                image = ((Common.Interfaces.IPictureSource)selectCameraChanel).GetImage(Common.Enums.ImageSize.FULL, Common.Root.BaseQuasarenRoot.UserManager.CurrentGroup);
                if (image != null)
                {
                    return new Bitmap(image);
                }
            }

            return null;
        }

        public Common.Interfaces.Devices.IVirtualCamera VirtualCamera
        {
            get
            {
                return virtualCamera;
            }
            // Like most configuration setters here, the value is ignored while an export thread
            // exists.
            set
            {
                if (thr == null)
                {
                    virtualCamera = value;
                }
            }
        }
        
        public Common.Base.Time.Day OneDay
        {
            get
            {
                return oneDay;
            }
            set
            {
                if (thr == null)
                {
                    oneDay = value;
                }
            }
        }
        
        public int SelectHour
        {
            get
            {
                return selectHour;
            }
            set
            {
                if (thr == null)
                {
                    selectHour = value;
                }
            }
        }
        
        public int SelectedMin
        {
            get
            {
                return selectedMin;
            }
            set
            {
                if (thr == null)
                {
                    selectedMin = value;
                }
            }
        }
        
        public int SelectedSec
        {
            get
            {
                return selectedSec;
            }
            set
            {
                if (thr == null)
                {

                    selectedSec = value;
                }
            }

        }
        
        public DateTime SelectedDay
        {
            get
            {
                return selectedDay;
            }
            set
            {
                if (thr == null)
                {
                    selectedDay = value;
                }
            }
        }
        
        /// <summary>
        /// Stored only through this property; the export itself reads the range from exportFrom and
        /// exportTo.
        /// </summary>
        public Common.Base.Time.Sec[] Seconds
        {
            get
            {
                return seconds;
            }
            set
            {
                if (thr == null)
                {
                    seconds = value;
                }
            }
        }

        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                if (thr == null)
                {
                    filePath = value;                    
                }
            }
        }
        
        public int MinuteCount
        {
            get
            {
                return minuteCount;
            }
            set
            {
                if (thr == null)
                {
                    minuteCount = value;
                }
            }
        }

        /// <summary>
        /// Becomes the export start the next time a camera is selected.
        /// </summary>
        public DateTime RecordFrom
        {
            get
            {
                return recordFrom;
            }
            set
            {
                if (thr == null)
                {
                    recordFrom = value;
                }
            }
        }
        
        public DateTime RecordTo
        {
            get
            {
                return recordTo;
            }
            set
            {
                if (thr == null)
                {
                    recordTo = value;
                }
            }
        }

        /// <summary>
        /// Applies at most one correction per call because of the else-if chain. Example with a
        /// record from 10:00 to 11:00: exportFrom 09:50 becomes 10:00; exportFrom 10:30 with
        /// exportTo 10:20 moves exportTo to 10:30. It runs inside the getter, so reading ExportFrom
        /// can change both fields.
        /// </summary>
        private void CheckExportFrom()
        {
            if (selectCameraChanel!=null)
            {
                if (exportFrom < selectCameraChanel.Record.RecordFrom)
                {
                    exportFrom = selectCameraChanel.Record.RecordFrom;
                }
                else if (exportFrom > selectCameraChanel.Record.RecordTo)
                {
                    exportFrom = selectCameraChanel.Record.RecordTo;
                }
                else if (exportFrom > exportTo)
                {
                    exportTo = new DateTime(exportFrom.Ticks);
                }
            }
        }

        public DateTime ExportFrom
        {
            get
            {
                CheckExportFrom();

                return exportFrom;
            }
            // Out-of-range values snap to the camera's record bounds; without a camera any value
            // is stored unchanged.
            set
            {
                if (thr == null)
                {
                    if (selectCameraChanel!=null)
                    {
                        if (value < selectCameraChanel.Record.RecordFrom)
                        {
                            exportFrom = selectCameraChanel.Record.RecordFrom;
                        }
                        else if (value > selectCameraChanel.Record.RecordTo)
                        {
                            exportFrom = selectCameraChanel.Record.RecordTo;
                        }
                        else
                        {
                            if (value > exportTo)
                            {
                                exportTo = new DateTime(exportFrom.Ticks);
                            }
                            exportFrom = value;
                        }
                    }
                    else
                    {
                        exportFrom = value;
                    }
                }
            }
        }

        /// <summary>
        /// Clamps exportTo down to the record end, or else raises it to exportFrom. Example: record
        /// ending at 11:00 and exportTo 11:15 gives 11:00; exportFrom 10:30 and exportTo 10:20
        /// gives 10:30. Called from the getter, so a read can modify the field.
        /// </summary>
        private void CheckExportTo()
        {
            if (selectCameraChanel !=null)
            {
                if (exportTo > selectCameraChanel.Record.RecordTo)
                {
                    exportTo = selectCameraChanel.Record.RecordTo;
                }
                else if (exportTo < exportFrom)
                {
                    exportTo = new DateTime(exportFrom.Ticks);
                }
            }
        }

        public DateTime ExportTo
        {
            get
            {
                CheckExportTo();

                return exportTo;
            }
            // With a camera, values after the record end become RecordTo and values before
            // exportFrom become exportFrom; without a camera the value is stored as given.
            set
            {
                if (thr == null)
                {
                    if (selectCameraChanel!=null)
                    {
                        if (value > selectCameraChanel.Record.RecordTo)
                        {
                            exportTo = selectCameraChanel.Record.RecordTo;
                        }
                        else if (value < exportFrom)
                        {
                            exportTo = new DateTime(exportFrom.Ticks);
                        }
                        else exportTo = value;
                    }
                    else
                    {
                        exportTo = value;
                    }
                }
            }
        }
        
        public int SecoundCount
        {
            get
            {
                return secoundCount;
            }
            set
            {
                if (thr == null)
                {
                    secoundCount = value;
                }
            }
        }      

        public Bitmap ActualyBitmap
        {
            get
            {
                return null;
            }
        }

        public bool AddDataTime
        {
            get
            {
                return addDataTime; 
            }
            set
            {
                if (thr == null)
                {
                    addDataTime = value;
                }
            }
        }
        
        public bool AddCameraDescription
        {
            get
            {
                return addCameraDescription;
            }
            set
            {
                if (thr == null)
                {
                    addCameraDescription = value;
                }
            }
        }
        
        public bool AddAudioStream
        {
            get
            {
                return addAudioStream;
            }
            set
            {
                if (thr == null)
                {
                    addAudioStream = value;
                }
            }
        }
       
        public bool AddMotionDetected
        {
            get
            {
                return addMotiondetected;
            }
            set
            {
                if (thr == null)
                {
                    addMotiondetected = value;
                }
            }
        }
       
        public bool Rotate180
        {
            get
            {
                return rotate180;
            }
            set
            {
                if (thr == null)
                {
                    rotate180 = value;
                }
            }
        }
       
        public Font CurrentFont
        {
            get
            {
                return currentFont;
            }
            set
            {
                if (thr==null)
                {
                    currentFont = value;
                }
            }
        }

        /// <summary>
        /// Updated by the worker thread and read by the GUI without locking.
        /// </summary>
        public int VideoFrameNr
        {
            get
            {
                return videoFrameNr;
            }
        }
        
        public DateTime VideoFrameTime
        {
            get
            {
                return videoFrameTime;
            }
        }

        public string OperationDescription
        {
            get
            {
                return operationDescription;
            }
            set
            {
                if (thr==null)
                {
                    operationDescription = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Whole seconds between exportFrom and exportTo, truncated: 90.5 s gives 90.
        /// Convert.ToInt32 throws OverflowException if the span exceeds int seconds, and a negative
        /// span gives a negative count.
        /// </summary>
        private int VideoLenghtSec
        {
            get
            {
                long tt;
                tt = exportTo.Ticks - exportFrom.Ticks;
                int len;
                len = Convert.ToInt32(tt / 10000000);

                return len;
            }
        }

        /// <summary>
        /// Example: minuteCount 2 and secoundCount 5 give 125.
        /// </summary>
        private int SecCount
        {
            get
            {
                return Convert.ToInt32(minuteCount * 60 + secoundCount);
            }
        }

        /// <summary>
        /// A missing file counts as success; a failed delete shows a modal error box and returns
        /// false, so the caller stops.
        /// </summary>
        private bool DeleteFile(FileInfo fi)
        {
            if (fi.Exists == true)
            {
                try
                {
                    fi.Delete();
                }
                catch
                {                    
                    System.Windows.Forms.MessageBox.Show(text_CantDeleteThisFile + fi.FullName, text_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts only a non-empty path whose extension is exactly ".avi" (the comparison is
        /// case-sensitive, so ".AVI" fails), then deletes any existing AVI and its sibling WAV so
        /// both writers start on new files.
        /// </summary>
        private bool CheckFilePath()
        {
            if (filePath == null) return false;
            if (filePath == "") return false;
            // sprawdzenie czy istnieje:
            FileInfo fi = new FileInfo(filePath);

            // sprawdz czy rozszerzenie to AVI
            if (fi.Extension != ".avi") return false;
            // usuwanie filmu
            if (DeleteFile(fi)==false) return false;
            // usuwanie pliku dzwiekowego
            string wavPath = filePath.Replace(".avi", ".wav");
            // Replace changes every ".avi" in the path, directory names included, to ".wav" when
            // forming the audio path; the same rule is used wherever the WAV path is built.
            fi = new FileInfo(wavPath);
            if (DeleteFile(fi) == false) return false;
                       

            return true;
        }

        /// <summary>
        /// Closes a manager left from an earlier run before opening a new one on filePath, so only
        /// one AVI handle is held at a time.
        /// </summary>
        private void InitializeAviManagement()
        {
            if (am != null)
            {
                am.Close();
                am = null;
            }

            am = new  AviFile.AviManager(filePath, false);
        }

        /// <summary>
        /// Steps forward up to 8000 items until the reader reaches exportFrom, keeping the last PCM
        /// frame seen as the audio sample, then steps backward up to 200 items to land on a full
        /// frame, which the decoder needs as a start. Both loops stop as soon as runProcess is
        /// cleared. It returns false when no full frame lies within 200 items back or when the
        /// export is stopped, and on success data holds that full frame.
        /// </summary>
        private bool SetFullFrame()
        {
            if (data==null)  data = new NBuffer2.DataItem();
            // The first read happens before the loop, so the loop's checks start from the second
            // item.
            virtualCamera.Reader.GetNextFrame(ref data, DateTime.MinValue);

            for (int nr_x =0; nr_x < 8000 && runProcess == true; nr_x++)
            {
                virtualCamera.Reader.GetNextFrame(ref data, DateTime.MinValue);
                if (data.DataTimeStamp >= exportFrom)
                {
                    break;
                }
                if (data.IsPcmFrame == true)
                {
                    sampleWavFrame = Quasaren.Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
                }
            }

            for (int nr_x = 0; nr_x < 200 && runProcess == true; nr_x++)
            {
                virtualCamera.Reader.GetPrevFrame(ref data);
                if (data.IsFullFrame == true)
                {
                    return true;
                }
                else if (data.IsPcmFrame == true)
                {
                    sampleWavFrame = Quasaren.Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
                }
            }
            
            return false;
        }

        /// <summary>
        /// Reads the frame size from the full frame's video header, creates a new decoder and
        /// decodes that frame into frameCurrent. The size check runs after decoding, so a zero or
        /// negative size is reported as a decoder failure. The non-short-circuit | evaluates both
        /// comparisons.
        /// </summary>
        private bool InitializeDecoder()
        {
            Common.Base.DataStream.DataFrame fr = Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
            // sprawdzamy rozmiar
            Common.Base.DataStream.HeadFrameVideo hfv;
            hfv = (Common.Base.DataStream.HeadFrameVideo)fr.head;

            frameheight = hfv.Resolution.Height;
            frameWidth = hfv.Resolution.Width;

            dec = new Codecs.AvDecoder();
            frameCurrent = dec.DecodeVideo(fr.head.FrameType, fr.data, frameWidth, frameheight);

            if (frameWidth <= 0 | frameheight <= 0) return false;

            return true;
        }

        /// <summary>
        /// Paints the intro image over frameCurrent in place, so later copies of frameCurrent carry
        /// it, then opens the video stream with a copy of that frame. Example: a 60 s range gives
        /// MaxVideoFrame = 25 * 68 = 1700.
        /// </summary>
        private bool InitializeVideoStream()
        {
            Graphics g = Graphics.FromImage(frameCurrent);
            g.DrawImage(Quasaren.AVIExport.AviExport_Engine.Properties.Resources.VideoIntrudoction, 0, 0, frameWidth, frameheight);
            

            vs = am.AddVideoStream(true, 25, CopyBitmap(frameCurrent), windowsHandle);
            nrVideoFrame = 1;
            
            MaxVideoFrame = 25 * (VideoLenghtSec + 8);
            

            return true;
        }

        /// <summary>
        /// Called lazily by the first audio write, not by ExportProcess. It disables audio when
        /// there is no sample frame, opens the WAV file with a length of (VideoLenghtSec + 8) *
        /// 4096 * 8 bytes (60 s gives 2,228,224), sizes silence to the sample header's DataLength
        /// and creates the queue, whose capacity of 35 is only an initial size.
        /// </summary>
        private bool InitializeAudioStream()
        {
            if (sampleWavFrame == null)
            {
                addAudioStream = false;
                return false;
            }

            wav = new WaveIO();
            Quasaren.Common.Base.DataStream.HeadFrameAudio hfa = new Common.Base.DataStream.HeadFrameAudio(sampleWavFrame.head);
            int lenFile = (VideoLenghtSec + 8) * 4096 * 8;
            wav.Open(filePath.Replace(".avi",".wav"), 4096, 1, 16000, lenFile, 16);
            isInitializeWav = true;

            wavEmptyFrame = new byte[hfa.DataLength];

            wavFrameQueue = new Queue<MyPair>(35);

            return true;

        }
        
        /// <summary>
        /// Writes 25 copies of frameCurrent, which already carries the intro image, with a silver
        /// box listing the range and version, then eight silence audio frames. That keeps the ratio
        /// of eight audio frames per 25 video frames used throughout the export.
        /// </summary>
        private bool WriteIntrudoction()
        {
            
            int mul = 1;

            int videoFrame = 25 * mul;
            int audioFrames = 8 * mul;

            Bitmap tmp = CopyBitmap(frameCurrent);

            // cos se przyklada:
            Graphics g = Graphics.FromImage(tmp);
            // Box 5 px from the left and 100 px above the bottom, 20 px narrower than the frame
            // and 80 px tall.
            Rectangle rect = new Rectangle(5, tmp.Height - 100, tmp.Width - 20, 80);
            g.FillRectangle(Brushes.Silver, rect);
            g.DrawRectangle(Pens.White, rect);
            // CurrentFont must be set before export; if it is null this throws, and
            // ExportProcess's first catch then closes and deletes the files.
            Font fnt = new Font(CurrentFont.FontFamily, 13);
            // Goes through the ExportFrom and ExportTo getters, so the dates shown are the clamped
            // values.
            string s = text_VideoFrom + ExportFrom.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
            s += text_VideoTo + ExportTo.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
            s += text_MadeBy + " " + Common.Static.Version.GetVersion();
            g.DrawString(s, fnt, Brushes.Black, rect);

            for (int nr_x = 0; nr_x < videoFrame; nr_x++)
            {
                Bitmap bmp = CopyBitmap(tmp);

                if (EasyAddVideoFrame2(bmp) == false) return false;
                // Integer division before the value is stored as double: with MaxVideoFrame 1700,
                // nr_x 24 gives 2400 / 1700 = 1.
                procent = (nr_x * 100 / MaxVideoFrame);
                nrVideoFrame = nr_x;
            }
            if (addAudioStream == true)
            {
                for (int nr_x = 0; nr_x < audioFrames; nr_x++)
                    AddNullWavFrame(null);
            }
            return true;
        }

        /// <summary>
        /// Clears frameCurrent, paints the ending image, writes 25 video frames and eight silence
        /// frames. Any exception inside is caught and the method still returns true, so
        /// ExportProcess moves on to FinishExport.
        /// </summary>
        private bool WriteEnding()
        {
            try
            {
                int mul = 1;

                int videoFrame = 25 * mul;
                int audioFrames = 8 * mul;

                Graphics g = Graphics.FromImage(frameCurrent);
                g.Clear(Color.Black);
                g.DrawImage(Quasaren.AVIExport.AviExport_Engine.Properties.Resources.calsavex_the_end, 0, 0, frameCurrent.Width, frameCurrent.Height);

                // Progress continues from the last 25 planned frames: with 1700 planned, limit is
                // 1675 and the final iteration gives (1699 * 100) / 1700 = 99.
                int limit = MaxVideoFrame - videoFrame;

                for (int nr_x = 0; nr_x < videoFrame; nr_x++)
                {
                    Bitmap bmp = CopyBitmap(frameCurrent);


                    if (EasyAddVideoFrame2(bmp) == false) return false;
                    procent = ((limit + nr_x) * 100 / MaxVideoFrame);
                }
                if (addAudioStream == true)
                {
                    for (int nr_x = 0; nr_x < audioFrames; nr_x++)
                        AddNullWavFrame(null);
                }
            }
            catch
            { }
            return true;
        }


        /// <summary>
        /// Advances up to 100 items until a video frame is current. Items passed on the way still
        /// count: PCM frames are queued with their timestamps when audio is on, and motion items
        /// update lastMotionDetectedFrame. It returns false after 100 items without video.
        /// </summary>
        private bool GetNextVideoFrame()
        {
            for (int nr_x = 0; nr_x < 100; nr_x++)
            {
                virtualCamera.Reader.GetNextFrame(ref data, DateTime.MinValue);
                if (data.IsVideoFrame == true) return true;

                // dodanie ramki danych pcm
                if (addAudioStream == true)
                {
                    if (data.IsPcmFrame == true)
                    {
                        Common.Base.DataStream.DataFrame frame;
                        frame = Common.Base.DataStream.DataFrame.FromBinary(data.Buff);

                        AddNewElementToQueue(frame, data.DataTimeStamp);
                    }
                }
                // motion detected
                if (data.IsMotionDetectedFrame == true)
                {
                    lastMotionDetectedFrame = data.DataTimeStamp;
                }

            }
            return false;
        }

        /// <summary>
        /// Moves forward until an item's timestamp reaches exportFrom (true) or exportTo (false).
        /// Unlike the other seek loops it has no iteration cap; it ends only on one of those
        /// timestamps. After SetFullFrame, data sits on a full frame at or before exportFrom, so
        /// this usually leaves that frame and GoToFullFrame must search forward again.
        /// </summary>
        private bool GoTo_ExportFrom_Frame()
        {
            int count = 0;
            for (; data.DataTimeStamp < exportTo ; count++)
            {
                if (data.DataTimeStamp >= exportFrom)
                {
                    return true;
                }
                virtualCamera.Reader.GetNextFrame(ref data, DateTime.MinValue);
            }

            return false;
        }
           
        /// <summary>
        /// Checks the current item before reading, so a full frame that is already current is kept;
        /// otherwise it looks at most 99 further items.
        /// </summary>
        private bool GoToFullFrame()
        {
            for (int nr_x = 0; nr_x < 100; nr_x++)
            {
                if (data.IsFullFrame == true) return true;
                virtualCamera.Reader.GetNextFrame(ref data, DateTime.MinValue);
            }
            return false;
        }

        /// <summary>
        /// A queued PCM frame paired with the timestamp it carried in the recording.
        /// </summary>
        class MyPair
        {
            public Common.Base.DataStream.DataFrame Buff;
            public DateTime Satmp;
        }

        private void AddNewElementToQueue(Common.Base.DataStream.DataFrame buff, DateTime stamp)
        {
            MyPair mp = new MyPair();
            mp.Buff = buff;
            mp.Satmp = stamp;
            wavFrameQueue.Enqueue(mp);
        }

        /// <summary>
        /// Lazy-initialization flag for the WAV writer; BrokenExportSetValue and FinishExport reset
        /// it so the next export opens a new WAV file.
        /// </summary>
        private bool isInitializeWav = false;

        /// <summary>
        /// Writes the given bytes, or silence when null; WriteVideo passes the previous audio frame
        /// so a gap repeats the last sound rather than inserting silence.
        /// </summary>
        private void AddNullWavFrame(byte[] last)
        {
            if (isInitializeWav == false)
            {
                InitializeAudioStream();
            }
            if (last != null)
            {
                wav.AddPcmFrame(last);
            }
            else
            {
                wav.AddPcmFrame(wavEmptyFrame);
            }
        }

        /// <summary>
        /// Remembers the frame in wavFrame and writes its payload, opening the WAV file first if
        /// needed.
        /// </summary>
        private void AddWavFrame(Common.Base.DataStream.DataFrame buff)
        {
            if (buff != null)
            {
                wavFrame = buff;
            }
            if (isInitializeWav == false)
            {
                InitializeAudioStream();
            }
            wav.AddPcmFrame(buff.data);
        }

        /// <summary>
        /// Adds a 24bpp copy without any overlay; used for intro and ending frames.
        /// </summary>
        private bool EasyAddVideoFrame2(Bitmap tmp)
        {
            bool ret;
            ret = true;
            Bitmap tmp2 = CopyBitmap(tmp);
            if (vs.AddFrame(tmp2) == false)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Paints the intro image over the given bitmap in place and adds it to the stream.
        /// </summary>
        private bool AddNullVideoFrame2(Bitmap tmp)
        {
            Graphics g = Graphics.FromImage(tmp);
            g.DrawImage(Quasaren.AVIExport.AviExport_Engine.Properties.Resources.VideoIntrudoction, 0, 0, tmp.Width, tmp.Height);

            return vs.AddFrame(tmp);
        }

        /// <summary>
        /// Set to 1 when the stream opens and then to the last intro index.
        /// </summary>
        private int nrVideoFrame = 0;

        /// <summary>
        /// Builds three lines: device, camera name and the stream's frame count at the moment of
        /// reading. It is read twice per overlay, and the frame number grows as frames are added,
        /// for example "Nr frame: 300" after 300 frames.
        /// </summary>
        private string Description
        {
            get
            {
                string description = "";

                description = text_AddressIP + virtualCamera.BaseCamera.Device.ToString() + Environment.NewLine;
                description += text_CameraName + virtualCamera.BaseCamera.Name + Environment.NewLine;
                description +=  text_FrameNr + vs.CountFrames.ToString() + Environment.NewLine;

                return description;
            }
        }

        /// <summary>
        /// Requires at least width * height * 3 bytes, otherwise returns null, and copies the bytes
        /// unchanged into a 24bpp bitmap.
        /// </summary>
        private Bitmap BitsToBitmapRGB24(byte[] bytes, int width, int height)
        {
            // uwaga! nie jest robiona zadna konwersja RGB-> RGB
            if (bytes.GetLength(0) < width * height * 3)
            {
                return null;
            }

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData tmpBmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, bmp.PixelFormat);
            
            // A stride equal to the row length allows one block copy; otherwise rows are padded to
            // 4-byte boundaries and are copied one by one. Example: width 10 gives 30 bytes per
            // row and stride 32, so row y is read from offset y * 30 and written to Scan0 + 32 *
            // y.
            if (tmpBmpData.Stride == width*3)
            {
                Marshal.Copy(bytes, 0, tmpBmpData.Scan0, width * height * 3);
            }
            else
            {
                // 4 bajty wyrownania!
                for (int y = 0; y < bmp.Height; y++)
                {
                    IntPtr ptr = new IntPtr(tmpBmpData.Scan0.ToInt64() + (long)tmpBmpData.Stride * y);
                    Marshal.Copy(bytes, y * bmp.Width * 3, ptr, bmp.Width * 3);
                }
            }

            bmp.UnlockBits(tmpBmpData);
            return bmp;
        }

        /// <summary>
        /// Redraws the source into a new 24bpp bitmap, converting any pixel format; the caller owns
        /// the returned bitmap.
        /// </summary>
        private Bitmap CopyBitmap(Bitmap bmpSrc)
        {
            Bitmap bmp = new Bitmap(bmpSrc.Width, bmpSrc.Height, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(bmpSrc, new Point(0, 0));
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Copies Stride * Height raw bytes from the source and rebuilds a 24bpp bitmap through
        /// BitsToBitmapRGB24; null input gives null.
        /// </summary>
        private Bitmap CopyBitmapOld(Bitmap bmpSrc)
        {
            if (bmpSrc == null) return null;            

            Bitmap bmpret = null;

            Rectangle rect = new Rectangle(0, 0, bmpSrc.Width, bmpSrc.Height);
            BitmapData tmpBmpData = bmpSrc.LockBits(rect, ImageLockMode.ReadWrite, bmpSrc.PixelFormat);
            IntPtr ptr = tmpBmpData.Scan0;

            int noBytes = tmpBmpData.Stride * bmpSrc.Height;
            byte[] bmpBytes = new byte[noBytes];

            Marshal.Copy(ptr, bmpBytes, 0, noBytes);

            bmpSrc.UnlockBits(tmpBmpData);
            bmpret = BitsToBitmapRGB24(bmpBytes, bmpSrc.Width, bmpSrc.Height);

            return bmpret;
        }

        /// <summary>
        /// Created on the first AddVideoFrame2 call and kept for the life of the instance: a
        /// translucent white fill and centred text layout for the overlay boxes.
        /// </summary>
        SolidBrush solidBrush = null;
        StringFormat stringFormat = null;

        /// <summary>
        /// Composes one recorded frame and appends it. A null input is replaced by the no-video
        /// image at the captured size. The frame is copied to 24bpp, drawn into bmp2, optionally
        /// rotated, and the enabled overlays are drawn. It returns false only when the inner
        /// drawing fails or the stream rejects the frame; any exception escaping the whole body
        /// makes it return true, so WriteVideo carries on.
        /// </summary>
        private bool AddVideoFrame2(Bitmap tmp, DateTime stamp, bool AllowRotate)
        {
            try
            {
                if (tmp == null)
                {
                    Bitmap bmtmp = new Bitmap(width, height, pixelFormat);
                    Graphics gmtmp = Graphics.FromImage(bmtmp);
                    gmtmp.Clear(Color.Black);
                    gmtmp.DrawImage(Quasaren.AVIExport.AviExport_Engine.Properties.Resources.novideo, 0, 0, width, height);
                    tmp = bmtmp;
                }

                bool ret;
                ret = true;

                // brush do opisu filmiku
                if (solidBrush == null)
                {
                    solidBrush = new SolidBrush(Color.FromArgb(90, 255, 255, 255));

                }
                // string format do opisu filmiku
                if (stringFormat == null)
                {
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                }

                Bitmap bmp = CopyBitmap(tmp);
                // bmp2 keeps the input's pixel format while bmp is always 24bpp, so the pixel
                // tests below run on the 24bpp copy.
                Bitmap bmp2 = new Bitmap(tmp.Width, tmp.Height, tmp.PixelFormat);

                try
                {
                    Graphics g2 = Graphics.FromImage(bmp2);
                    if (bmp.PixelFormat != PixelFormat.Undefined)
                    {
                        try
                        {
                            bmp.SetPixel(0, 0, Color.Black);
                            if (bmp.GetPixel(0, 0) != Color.Blue)
                            {
                                g2.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
                            }
                        }
                        catch (Exception)
                        {
                            // If setting or reading the test pixel throws, the still-empty bmp2 is
                            // added as the frame and the overlays are skipped.
                            if (vs.AddFrame(bmp2) == false)
                            {
                                ret = false;
                            }
                            bmp.Dispose();
                            return ret;
                        }
                    }
                    bmp.Dispose();
                    g2.Dispose();
                }
                catch (Exception ex)
                {
                    // A failure here makes WriteVideo return false, which makes ExportProcess
                    // close and delete both files.
                    return false;
                }
                // Rotation needs both flags; WriteVideo passes !isNoVideo, so the no-video
                // placeholder is never rotated. The single & evaluates both operands.
                if (rotate180 == true & AllowRotate == true)
                {
                    bmp2.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }

                Graphics g = Graphics.FromImage(bmp2);

                // Timestamp box 150 x 20 px in the bottom-right corner, with hundredths of a
                // second.
                if (addDataTime == true)
                {
                    int W = 150;
                    int H = 20;
                    Rectangle rect = new Rectangle(bmp2.Width - W, bmp2.Height - H, W, H);
                    g.FillRectangle(solidBrush, rect);
                    g.DrawRectangle(Pens.Black, rect);
                    g.DrawString(stamp.ToString("yyyy-MM-dd HH:mm:ss.ff"), currentFont, Brushes.Black, rect, stringFormat);
                }

                // Shown while a motion item lies less than one second before the frame time.
                // Example: motion at 12:00:00.5 shows the icon for a frame at 12:00:01.2
                // (12:00:01.5 is later) but not at 12:00:01.5, because the comparison is strict.
                if (addMotiondetected == true & lastMotionDetectedFrame.AddSeconds(1) > stamp)
                {
                    Rectangle rectRed;
                    // Uses the width field, the size of the first decoded frame, so the icon sits
                    // 2 px from the top-right corner of frames of that size.
                    rectRed = new Rectangle(width - Properties.Resources.move_detection.Width - 2, 2, Properties.Resources.move_detection.Width, Properties.Resources.move_detection.Height);
                    g.FillRectangle(solidBrush, rectRed);
                    g.DrawImage(Properties.Resources.move_detection, rectRed);
                    g.DrawRectangle(Pens.Black, rectRed);
                }

                if (addCameraDescription == true)
                {
                    int H = 60;
                    int W = 200;
                    // Box 200 x 60 px placed 10 px from the left and bottom edges, positioned by
                    // the height field.
                    Rectangle rect2 = new Rectangle(10, height - H - 10, W, H);
                    g.FillRectangle(solidBrush, rect2);
                    if (Description != null)
                    {
                        g.DrawString(Description, currentFont, Brushes.Black, rect2);
                    }
                    g.DrawRectangle(Pens.Black, rect2);

                }

                g.Dispose();
                if (vs.AddFrame(bmp2) == false)
                {
                    ret = false;
                }
                // Forces a full collection and waits for finalizers after every frame; bitmaps and
                // graphics created per frame are not disposed explicitly elsewhere.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return ret;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces frameCurrent with the no-video image at the captured size and drops every
        /// queued PCM frame, so audio from before a gap is not written after it. If drawing throws,
        /// frameCurrent stays as it was.
        /// </summary>
        private void SetNoVideoFrameCurrent()
        {
            try
            {
                Bitmap bmtmp = new Bitmap(width, height, pixelFormat);
                Graphics gmtmp = Graphics.FromImage(bmtmp);
                gmtmp.Clear(Color.Black);
                gmtmp.DrawImage(Quasaren.AVIExport.AviExport_Engine.Properties.Resources.novideo, 0, 0, width, height);
                frameCurrent = bmtmp;

                if (wavFrameQueue != null)
                {
                    wavFrameQueue.Clear();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Size and format of the first frame decoded in WriteVideo; placeholders and overlay
        /// placement use them.
        /// </summary>
        private int width = 0;
        private int height = 0;
        /// <summary>
        /// Exposed through MaxBytesSize; 50,000,000 by default.
        /// </summary>
        private int maxBytesSize = 50000000;

        /// <summary>
        /// Writes the recording in 40 ms slots: each slot writes one frame stamped with
        /// currentDateTime, then moves both clocks 40 ms on. A slot consumes at most one source
        /// frame, when the reader's item is older than the slot's end. Example: with source frames
        /// every 100 ms, each frame repeats for two or three output frames. Running out of frames
        /// returns true, so the ending and the finish still run.
        /// </summary>
        private bool WriteVideo()
        {            
            // newDateTime is always 40 ms ahead of currentDateTime and marks the end of the
            // current slot.
            currentDateTime = exportFrom;
            DateTime newDateTime = currentDateTime.AddMilliseconds(40);
            // idz do exportFrom
            if (GoTo_ExportFrom_Frame() == false) return true;
            // szukaj do ostatniej ramki video pelnej
            if (GoToFullFrame() == false) return true;

            // pierwsza ramka video
            Quasaren.Common.Base.DataStream.DataFrame df = Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
            // After the two seeks, data holds a full frame at or after exportFrom, which is
            // decoded as the first frame.
            frameCurrent = dec.DecodeVideo(df.head.FrameType, df.data, frameWidth, frameheight);


            // data now holds the second video frame, and its timestamp decides when that frame
            // takes over in the loop.
            if (GetNextVideoFrame() == false) return true;
            // pobieranie nastepnej klatki
            Quasaren.Common.Base.DataStream.DataFrame df2 = Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
            frameNext = dec.DecodeVideo(df2.head.FrameType, df2.data, frameWidth, frameheight);
            // Silence until real audio is dequeued; if the parsed silence has no payload, 4096
            // zero bytes are used instead.
            MyPair lastWav = new MyPair();
            lastWav.Buff = Common.Base.DataStream.DataFrame.FromBinary(wavEmptyFrame);
            if (lastWav.Buff.data == null)
            {
                lastWav.Buff.data = new byte[4096];
            }


            bool isNoVideo = false;

            width = frameCurrent.Width;
            height = frameCurrent.Height;
            // Captured here because the placeholder and overlay code use these fields.
            pixelFormat = frameCurrent.PixelFormat;

            // Start of the timing used by TimeFromBegin, ProcessSecund and LeaveTime.
            startProcessDateTime = DateTime.Now;

            // Covers the planned frames minus 25 intro and 25 ending frames. Example: 1700 planned
            // gives x from 25 to 1674, which is 1650 frames or 66 s of output starting at
            // exportFrom. Clearing runProcess ends the loop after the current slot.
            for (int x = 25; x < MaxVideoFrame-25 && runProcess == true; x++)
            {
                // 1. Uaktualnij ramke jesli trzeba:
                Thread.Sleep(20);

                // False only on the first slot, so the reported frame number and time start from
                // the second frame.
                if (currentDateTime > exportFrom)
                {
                    videoFrameTime = currentDateTime;
                    videoFrameNr = x + 101;
                }
                // The reader's item is the frame held in frameNext; once its timestamp falls
                // before the slot end, it becomes current and the next video frame is read and
                // decoded.
                if (data.DataTimeStamp < newDateTime)
                { 
                    df = df2;
                                        
                    if (frameNext != null)
                    {
                        frameCurrent = frameNext;
                    }
                    if (GetNextVideoFrame() == false) return true;
                    df2 = Common.Base.DataStream.DataFrame.FromBinary(data.Buff);
                    if (df2.data != null)
                    {
                        Bitmap bTmp;
                        bTmp = dec.DecodeVideo(df2.head.FrameType, df2.data, frameWidth, frameheight);

                        try
                        {
                            // An undecodable frame repeats the current picture; a copy is stored
                            // so frameNext does not share a bitmap with frameCurrent.
                            if (bTmp == null) bTmp = frameCurrent;
                            frameNext = CopyBitmap(bTmp);
                        }
                        catch
                        {
                            frameNext = CopyBitmap(frameCurrent);
                        }
                    }
                    isNoVideo = false;
                }
                // jezeli ramka video nie przychodzi dluzej niz 5 sekund to wypusc czarnego video
                if (data.DataTimeStamp > newDateTime.AddSeconds(5) & isNoVideo == false)
                {

                    // Runs when the reader's next frame is more than 5 s ahead of the slot end, a
                    // gap in the recording: the placeholder is shown and the repeated audio is
                    // zeroed until the next frame swap clears isNoVideo. Because the frame is
                    // ahead, no swap happens until the output clock catches up.
                    SetNoVideoFrameCurrent();
                    for (int nr = 0; nr < lastWav.Buff.data.Length; nr++)
                    {
                        lastWav.Buff.data[nr] = 0;
                    }

                    isNoVideo = true;
                }

                // Frame count before the add, compared in the catch to tell whether a frame was
                // written.
                int videoFrameCount = vs.CountFrames;

                // 2. Dodawanie kolejnej ramki video

                try
                {
                    // A copy is passed so the overlays never draw on frameCurrent; a false result
                    // aborts and leads to deletion of the files.
                    if (AddVideoFrame2(CopyBitmap(frameCurrent), currentDateTime, !isNoVideo) == false) return false;
                }
                catch (Exception ex)
                {// nie udalo sie dodac ramki video
                    // jezeli z jakiejs przyczyny poprzednia ramka nie dodala sie
                    // wgranie czarnej klatki
                    if (videoFrameCount == vs.CountFrames)
                    {
                        Thread.Sleep(300);//poczekanie bo blues zatrzymal system

                        SetNoVideoFrameCurrent();

                        if (lastWav.Buff.data == null)
                        {
                            lastWav.Buff.data = new byte[4096];
                        }

                        for (int nr = 0; nr < lastWav.Buff.data.Length; nr++)
                        {
                            lastWav.Buff.data[nr] = 0;
                        }
                        isNoVideo = true;


                        if (AddVideoFrame2(frameCurrent, currentDateTime, !isNoVideo) == false) return false;
                    }
                }

                currentDateTime = newDateTime;
                newDateTime=newDateTime.AddMilliseconds(40);

                // Integer percentage: x 850 of 1700 gives 50.
                procent = ((x * 100) / MaxVideoFrame);

                // Every 25 slots, one output second, the GUI is refreshed; RefreshValues therefore
                // runs on the worker thread.
                if (x % 25 == 0)
                {
                    if (aviExport_GUI != null)
                    {
                        aviExport_GUI.RefreshValues();
                    }
                }
                
                // Once per output second, from x 150 onward because x must exceed 125. At x 150,
                // newDateTime is exportFrom + 5.08 s, since it equals exportFrom + (x - 23) * 40
                // ms after the update above.
                if (x % 25 == 0 & x>125 & addAudioStream==true)// czyli co sekunde
                {
                    //1. czyszczenie kolejki 
                    for (int nr = 0; nr < 11; nr++)
                    {
                        // Drops up to 11 heads stamped more than 2 s before the slot end; the loop
                        // only peeks, so a head that is recent enough stops all dropping for this
                        // second.
                        if (wavFrameQueue.Count > 0)
                        {
                            MyPair t = wavFrameQueue.Peek();
                            if (t.Satmp.AddSeconds(2) < newDateTime)
                            {
                                // miarka 22050/4096=5,38 dlug czekania aby audio bylo przesuniety o 2 sekundy 44 ramki
                                
                                wavFrameQueue.Dequeue();
                            }
                        }

                    }

                    // Writes eight audio frames per output second to match the intro's ratio: a
                    // queued frame at least 1 s old is written and becomes the last frame,
                    // otherwise the last frame is repeated. Example at x 150: frames stamped up to
                    // exportFrom + 4.08 s are written.
                    for (int nr = 0; nr < 8; nr++)
                    {
                        if (wavFrameQueue.Count > 0)
                        {
                            MyPair tmp = wavFrameQueue.Peek();
                            if (tmp.Satmp.AddSeconds(1) <= newDateTime)
                            {                                                                
                                lastWav = wavFrameQueue.Dequeue();
                                AddWavFrame(lastWav.Buff);  
                            }
                            else
                            {
                                AddNullWavFrame(lastWav.Buff.data);                                
                            }
                        }
                        else
                        {
                            AddNullWavFrame(lastWav.Buff.data);
                        }
                    }
                }

            }// for

            // After the loop, 16 more audio frames drain the queue up to the final slot time,
            // repeating the last frame when nothing is due.
            if (addAudioStream == true)
            {
                for (int nr2 = 0; nr2 < 16; nr2++)
                {
                    if (wavFrameQueue.Count > 0)
                    {
                        MyPair tmp = wavFrameQueue.Peek();
                        if (tmp.Satmp <= newDateTime)
                        {                            
                            lastWav = wavFrameQueue.Dequeue();                            
                            AddWavFrame(lastWav.Buff);
                        }
                        else
                        {
                            AddNullWavFrame(lastWav.Buff.data);                            
                        }
                    }
                    else
                    {
                        AddNullWavFrame(lastWav.Buff.data);
                    }
                }
            }
            
            procent = 100;

            return true;
        }

        /// <summary>
        /// Closes the WAV and AVI writers while ignoring their errors, clears the WAV flag and thr
        /// so the object can be configured and started again, and logs an error entry naming the
        /// file. The files are closed but not deleted.
        /// </summary>
        private void BrokenExportSetValue()
        {

            try
            {
                if (wav != null)
                {
                    wav.Close();
                }
            }
            catch { }
            try
            {
                if (am != null)
                {
                    am.Close();
                    am = null;
                }
            }
            catch { }

            isInitializeWav = false;
            thr = null;

            Common.Root.LogSystemObject.AddLogDevice(
                Common.Enums.LogSystem.LogType.AVIEXPORT_CAMERA_ERROR,
                 Common.Enums.LogSystem.DefaultPriority.defPriorityAVIEXPORT_CAMERA_ERROR,
                Common.Enums.LogSystem.DevTypes.AVIEXPORT,
                Common.Enums.LogSystem.Confirm.NON_CONFIRMED,
                Common.Root.BaseQuasarenRoot.CurrentLogin,
                SelectCameraChanel.Device,
                SelectCameraChanel,
                filePath);
        }

        /// <summary>
        /// The WAV must be closed before it is added, and the add must come before the AVI manager
        /// is closed, because both writes go through am. Clearing thr afterwards unlocks the
        /// setters.
        /// </summary>
        private void FinishExport()
        {
            if (addAudioStream == true)
            {
                if (wav != null)
                {
                    wav.Close();
                    am.AddAudioStream(wav.FilePath, 0);
                }
            }
            if (am != null)
            {
                am.Close();
                am = null;
            }

            isInitializeWav = false;
            thr = null;

            Common.Root.LogSystemObject.AddLogDevice(
                Common.Enums.LogSystem.LogType.AVIEXPORT_CAMERA_INFO,
                Common.Enums.LogSystem.DefaultPriority.defPriorityAVIEXPORT_CAMERA_INFO,
                Common.Enums.LogSystem.DevTypes.AVIEXPORT,
                Common.Enums.LogSystem.Confirm.NON_CONFIRMED,
                Common.Root.BaseQuasarenRoot.CurrentLogin,
                SelectCameraChanel.Device,
                SelectCameraChanel,
                Common.Static.StaticTexts.text_aviExportFinished + ": " + filePath);

        }

        /// <summary>
        /// Positions the reader at the clamped ExportFrom; each property read re-runs the clamp.
        /// </summary>
        private void InitializeReader()
        {
            VirtualCamera.InitializeReader(ExportFrom, ExportFrom.Hour, ExportFrom.Minute, ExportFrom.Second, true);
        }

        private void ShowMessage()
        {
            ErrorMessage em = new ErrorMessage();
            em.ShowDialog();
        }

        /// <summary>
        /// Closes both writers through BrokenExportSetValue first, then deletes the AVI and WAV and
        /// shows the error dialog.
        /// </summary>
        private void CloseAndRemoveFiles()
        {
            BrokenExportSetValue();
            if (filePath == null) return;
            if (filePath == "") return;
            // sprawdzenie czy istnieje:
            FileInfo fi = new FileInfo(filePath);
            DeleteFile(fi);
            // usuwanie pliku dzwiekowego
            string wavPath = filePath.Replace(".avi", ".wav");
            fi = new FileInfo(wavPath);
            DeleteFile(fi);
            
            ShowMessage();
        }

        /// <summary>
        /// The WAV was only intermediate storage; once it has been added to the AVI, the sibling
        /// file is deleted.
        /// </summary>
        private void RemoveWavFile()
        {
            string wavPath = filePath.Replace(".avi", ".wav");
            FileInfo fi = new FileInfo(wavPath);
            DeleteFile(fi);
        }

        

        /// <summary>
        /// Runs the phases in order on the worker thread. Setup failures end the export: path and
        /// seek or decoder errors close the files without deleting them, while exceptions or a
        /// failed intro delete them. Exceptions in the video or ending phases only set BithError,
        /// so a partial AVI still gets an ending, is finished and receives a checksum, and the
        /// status reads broken.
        /// </summary>
        private void ExportProcess()
        {

            procent = 0;
            // runProcess stays true after the worker finishes normally; only StopExport clears it.
            runProcess = true;

            // Collects exceptions from the video, ending and finish phases without stopping the
            // later phases.
            bool BithError = false;

            try
            {
                Common.Root.LogSystemObject.AddLogDevice(
                    Common.Enums.LogSystem.LogType.AVIEXPORT_CAMERA_INFO,
                    Common.Enums.LogSystem.DefaultPriority.defPriorityAVIEXPORT_CAMERA_INFO,
                    Common.Enums.LogSystem.DevTypes.AVIEXPORT,
                    Common.Enums.LogSystem.Confirm.NON_CONFIRMED,
                    Common.Root.BaseQuasarenRoot.CurrentLogin,
                    SelectCameraChanel.Device,
                    SelectCameraChanel,
                    Common.Static.StaticTexts.text_aviExportStarted + ": " + filePath);

                // Also fails for a missing or non-".avi" path or an undeletable old file, all
                // reported with the same text.
                if (CheckFilePath() == false)
                {
                    operationDescription = text_ErrorThisNameFileExist;
                    BrokenExportSetValue();
                    return;
                }

                InitializeReader();
                // osczednosciowy export
                operationDescription = text_StartingExport;
                InitializeAviManagement();
                // The AVI file already exists at this point, so this failure leaves the closed,
                // empty file on disk.
                if (SetFullFrame() == false) 
                {
                    operationDescription = text_ErrorCantFindFullFrame;
                    BrokenExportSetValue();
                    return;

                }
                if (InitializeDecoder() == false) 
                {
                    operationDescription = text_ErrorDecoderInitialize;
                    BrokenExportSetValue();
                    return;
                }
                // Its result is not checked; it always returns true.
                InitializeVideoStream();
                operationDescription = text_ExportingIntrudoction;
                Common.Root.LogSystemObject.AddLogDevice(
                    Common.Enums.LogSystem.LogType.AVIEXPORT_CAMERA_INFO,
                    Common.Enums.LogSystem.DefaultPriority.defPriorityAVIEXPORT_CAMERA_INFO,
                    Common.Enums.LogSystem.DevTypes.AVIEXPORT,
                    Common.Enums.LogSystem.Confirm.NON_CONFIRMED,
                    Common.Root.BaseQuasarenRoot.CurrentLogin,
                    SelectCameraChanel.Device,
                    SelectCameraChanel,
                    Common.Static.StaticTexts.text_aviExportStarted + ": " + filePath);

                if (WriteIntrudoction() == false)
                {
                    CloseAndRemoveFiles();
                    return;
                }

            }

            catch 
            {
                CloseAndRemoveFiles();
                return;
            }

            try
            {
                operationDescription = text_ExportingVideoAndAudio;
                if (WriteVideo()==false)
                {
                    CloseAndRemoveFiles();
                    return;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("Error aciExpotr.cs: " + exc.ToString());
                BithError = true;
            }
            try
            {
                operationDescription = text_FinishingExport;
                if (WriteEnding() == false)
                {
                    CloseAndRemoveFiles();
                    return;
                }                
            }
            catch (Exception exc)
            {
                Console.WriteLine("Error aciExpotr.cs: " + exc.ToString());
                BithError = true;
            }

            try
            {
                FinishExport();
            }
            catch 
            { 
                BithError = true; 
            }

            if (BithError == true)
            { operationDescription = text_ExportBroken; }
            else { operationDescription = text_ExportSuccesfull; }

            // Reached after every completed run, including those with BithError set; the checksum
            // is written for the AVI path.
            RemoveWavFile();
            // okej wygenerowana jest suma kontrolna            
            Common.Base.ControlSum.WriteCheckSum(filePath);
        }
        /// <summary>
        /// Default value until WriteVideo starts its loop, so the time properties are meaningful
        /// only after that.
        /// </summary>
        DateTime startProcessDateTime;

        /// <summary>
        /// Elapsed whole seconds since the video loop started, truncated.
        /// </summary>
        private long ProcessSecund
        {
            get
            {
                long tt;
                tt = DateTime.Now.Ticks - startProcessDateTime.Ticks;
                long sec;
                sec = Convert.ToInt64(tt / 10000000);

                return sec;
            }
        }

        /// <summary>
        /// Time from begin until now
        /// </summary>
        public DateTime TimeFromBegin
        {
            // Returns the elapsed time as a DateTime whose ticks equal the duration, so its time
            // of day reads as the duration: 90 s gives 0001-01-01 00:01:30.
            get
            {
                long tt;
                tt = DateTime.Now.Ticks - startProcessDateTime.Ticks;
                DateTime df;
                df = new DateTime(tt);
                return df;
            }
        }

        /// <summary>
        /// Time left to end.
        /// </summary>
        public DateTime LeaveTime
        {
            // Estimates the total from the frames written so far and returns the remaining part as
            // a tick-count DateTime. Example: 20 s elapsed and 400 of 1700 frames give a total of
            // 85 s and 65 s left; a result below zero becomes 0.
            get
            {
                if (vs == null) return new DateTime(0); 
                if (vs.CountFrames <= 0) return new DateTime(0);
                if (MaxVideoFrame <= 0) return new DateTime(0);
                long tt;
                tt = DateTime.Now.Ticks - startProcessDateTime.Ticks;
                long leave_ticks;
                // vs.CountFrames includes intro frames, while elapsed time counts only from the
                // video loop.
                leave_ticks = Convert.ToInt64(tt * MaxVideoFrame / vs.CountFrames);
                                
                DateTime df = new DateTime(Math.Max(leave_ticks - tt, 0));

                return df;

            }
        }


        #region better interface
        /// <summary>
        /// Starts "Avi export".
        /// </summary>
        /// <param name="WindowsHandle">Windows handle</param>
        public bool StartExport(IntPtr WindowsHandle)
        {
            // Returns false while a worker exists or when no output path is set, and true once the
            // thread has started.
            if (thr != null)
            {
                return false;
            }
            // zabezpieczenie czy istnieje nazwa pliku wyjsciowego
            if (filePath == null) return false;
            if (filePath == "") return false;

            // Kept for InitializeVideoStream, which passes it to AddVideoStream.
            windowsHandle = WindowsHandle;



            dec = new Codecs.AvDecoder();
            thr = new System.Threading.Thread(new System.Threading.ThreadStart(ExportProcess));
            thr.IsBackground = true;
            // Background thread, so it does not keep the process alive, with the lowest priority.
            thr.Priority = System.Threading.ThreadPriority.Lowest;
            thr.Name = "Avi Exoprt";

            thr.Start();
            // The worker also sets this flag at its start, so the order of the two writes does not
            // matter.
            runProcess = true;
            return true;
        }

        /// <summary>
        /// Not supported; use the overload taking a window handle.
        /// </summary>
        public bool StartExport()
        {
            // Always throws; the export needs a window handle.
            throw new NotSupportedException();
        }

        IntPtr windowsHandle;

        /// <summary>
        ///Stops "Avi export". 
        /// </summary>
        public bool StopExport()
        {
            // Clears runProcess, waits briefly, joins the thread, then closes the AVI.
            if (thr != null)
            {
                // The loops poll this flag, so WriteVideo returns early, but Join still waits
                // while the ending and FinishExport run. It does nothing if the worker has already
                // finished and cleared thr, and it always returns false.
                runProcess = false;
                System.Threading.Thread.Sleep(500);
                try
                {
                    thr.Join();
                    thr = null;
                }
                catch
                { }
                // Closes a manager the worker left open; am is null after a normal finish.
                if (am != null)
                {
                    try
                    {
                        am.Close();
                        am = null;
                    }
                    catch
                    { }
                }
            }
            System.GC.Collect();
            return false;
        }

        /// <summary>
        /// Pauses "Avi export". Now never uses.
        /// </summary>
        public bool PauseExport()
        {
            // Always returns false and changes nothing.
            return false;
        }

        /// <summary>
        /// True if process is runing.
        /// </summary>
        public bool IsRuning
        {
            // Equivalent to thr being set; the worker clears thr when it finishes or fails.
            get
            {
                if (thr != null) return true;
                return false;
            }
        }

        /// <summary>
        /// Running status.
        /// </summary>
        public bool RunProcess
        {
            get
            {
                return runProcess;
            }
        }

        /// <summary>
        /// Progress.
        /// </summary>
        public double Procent
        {
            get
            {
                return procent;
            }
        }

        /// <summary>
        /// Max number of frames in movie.
        /// </summary>
        public int GetTotalVideoFrame()
        {
            // Planned frames plus 25.
            return MaxVideoFrame + 25; // inrodukcja 25 ramek
        }


        public int MaxBytesSize
        {
            get
            {
                return maxBytesSize;
            }
            // Unlike the configuration setters, this one is not blocked while exporting.
            set
            {
                maxBytesSize = value;
            }
        }

        /// <summary>
        /// GUI apply for control, for refresh progress (ProgressBar for example)
        /// NOT USE Windows.Form - ONLY INTERFACE FOR Control.
        /// </summary>
        public Common.Interfaces.IAviExport_GUI AviExport_GUI
        {
            get
            {
                return aviExport_GUI;
            }
            // May be changed at any time; WriteVideo calls RefreshValues on the worker thread
            // whenever this is non-null.
            set
            {
                aviExport_GUI = value;
            }
        }
        #endregion

        Common.Interfaces.IAviExport_GUI aviExport_GUI = null;



        #region IInit
        /// <summary>
        ///Initialize "Avi export" module. 
        /// </summary>
        public string OpenInit(Common.Interfaces.ICmd cmd)
        {
            // With a null cmd nothing is initialized; in both cases an empty string is returned.
            if (cmd != null)
            {
                cmd.AddText(text_StartInitAviExport, Common.Interfaces.WarningsCode.Information, this);
                dec = new Codecs.AvDecoder();
                data = new NBuffer2.DataItem();
                cmd.AddText(text_SuccesfullInitAviExport, Common.Interfaces.WarningsCode.Information, this);
            }
            return "";
        }

        /// <summary>
        /// Close "Avi export" module.
        /// </summary>
        public string CloseInit(Common.Interfaces.ICmd cmd)
        {
            // Stops a running export only when cmd is given, but always disposes the decoder.
            if (cmd != null)
            {
                cmd.AddText(text_DestroyAviExpotr, Common.Interfaces.WarningsCode.Information, this);
                StopExport();
            }
            if (dec != null) dec.Dispose();
            dec = null;
            return "";
        }

        #endregion

        public string FolderPath
        {
            get
            {
                // Every accessor of FolderPath, FileList, UseRemoteRecord and Message throws
                // NotSupportedException.
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public List<string> FileList
        {
            get { throw new NotSupportedException(); }
        }

        public bool UseRemoteRecord
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string Message
        {
            get { throw new NotSupportedException(); }
        }

        public Common.Base.Accounts.User CurrentUser { get; set; }
    }
}
