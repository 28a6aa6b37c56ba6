/*
 * Exports a camera's recordings for a time interval, either into a new destination folder or into
 * a PAK stream. The files it takes are the recorder data files and their .nres link files, the
 * record index logs filtered to the interval, a few fixed session files and a generated make.conf.
 * StartExport runs ExportProcess2 on the calling thread: it obtains a virtual camera, locally or
 * through PrepareRemoteRecord, and InitializeReader moves ExportFrom to the first available
 * record. PrepareIndex then picks the data-file indices whose record logs overlap the interval,
 * and the matching files are copied or added. Their time span and last file go into the Settings
 * object, and in folder mode the last .nres is linked back to the first. Progress is shared
 * through procent, and Message, isDataOk and isBrake decide the final result in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quasaren.Common.Interfaces;
using System.Threading;
using System.Diagnostics;
using Primitives.Time;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Static;
using Quasaren.Common.VideoExportHelpers;
using Quasaren.FileSystem;
using Quasaren.FileSystem.Recorder;
using Quasaren.FileSystem.NRecorderDataBase;
using Quasaren.Devices.PlayerDev;
using Quasaren.Devices.BelleMex;
using Quasaren.Common;
using static Quasaren.Common.Root;
using System.Globalization;
using System.Xml.Serialization;
using Quasaren.Devices.VirtualCamera;


namespace Quasaren.RecordExport.RecordExport_Engine

{
    public class RecordExport2 : IAviExport, IInit
    {
        #region WindowsApi
        /// <summary>
        /// Parent window handle stored by StartExport. While it is IntPtr.Zero no message box is
        /// shown, so a reader failure only sets Message and DiskCheck fails at the first shortfall.
        /// </summary>
        IntPtr windowsHandle = IntPtr.Zero;
        #endregion

        #region public property
        /// <summary>
        /// Read only by the parameterless constructor to derive reverseFPS and reverseFPSFORHEADER;
        /// changing it afterwards does not update those values.
        /// </summary>
        public int FramePerSecond = 30;
        /// <summary>
        /// Text returned by ExportInfo; each export replaces it with a start line holding the local
        /// start time in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        private string exportInfo = "";
        /// <summary>
        /// List of all generated export video file
        /// </summary>
        List<string> fileList = new List<string>();
        #endregion

        /// <summary>
        /// Handed to the virtual camera in InitializeReader before the first record is looked up.
        /// </summary>
        public User CurrentUser 
        { 
            get; set; 
        }

        //thread
        private Thread thr;
        //File writer
        private FileStream fileOut;
        private StreamWriter fileOutTxt;


        //Film header klas
        Settings setting = new Settings();

        //wartości pomocnicze do zapisywania odtwarzania
        private float reverseFPS;
        /// <summary>
        /// Frame interval in microseconds: with 30 fps, 1/30 s becomes about 33333.33.
        /// </summary>
        private float reverseFPSFORHEADER ;

        /// <summary>
        /// Set by StopExport and cleared when ExportProcess2 starts. It is read only after all
        /// copying has ended, so it changes the result and Message, not the amount of data copied.
        /// </summary>
        private bool isBrake = false;

        #region export property
        /// <summary>
        /// Runs the export with no parent window, so disk and reader problems are reported only
        /// through Message and no dialog can appear.
        /// </summary>
        public  bool StartExport()
        {
            return StartExport(System.IntPtr.Zero);
        }
        #endregion

        /// <summary>
        /// Null at the start of each export. A non-empty value after the copying phase makes
        /// ExportProcess2 return false before the no-data and abort checks are reached.
        /// </summary>
        public string Message { get; private set; }

        public int TotalVideoFramesAdded { get; private set; }
        public int TotalAudioFramesAdded { get; private set; }
        public int AudioFrameSize { get; set; }

        

        /// <summary>
        /// Accepts a path only if it is not blank, has the given extension and any file already
        /// there could be deleted. A missing dot is added, so "avi" and ".avi" act alike. The
        /// comparison is case-sensitive, so "clip.AVI" checked against ".avi" fails.
        /// </summary>
        private bool CheckFile(ref string _filePath, string _extension)
        {
            if (string.IsNullOrWhiteSpace(_filePath)) return false;
            FileInfo Fi = new FileInfo(_filePath);
            if (!_extension.Contains(".")) _extension = "." + _extension;
            if (Fi.Extension != _extension) return false;
            if (!DeleteFile(Fi))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the file does not exist or was deleted. A failed delete is logged with
        /// the file's full path and the exception text, and gives false.
        /// </summary>
        private bool DeleteFile(FileInfo fi)
        {
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception e)
                {
                    LogSystemObject.AddLogException("AviExport2: function " + e.TargetSite + " " + StaticTexts.text_cantDeleteFile + ": " + fi.FullName + "\n" + e.ToString());
                    return false;
                }
            }
            return true;
        }

        
        /// <summary>
        /// Raised by one for each export that ends without a message, with data found and without a
        /// stop request.
        /// </summary>
        private int exportedFilesCount;
        private int totalAudioFrames;
        private int audioFramesReadFromFile;

        public int rozrzut = 0;



        /// <summary>
        /// Set at each export from whether a PAK stream was passed. When true, files are added to
        /// the stream and temporary index logs are built under the record folder's tmp subfolder;
        /// PrepareIndex reads it too.
        /// </summary>
        private bool PAKuj = false;
        /// <summary>
        /// Decides at export start between the recorder's local virtual camera and the remote setup
        /// in PrepareRemoteRecord.
        /// </summary>
        private bool useRemoteRecord = false;

        private ICamera selectCameraChanel = null;

        private IVirtualCamera virtualCamera = null;
        private Day oneDay = null;


        private DateTime selectedDay= new DateTime();
        int selectHour = -1;

        int selectedMin=-1;
        //
	    int selectedSec=-1;

        private Sec[] seconds = null;
        private String folderPath = "";
        private String filePath = "";
        private String filePathTxt="";
        private int minuteCount = 0;

        private DateTime recordFrom = DateTime.Now;
        private DateTime recordTo = DateTime.Now;




        private bool addAudioStream = false; //DODAJ AUDIO DO EXPORTU
        /// <summary>
        /// Set true when an export starts and set back to false only when InitializeReader fails.
        /// </summary>
        private bool runProcess = false;
        private bool isPause = false;
        /// <summary>
        /// Progress in percent behind Procent. It is set from the begin time of each exported data
        /// file and forced to 100 when ExportProcess2 leaves its try block, whatever the outcome.
        /// </summary>
        private double procent = 0;
        private IAviExport_GUI aviExport_GUI;


        /// <summary>
        /// Byte margin used by DiskCheck. Adding 10485760 gives a threshold of 60485760 with this
        /// default.
        /// </summary>
        private int maxBytesSize = 50000000;
        /// <summary>
        /// Stream that StartExport passes to ExportProcess2. Null selects export into FolderPath.
        /// </summary>
        private PAKstream mPAKreaderwriter = null;

        /// <summary>
        /// Written only by the private ExportInterval setter together with exportFrom and exportTo.
        /// Later changes to ExportFrom or ExportTo do not update it.
        /// </summary>
        private Primitives.Time.DateTimeInterval exportInterval;
        private DateTime exportFrom;
        private DateTime exportTo;

        #region IAviExpor

        public int ExportedFilesCount
        {
            get { return exportedFilesCount; }
            set { exportedFilesCount = value; }
        }

        public List<string> FileList
        {
            get { return fileList; }
        }

        /// <summary>
		///Konstruktor
		/// </summary>
		public RecordExport2()
        {
            // With the default 30 fps, reverseFPS is about 0.0333 s and reverseFPSFORHEADER about
            // 33333.33 microseconds.
            reverseFPS = 1f / this.FramePerSecond;
            reverseFPSFORHEADER = reverseFPS * 1000000f;
        }

        /// <summary>
		///Konstruktor
		/// </summary>
		public RecordExport2(DateTimeInterval Interval)
		{
            // Only the interval and its two ends are stored. With this constructor reverseFPS and
            // reverseFPSFORHEADER stay at zero.
            this.ExportInterval = Interval;
		}

        /// <summary>
        /// Start export process
        /// </summary>
        /// <param name="stream">Target PAK stream, null for export to folder</param>
        /// <returns></returns>
        private bool ExportProcess2(PAKstream stream)
        {
            // Becomes true only when PrepareIndex returns at least one file index. With none, the
            // export ends as having no audiovisual data even though the fixed session files were
            // still copied.
            bool isDataOk = false;
            // Collects the source path of each data file and .nres file that is added or copied.
            List<string> targetFiles = new List<string>();
           
            // The stream argument alone decides the mode of this run. PAKuj must be set before
            // PrepareIndex runs, because that method also branches on it.
            if (stream == null) PAKuj = false;
            else PAKuj = true;

            // Cleared so that a message left by an earlier export does not make this run fail.
            Message = null;
            exportInfo = "Start export process: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
            LogSystemObject.AddLogDevice(
                          Quasaren.Common.Enums.LogSystem.LogType.ExportAviFileOK,
                          Quasaren.Vss.Enums.Priority.Medium,
                          Quasaren.Common.Enums.LogSystem.DevTypes.Other,
                          Quasaren.Common.Enums.LogSystem.Confirm.NoRequirement,
                          BaseQuasarenRoot.CurrentLogin,
                          SelectCameraChanel.Device as IDevice,
                          SelectCameraChanel,
                          StaticTexts.text_PakExportStarted + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true));

            procent = 0;
            runProcess = true;
            // Progress and the stop flag are reset here, so a StopExport call made before this run
            // does not count as an abort.
            isBrake = false;

            try
            {

                // change to remote if needed
                if (useRemoteRecord == false)
                {
                    // Local mode takes the recorder's virtual camera for the selected channel.
                    // Assigning through VirtualCamera releases any camera left from an earlier
                    // run.
                    VirtualCamera = Quasaren.Devices.VirtualCamera.VirtualCamera.GetVirtualCamera(selectCameraChanel);
                }
                else
                {
                    // A failed remote setup returns at once, before the reader is initialized. For
                    // devices of neither remote kind, Message stays null.
                    if (PrepareRemoteRecord() == false)
                    {
                        return false;
                    }
                }
                // change to remote if needed

                // if overwrite mode is true than playback also in overwrite mode
                if (Quasaren.Common.Root.Windows.PlayerControl != null)
                {
                    // When a player window exists, export playback uses the same overwrite mode as
                    // that window.
                    VirtualCamera.OverwriteMode = Quasaren.Common.Root.Windows.PlayerControl.OverwritePlayback;
                }
                

                // InitializeReader may move ExportFrom forward to the first available record. That
                // shift also moves the base of runTime and of the progress percentage below.
                if (InitializeReader() == false)
                {
                    if (windowsHandle != System.IntPtr.Zero)
                    {
                        // A message box is shown only when StartExport received a window handle;
                        // Message is set in both cases.
                        Quasaren.Common.Static.Messager.ShowMessage(StaticTexts.text_failedToInitializeReader);
                    }
                    Message = StaticTexts.text_failedToInitializeReader;
                    runProcess = false;
                    return false;
                }

                // recording directory
                string dirPath = virtualCamera.Record.RootFolder;
                // index directory
                string indexPath = virtualCamera.Record.RootFolder + @"\index";

                //start prepare export data
                try
                {

                    //destination path
                    string destPath = this.FolderPath;
                    // prepare destination directory
                    if (PAKuj == false && Directory.Exists(destPath))
                    {
                        // In folder mode an existing target folder is never reused. The export
                        // goes to the first free "name (n)" folder, and FolderPath is updated so
                        // the log entries and the disk check in the catch use the new path.
                        string pathReplace = FindUniqeFolderName(destPath);
                        FolderPath = pathReplace;
                        destPath = pathReplace;
                        Directory.CreateDirectory(destPath);
                    }

                    // This also runs in PAK mode, so destPath exists on disk even when all files
                    // go into the stream.
                    if (!Directory.Exists(destPath))
                    {
                        Directory.CreateDirectory(destPath);
                    }
                    //destination index directory
                    string destIndexPath = destPath + @"\index";

                    // In PAK mode the file list is reduced to the single PAK file path of
                    // PAKreaderwriter. In folder mode destPath\index is created before
                    // PrepareIndex writes the filtered logs.
                    if (PAKuj == true)
                    {
                        fileList.Clear();
                        fileList.Add(PAKreaderwriter.PAKfullPath);
                    }
                    else
                    {
                        if (!Directory.Exists(destIndexPath))
                        {
                            Directory.CreateDirectory(destIndexPath);
                        }
                    }

                    // Length of the adjusted interval in seconds, e.g. 10:00 to 11:00 gives 3600.
                    // If it is zero, no begin time can lie strictly between the ends, so the
                    // percentage division below is never reached.
                    double runTime = (this.ExportTo - this.ExportFrom).TotalSeconds;

                    // Process Index

                    // Wszystkie pliki index i wsystkie pliki ndat zapisuje do pliku typu PAK

                    List<int> indexes = PrepareIndex(stream, dirPath, indexPath, destPath);
                    // First and last entries in the order PrepareIndex added them, not the
                    // smallest and largest numbers. FixNRES links the last of them back to the
                    // first. Both stay -1 when no index was found.
                    int startIdx = -1;
                    int stopIdx = -1;
                    if (indexes.Count > 0)
                    {
                        isDataOk = true;
                        startIdx = indexes[0];
                        stopIdx = indexes[indexes.Count-1];
                    }
                    else
                    {
                        isDataOk = false;
                    }

                     // Every file in the record root is scanned once; the file name alone decides
                     // whether it is taken.
                     DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                     DateTime startParam = DateTime.MinValue;
                     DateTime endParam = DateTime.MinValue;
                     int resiltEndInd = -1;

                     int count = 0;
                     string lasFileName = "";
                     int tmpCurrdata = 0;

                    // GetFiles gives no guaranteed order, so the start, end and last file are
                    // found below by comparing times rather than by position in the listing.
                    foreach (FileInfo file in directoryInfo.GetFiles())
                    {
                        // ta część dodaje wszystkie pliki o zadanych rozszerzeniach 
                        // do zapisywania w pliku PAK
                        if (file.Name.Equals("log.mtxt") || file.Name.Equals("mess.mdat") ||  file.Name.Equals("rec3.fdb") || file.Name.Equals("tmp.dat"))
                        {
                            // These four fixed files are taken whenever they exist, whatever the
                            // interval. In PAK mode the source path also serves as the entry name
                            // inside the stream.
                            if (PAKuj == true)
                            {
                                stream.AddFile(file.FullName, file.FullName);
                            }
                            else
                            {
                                // An existing file of the same name in destPath is overwritten.
                                file.CopyTo(destPath + @"\" + file.Name, true);
                            }
                        }
                        //**********************************************************************

                        // Ta cześć zajmuje się jedynie zapisywaniem wszystkich indexów i ich zawartości np data indexów

                        //skopiuj pliki ndat, żródło, cel
                        if (file.Name.Substring(file.Name.Length - 4).Equals("ndat"))
                        {
                            // Data file names have the form DataN.ndat, e.g. Data12.ndat gives 12.
                            // A name not in that form throws and ends the export in the outer
                            // catch with a general error.
                            tmpCurrdata = GetIndexFromDataFile(file.Name);

                            // Only data files whose index PrepareIndex collected from the
                            // overlapping record logs are exported.
                            if (indexes.Contains(tmpCurrdata))
                            {


                                {
                                    // The reader is used only for its header. The timestamp of the
                                    // first data frame replaces the header begin time for the
                                    // checks and the time range below.
                                    using (RawReader reader = new RawReader(file.FullName))
                                    {
                                        // fix pierwszy czas reordera
                                        RawFrame f = reader.GetNextDataFrame();
                                        // A file without any data frame keeps the begin time
                                        // stored in its header.
                                        if (f != null)
                                        {
                                            DateTime t = f.Header.Timestamp;

                                                // Only BeginTime changes; the rest of the header is
                                                // assigned back as it was read.
                                                FileHeader header = reader.FileHeader;
                                                header.BeginTime = t;
                                                reader.FileHeader = header;
                        

                                        }

                                        
                                        // A file whose begin time is still DateTime.MinValue is
                                        // skipped completely: neither it nor its .nres is copied,
                                        // and it does not count.
                                        if (reader.FileHeader.BeginTime != DateTime.MinValue)
                                        {
                                            if (reader.FileHeader.BeginTime > ExportFrom)
                                            {
                                                if (reader.FileHeader.BeginTime < ExportTo)
                                                {
                                                    // Progress is the begin time's offset into the
                                                    // interval. A file beginning at 10:15 in 10:00–11:00
                                                    // gives 900 / 3600 * 100 = 25. Files beginning at or
                                                    // before the start, or at or after the end, leave
                                                    // procent unchanged.
                                                    procent = (reader.FileHeader.BeginTime - ExportFrom).TotalSeconds / runTime * 100.0;
                                                }
                                            }

                                           


                                            //destination file
                                            string destFile = destPath + @"\" + file.Name;
                                            //copy file
                                            if (PAKuj == true)
                                            {
                                                // In PAK mode the entry name inside the stream is
                                                // the source path itself, not destFile.
                                                stream.AddFile(file.FullName, file.FullName);
                                                targetFiles.Add(file.FullName);
                                            }
                                            else
                                            {
                                                file.CopyTo(destFile, true);
                                                targetFiles.Add(file.FullName);
                                            }


                                            // count becomes both FilesWrited and Count in
                                            // make.conf.
                                            count++;
                                            // The first accepted file seeds both time bounds.
                                            // After that, endParam, the last index and the last
                                            // file name follow whichever file has the latest end
                                            // time.
                                            if (startParam == DateTime.MinValue)
                                            {
                                                startParam = reader.FileHeader.BeginTime;
                                            }
                                            if (endParam == DateTime.MinValue)
                                            {
                                                endParam = reader.FileHeader.EndTime;
                                                // The last index is the first run of digits in the
                                                // name, e.g. 12 from Data12.ndat. destFile is
                                                // recorded in PAK mode too, although nothing is
                                                // written to that path then.
                                                resiltEndInd = Convert.ToInt32(System.Text.RegularExpressions.Regex.Match(file.Name, @"\d+").Value);
                                                lasFileName = destFile;
                                            }

                                            // Keeps the earliest begin time seen so far, whatever
                                            // the listing order.
                                            if (reader.FileHeader.BeginTime < startParam)
                                            {
                                                startParam = reader.FileHeader.BeginTime;


                                            }
                                            // With equal end times, the file listed first stays
                                            // the last file, because only a strictly later end
                                            // replaces it.
                                            if (reader.FileHeader.EndTime > endParam)
                                            {
                                                endParam = reader.FileHeader.EndTime;
                                                resiltEndInd = Convert.ToInt32(System.Text.RegularExpressions.Regex.Match(file.Name, @"\d+").Value);
                                                lasFileName = destFile;
                                            }
                                        
                                            // duplikat NRES w Pliku index

                                            string f1 = file.Name.Substring(0, file.Name.Length - 5) + @".nres";

                                            // The companion link file shares the base name with
                                            // the extension .nres, e.g. Data12.ndat pairs with
                                            // Data12.nres. Its existence is not checked; in folder
                                            // mode a missing one makes CopyTo throw into the outer
                                            // catch.
                                            FileInfo f2 = new FileInfo(directoryInfo + @"\" + f1);
                                            if (PAKuj == true)
                                            {
                                                stream.AddFile(f2.FullName, f2.FullName);
                                                targetFiles.Add(f2.FullName);
                                            }
                                            else
                                            {
                                                f2.CopyTo(destPath + @"\" + f2.Name, true);
                                                targetFiles.Add(f2.FullName);
                                            }
                                        }
                                        // Waits 200 ms after each selected data file while the
                                        // reader is still open, so a run takes at least 0.2 s per
                                        // selected file.
                                        Thread.Sleep(200);
                                    }
                                }
                            }
                        }
                    }

                    //update session data
                    setting.FilesWrited = count;
                    // make.conf describes the exported set: the earliest begin, the latest end,
                    // the file holding that end and its index, the file count, and fixed values
                    // for writer permission, camera address and camera number.
                    setting.FromRecordFrame = startParam;
                    setting.ToRecordFrame = endParam;
                    setting.LastFileIndex = resiltEndInd;
                    setting.LastFileName = lasFileName;
                    setting.AllowWriter = false;
                    setting.CameraIp = "127.0.0.1";
                    setting.CameraNr = 0;
                    setting.Count = count;
                    //******************

                    #region save_config
                    if (PAKuj == true)
                    {
                        // In PAK mode make.conf is written into the record folder's tmp subfolder
                        // and added under a destPath name. That folder exists only if PrepareIndex
                        // handled an index file in the date range; otherwise opening the writer
                        // throws and the outer catch reports a general error.
                        XmlSerializer serializer = new XmlSerializer(setting.GetType());

                        using (StreamWriter swr = new StreamWriter(dirPath + @"\tmp\" + @"make.conf"))
                        {
                            // Serializing into swr.BaseStream bypasses the writer's own buffer.
                            // The using block closes the file before it is added to the stream.
                            serializer.Serialize(swr.BaseStream, setting);
                            swr.Flush();
                        }
                        stream.AddFile(dirPath + @"\tmp\" + @"make.conf", destPath + @"\" + @"make.conf");
                    }
                    else
                    {
                        XmlSerializer serializer = new XmlSerializer(setting.GetType());

                        using (StreamWriter swr = new StreamWriter(destPath + @"\" + @"make.conf"))
                        {
                            serializer.Serialize(swr.BaseStream, setting);
                            swr.Flush();
                        }
                        // The copied .nres files are relinked only in folder mode, so following
                        // NextIndex from the last exported file leads back to the first.
                        FixNRES(destPath, startIdx, stopIdx);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure while preparing or copying ends here. The general error text is
                    // set and the PAK is closed, and the text is replaced by a disk-full message
                    // when little space is left.
                    Trace.WriteLine(ex.ToString());
                    this.Message = StaticTexts.text_error;
                    if (stream != null)
                    {
                        stream.ClosePAK();
                    }

                    // The drive is taken as the first two characters of FolderPath, e.g. "D:" from
                    // "D:\Export", and is reported full when under 1 GB is free.
                    if (!Common.Calculate.DiskSize.ContainsFreeSpaceGB(FolderPath.Substring(0, 2), 1))
                    {
                        Message = StaticTexts.text_DiskIsFull;
                    }
                }
                if (PAKuj == true)
                {
                    // This runs even after a caught error in PAK mode. If the tmp folder was never
                    // created, there is nothing to delete.
                    if (System.IO.Directory.Exists(dirPath + @"\tmp"))
                    {
                        System.IO.Directory.Delete(dirPath + @"\tmp", true);
                    }
                }
            }
            finally
            {
                // Progress reaches 100 on every exit from the try block, including the early
                // returns and failed runs.
                procent = 100;
            }
            // The order of these checks sets the reported outcome: an error message wins over
            // missing data, and missing data wins over a stop request.
            if (!string.IsNullOrEmpty(Message))
            {
                return false;
            }
            else
            {
                if (!isDataOk)
                {
                    if (string.IsNullOrEmpty(Message))
                        this.Message = StaticTexts.text_noAudiovisualData;
                    LogSystemObject.AddLogDevice(
                          Quasaren.Common.Enums.LogSystem.LogType.ExportAviFileOK,
                          Quasaren.Vss.Enums.Priority.Medium,
                          Quasaren.Common.Enums.LogSystem.DevTypes.Other,
                          Quasaren.Common.Enums.LogSystem.Confirm.NoRequirement,
                          BaseQuasarenRoot.CurrentLogin,
                          SelectCameraChanel.Device as IDevice,
                          SelectCameraChanel,
                          StaticTexts.text_noAudiovisualData + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true));
                    return false;
                }
                // A stop request is reported only when the copy ended without error and found
                // data. Files already copied or added remain where they were written.
                if (isBrake == true)
                {
                    Message = StaticTexts.text_ExportAbortedByUser;


                    LogSystemObject.AddLogDevice(
                          Quasaren.Common.Enums.LogSystem.LogType.ExportAviFileOK,
                          Quasaren.Vss.Enums.Priority.Medium,
                          Quasaren.Common.Enums.LogSystem.DevTypes.Other,
                          Quasaren.Common.Enums.LogSystem.Confirm.NoRequirement,
                          BaseQuasarenRoot.CurrentLogin,
                          SelectCameraChanel.Device as IDevice,
                          SelectCameraChanel,
                          StaticTexts.text_ExportAbortedByUser + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true));
                    return false;
                }
                else
                {
                    exportedFilesCount++;
                    return true;
                }
            }
        }



        /// <summary>
        /// Appends " (n)" with n counting up from 1 and returns the first name that is not an
        /// existing folder. With "D:\Export" and "D:\Export (1)" present, it returns "D:\Export
        /// (2)". The base name itself is never returned, and nothing is created here.
        /// </summary>
        private string FindUniqeFolderName(String dir)
        {
            int ind = 0;
            bool isFolder = false;
            string t = "";
            do
            {
                ind++;
                t = dir + " (" + ind.ToString() + ")";
                isFolder = Directory.Exists(t);
            }
            while (isFolder == true);
            return t;
        }

        /// <summary>
        /// Reads the .nres of lastIdx in dir, sets its NextIndex to firstTdx and writes it back.
        /// When both indices are equal, that single file also points to itself through PrevIndex.
        /// Returns false without writing when the file is absent; with no data both indices are -1,
        /// so Data-1.nres is looked up.
        /// </summary>
        public bool FixNRES(string dir, int firstTdx, int lastIdx)
        {
            BackUpFileHeader o = ReadNRESFile(dir, lastIdx);
            if (o != null)
            {
                o.NextIndex = firstTdx;
                if (firstTdx == lastIdx)
                {
                    o.PrevIndex = firstTdx;
                }

                SaveNRESFile(o, dir, lastIdx);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Opens the file with FileShare.ReadWrite, so it can be read while another handle has it
        /// open for writing. Returns null when the file does not exist.
        /// </summary>
        private BackUpFileHeader ReadNRESFile(string dir , int id)
        {
            string path = PathToNRESFile(dir, id);
            if (File.Exists(path))
            {
                XmlSerializer serial = new XmlSerializer(typeof(BackUpFileHeader));
                BackUpFileHeader f = null;
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    f = (BackUpFileHeader)serial.Deserialize(stream);
                }
                if (f != null)
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// File.Create truncates any existing file before the header is serialized as XML.
        /// Flush(true) pushes the data through to the disk before returning. A completed write
        /// returns true; a failure throws.
        /// </summary>
        private bool SaveNRESFile(BackUpFileHeader o, string dir, int id)
        {
            string path = PathToNRESFile(dir, id);
            XmlSerializer serial = new XmlSerializer(typeof(BackUpFileHeader));
            using (var tw = File.Create(path))
            {
                serial.Serialize(tw, o);
                tw.Flush(true);
                return true;
            }
        }

        /// <summary>
        /// Removes every "Data" and ".ndat" occurrence and parses what is left. A remainder that is
        /// not an integer makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private int GetIndexFromDataFile(string fileName)
        { 
            return Convert.ToInt32(fileName.Replace("Data", "").Replace(".ndat", ""));
        }
        /// <summary>
        /// Builds dir\DataN.nres, the link file name used by ReadNRESFile and SaveNRESFile;
        /// GetNextFileIndex builds the same name itself.
        /// </summary>
        private string PathToNRESFile(string dir, int ind)
        {
            return System.IO.Path.Combine(dir, "Data" + ind.ToString() + ".nres");
        }

        /// <summary>
        /// There are two remote sources: a device of the IQuasarenDevice kind goes through the
        /// playback server, and an H7k device uses its own playback channel. Any other device makes
        /// the export fail with no message set.
        /// </summary>
        private bool PrepareRemoteRecord()
        {
            if (SelectCameraChanel.Device as IQuasarenDevice != null)
            {
                Quasaren.Net.PlaybackServer.PlaybackCamera.PlaybackChannel pc = new Net.PlaybackServer.PlaybackCamera.PlaybackChannel(SelectCameraChanel, 100, true);
                // Assigning through VirtualCamera releases any previous camera before the channel
                // becomes the export source.
                this.VirtualCamera = pc;

                // Polls every 100 ms for up to about 5 seconds. On timeout the playback-limit
                // state is checked before access denial when choosing the message.
                DateTime t = DateTime.Now;

                while (!pc.IsConnected)
                {
                    if (t.AddSeconds(5) > DateTime.Now)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        // If neither condition holds at the timeout, false is returned with
                        // Message left unset.
                        if (pc.State == Common.Enums.Devices.ECameraState.errorPlaybackLimitExceeded)
                        {
                            this.Message = string.Format("{0}{1}{2}", StaticTexts.text_PlaybackConnectionsLimitExceeded, Environment.NewLine, StaticTexts.text_PleaseSwitchOneCameraToLiveAndTryAgain);
                        }
                        else
                            if (pc.AccessDenied)
                            {
                                Message = StaticTexts.text_AccessDenied;
                            }

                        return false;
                    }
                }
                // The state is checked again 2 seconds after connecting; a denial or a limit error
                // found then still fails the export.
                System.Threading.Thread.Sleep(2000);

                if (pc.AccessDenied)
                        {
                            Message = StaticTexts.text_AccessDenied;
                            return false;
                        }

                if (pc.State == Common.Enums.Devices.ECameraState.errorPlaybackLimitExceeded)
                {
                    this.Message = string.Format("{0}{1}{2}", StaticTexts.text_PlaybackConnectionsLimitExceeded, Environment.NewLine, StaticTexts.text_PleaseSwitchOneCameraToLiveAndTryAgain);
                    return false;
                }
            }

            else if ((SelectCameraChanel.Device as IDevice).Type == global::Quasaren.Common.Enums.DeviceType.DVR_H7K)
            {
                // H7K channels are wrapped for playback at speed 1, with no connection wait.
                BelleMexChnPlayback chn = new BelleMexChnPlayback((BelleMexChn)SelectCameraChanel);
                chn.Speed = 1;
                this.VirtualCamera = chn;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks how the record log lies against the export interval
        /// </summary>
        private CompartmentsType ExportTimesContains(RecLog log)
        {
            // Out when the log lies wholly before ExportFrom or wholly after ExportTo; In when it
            // lies inside with inclusive bounds; Part otherwise. For 10:00–11:00, 09:40–09:50 is
            // Out, 10:00–11:00 is In, and 09:50–10:10 is Part. A log ending exactly at 10:00 also
            // counts as Part.
            if ((log.BeginTime < ExportFrom && log.EndTime < ExportFrom) || (log.BeginTime > ExportTo && log.EndTime > ExportTo))
            {
                return CompartmentsType.Out;
            }
            if (ExportFrom <= log.BeginTime && log.EndTime <= ExportTo)
            {
                return CompartmentsType.In;
            }
            return CompartmentsType.Part;
        }

        /// <summary>
        /// 1. Zainicjalizuj
        /// 2. Szukaj 
        /// </summary>
        /// <returns></returns>
        private bool InitializeReader()
        {
            // Without a virtual camera nothing is initialized and the export fails.
            if (virtualCamera != null)
            {
                virtualCamera.CurrentUser = CurrentUser;
                virtualCamera.PlayableFillDay(this.ExportFrom, false);
                // The day of ExportFrom is loaded before the next record is looked up.
                // DateTime.MinValue or MaxValue means no record was found, which fails the export.
                DateTime nextRecord = virtualCamera.GetNextRecord(this.ExportFrom);
                if (nextRecord != DateTime.MinValue && nextRecord != DateTime.MaxValue)
                {
                    // ExportFrom moves to the found record time, e.g. from 10:00 to 10:07 if
                    // recording starts then. PrepareIndex, the progress and the log entries all
                    // use this moved start.
                    this.ExportFrom = nextRecord;
                }
                else
                    return false;

                // The reader is positioned at the hour, minute and second of the adjusted start.
                this.VirtualCamera.InitializeReader(this.ExportFrom, this.ExportFrom.Hour, this.ExportFrom.Minute, this.ExportFrom.Second, true);
                
                return true;
            }
            return false;
        }



        private bool CreateAviFileStream()
        {
            try
            {
                // OpenOrCreate does not truncate, so writing less than an existing file's length
                // leaves its remaining bytes in place. Any exception gives false and leaves
                // fileOut unchanged.
                fileOut = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool CreateTxtFileStream()
        {
            try
            {
                // Passing false for append overwrites an existing text file. Any exception gives
                // false and leaves fileOutTxt unchanged.
                fileOutTxt = new StreamWriter(filePathTxt, false);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Kopiuje zawartosc dwoch tablic
        /// </summary>
        /// <param name="source">Zrodlo</param>
        /// <param name="destination">Cel</param>
        /// <param name="destinationStartIndex">Indeks od którego nalezy dopisac</param>
        public static void ArrayCopy(byte[] source, byte[] destination, int destinationStartIndex)
        {
            // Copies byte by byte. destination needs room for source.Length bytes from
            // destinationStartIndex; otherwise an IndexOutOfRangeException is thrown after the
            // bytes that fit were already written.
            for (int i = 0; i < source.Length; i++)
            {
                destination[destinationStartIndex + i] = source[i];
            }
        }

        public string ExportInfo { get { return exportInfo; } }

      

        /// <summary>
        /// Check disk for free space before exporting file
        /// </summary>
        /// <param name="filePath">Target file path</param>
        /// <returns></returns>
        private bool DiskCheck(string filePath)
        {
            // Reduces the path to its drive, e.g. "C:\" becomes "C:", for the disk size lookup.
            string rootDir = Directory.GetDirectoryRoot(filePath).Replace("\\", "").ToUpper();

            double freeSpaceInMb = Quasaren.Common.Calculate.DiskSize.GetDiskSize(rootDir);
            // The threshold is maxBytesSize plus 10485760, so 60485760 with the default. minMb
            // divides that by 1048576 to about 57.68, which the "00" format shows as 58 in the
            // message.
            double mbNeeded = maxBytesSize + 10485760;  //10MB
            double mbActual = 0;

            mbActual = freeSpaceInMb / 1048576;
            double minMb = mbNeeded / 1048576;

            // The value from GetDiskSize is compared with this byte threshold directly. Without a
            // window handle the first shortfall fails with Message set. With one, the user is
            // asked again until enough space is free or Cancel is chosen.
            while (freeSpaceInMb < mbNeeded)
            {
                if (windowsHandle == IntPtr.Zero)
                {
                    Message = StaticTexts.text_notEnoughDiskSpaceToExport + minMb.ToString("00") + " [MB].";
                    return false;
                }

                if (Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(
                    StaticTexts.text_notEnoughDiskSpaceToExport + minMb.ToString("00") + " [MB]." + StaticTexts.text_provideEnoughDiskSpace
                    , StaticTexts.text_CaptionInformation
                    , Forms.NBase_GUI.Forms.NMessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }

                freeSpaceInMb = Quasaren.Common.Calculate.DiskSize.GetDiskSize(rootDir);
                mbActual = freeSpaceInMb / 1048576;
            }

            return true;
        }


        /// <summary>
        /// Wszystkie pliki index i wsystkie pliki ndat zapisuje do pliku typu PAK
        /// </summary>
        /// <returns></returns>
        private List<int> PrepareIndex(Devices.PlayerDev.PAKstream stream, string sourceDirectory, string sourceDirectoryIndex, string targetPath)
        {
            // Returns the data file indices referred to by record logs that overlap the interval,
            // in the order found. It also writes those logs, clipped to the interval, either under
            // targetPath or under the record folder's tmp subfolder.
            List<int> indexFilesList = new List<int>();
            
            DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirectoryIndex);
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
            //skopiuj pliki index, żródło, cel
                DateTime tmpdatetime = DateTime.ParseExact(file.Name.Substring(5, 10), "yyyy_MM_dd", CultureInfo.InvariantCulture);
                {
                //surce "2013_11_27"

                    //source is toDay
                    if (this.exportFrom.Date <= tmpdatetime.Date)
                    {
                        //source is fromDay
                        if (this.ExportTo.Date >= tmpdatetime.Date)
                        {
                            {
                            // Only index files dated from the ExportFrom day to the ExportTo day
                            // inclusive are read, so an interval from 23:00 to 01:00 the next day
                            // reads the files of both days.
                            using (FileManagement fm = new FileManagement())
                            {
                                List<RecLog> log = fm.GetAllLines(file.FullName);
                                List<RecLog> list = new List<RecLog>();
                                foreach (RecLog l in log)
                                {
                                    switch (ExportTimesContains(l))
                                    {
                                        case CompartmentsType.In:
                                            list.Add(l);
                                            AddFileIndex(ref indexFilesList, l.BeginFileIndex, l.EndFileIndex, sourceDirectory);
                                            break;

                                        case CompartmentsType.Part:
                                            // Part logs are clipped in place to the interval, but
                                            // their file indices still cover the whole original
                                            // BeginFileIndex to EndFileIndex span.
                                            if (exportFrom > l.BeginTime)
                                                l.BeginTime = exportFrom;

                                            if (exportTo < l.EndTime)
                                                l.EndTime = exportTo;

                                            list.Add(l);
                                            AddFileIndex(ref indexFilesList, l.BeginFileIndex, l.EndFileIndex, sourceDirectory);
                                            break;

                                        case CompartmentsType.Out:
                                            break;
                                    }
                                }

                                if (PAKuj == true)
                                {
                                    // In PAK mode tmp is deleted and recreated for each index file
                                    // read. As a result, tmp\index holds only the logs of the
                                    // current file when it is added to the stream below.
                                    string dir = sourceDirectory + @"\tmp";
                                    if (System.IO.Directory.Exists(dir))
                                    {
                                        System.IO.Directory.Delete(dir, true);
                                    }
                                    System.IO.Directory.CreateDirectory(dir);
                                }

                                foreach (RecLog l in list)
                                {
                                    // A local copy is passed because a foreach iteration variable
                                    // cannot be passed by ref.
                                    RecLog ll = l;
                                    if (PAKuj != true)
                                    {
                                        fm.AddLog(targetPath, ref ll);
                                    }
                                    else
                                    {
                                        fm.AddLog(sourceDirectory + @"\tmp", ref ll);
                                    }
                                }
                            }

                            //zapisz index do pliku pak
                            if (PAKuj == true && System.IO.Directory.Exists(sourceDirectory + @"\tmp\index"))
                            {
                                // Every file in tmp\index is added under the full path of the
                                // source index file, so the PAK entry carries the original index
                                // file's name.
                                string[] tmpFiles = System.IO.Directory.GetFiles(sourceDirectory + @"\tmp\index");
                                foreach (string tmp in tmpFiles)
                                {
                                    stream.AddFile(tmp, file.FullName);
                                }

                            }
                        }
                        }
                    }
                }
            }
            return indexFilesList;
        }


        /// <summary>
        /// Adds from first. When the two indices are more than 1 apart, it follows the .nres
        /// NextIndex links from from until to is reached or a link gives -1, then adds to;
        /// duplicates are skipped. From 3 to 6 with links 3→4→5→6 gives 3, 4, 5, 6. From 3 to 4
        /// adds both without reading any .nres.
        /// </summary>
        private void AddFileIndex(ref List<int> list,  int from, int to, string dir)
        {
            if (!list.Contains(from))
            list.Add(from);


            if (Math.Abs(to - from) > 1)
            {
                int index = from;
                do
                {
                    if (!list.Contains(index))
                        list.Add(index);

                    if (index == to)
                        break;
                    index = GetNextFileIndex(index, dir);

                } while (index > -1);
            }

            if (!list.Contains(to))
                list.Add(to);
        }

        /// <summary>
        /// Returns the NextIndex stored in DataN.nres under sourceDirectory, or -1 when that file
        /// is absent. The -1 ends the walk in AddFileIndex.
        /// </summary>
        private int GetNextFileIndex(int ind, string sourceDirectory)
        {
            string path = System.IO.Path.Combine(sourceDirectory, "Data" + ind.ToString() + ".nres");
            if (File.Exists(path))
            {
                int retIndex = -1;
                XmlSerializer serial = new XmlSerializer(typeof(BackUpFileHeader));
                BackUpFileHeader f = null;
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    f = (BackUpFileHeader)serial.Deserialize(stream);
                }
                if (f != null) retIndex = f.NextIndex;

                return retIndex;
            }
            return -1;
        }


        /// <summary>
        /// File Name
        /// </summary>
        private string fileName;

        /// <summary>
        /// Determines whether export record throw remote playback server.
        /// </summary>
        public bool UseRemoteRecord
        {
            get { return useRemoteRecord; }
            set { useRemoteRecord = value; }
        }

        public ICamera SelectCameraChanel
        {
            get { return selectCameraChanel; }
            set
            {
                // Changes are ignored while thr is set, the same condition that IsRuning tests.
                if (this.thr != null) return;
                if (!this.IsRuning)
                {
                    selectCameraChanel = value;
                }
            }
        }

        /// <summary>
        /// VirtualCamera for playback
        /// </summary>
        public IVirtualCamera VirtualCamera
        {
            get { return virtualCamera; }
            set
            {
                // The current camera is released before it is replaced, also when the same
                // instance or null is assigned.
                if (this.virtualCamera != null)
                {
                    virtualCamera.Release();
                }
                virtualCamera = value;
            }
        }
        #region export property

        public Day OneDay
        {
            get
            {
                return oneDay;
            }
            set
            {
                // Like the other export parameters below, the value is left unchanged while thr is
                // set.
                if (this.thr != null) return;
                oneDay = value;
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
                if (this.thr != null) return;
                selectHour = value;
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
                if (this.thr != null) return;
                selectedMin = value;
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
                if (this.thr != null) return;
                selectedSec = value;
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
                if (this.thr != null) return;
                selectedDay = value;
            }
        }

        public Sec[] Seconds
        {
            get
            {
                return seconds;
            }
            set
            {
                if (this.thr != null) return;
                seconds = value;
            }
        }

        public string FolderPath
        {
            get
            {
                return folderPath;
            }
            set
            {
                // This setter has no running check; ExportProcess2 sets it itself when it picks a
                // unique folder name.
                folderPath = value;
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
                if (this.thr != null) return;
                filePath = value;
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
                if (this.thr != null) return;
                minuteCount = value;
            }
        }

        public DateTime RecordFrom
        {
            get
            {
                return recordFrom;
            }
            set
            {
                if (this.thr != null) return;
                recordFrom = value;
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
                if (this.thr != null) return;
                recordTo = value;
            }
        }

        public int SecoundCount
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool AddDataTime
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool AddCameraDescription
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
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
                addAudioStream = value;
            }
        }

        public bool AddMotionDetected
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public bool Rotate180
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public System.Drawing.Font CurrentFont
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        public bool RunProcess
        {
            get { return runProcess; }
        }
        public double Procent
        {
            // Runs from 0 to 100 during ExportProcess2 and ends at 100 whether the export
            // succeeded or failed.
            get { return procent; }
            internal set { procent = value; }
        }
        public DateTime VideoFrameTime
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public int VideoFrameNr
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        /// <summary>
        /// Return delail information about abort operation
        /// </summary>
        public string OperationDescription
        {
            get
            {
                // Gives the virtual camera's error text, or an empty string when no camera has
                // been created yet.
                if (virtualCamera != null) return virtualCamera.ErrorMessage;
                return "";
            }
        }

        
        public IAviExport_GUI AviExport_GUI
        {
            get
            {
                return aviExport_GUI;
            }
            set
            {
                aviExport_GUI = value;
            }
        }

        public System.Drawing.Bitmap ActualyBitmap
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }

        public PAKstream PAKreaderwriter
        {
            get { return mPAKreaderwriter; }
            set { mPAKreaderwriter = value; }
        }
        #endregion


        #region IAviExport
        /// <summary>
        /// Start record to file
        /// </summary>
        /// <param name="WindowsHandle">parent handle window, for disk too filled</param>
        /// <returns></returns>
        public bool StartExport(IntPtr WindowsHandle)
        {
            // Runs the whole export on the calling thread. The logged finish or failure entry uses
            // ExportFrom as InitializeReader may have moved it, and FolderPath as a unique folder
            // name may have replaced it.
            windowsHandle = WindowsHandle;
            if (ExportProcess2(PAKreaderwriter))
            {
                LogSystemObject.AddLogDevice(
                      Quasaren.Common.Enums.LogSystem.LogType.ExportAviFileOK,
                      Quasaren.Vss.Enums.Priority.Medium,
                      Quasaren.Common.Enums.LogSystem.DevTypes.Other,
                      Quasaren.Common.Enums.LogSystem.Confirm.NoRequirement,
                      Common.Root.BaseQuasarenRoot.CurrentLogin,
                      this.selectCameraChanel.Device,
                      this.selectCameraChanel,
                       Common.Static.StaticTexts.text_PakExportFinished + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true));
                return true;
            }
            else
            {
                LogSystemObject.AddLogDevice(
                      Quasaren.Common.Enums.LogSystem.LogType.ExportAviFileOK,
                      Quasaren.Vss.Enums.Priority.Medium,
                      Quasaren.Common.Enums.LogSystem.DevTypes.Other,
                      Quasaren.Common.Enums.LogSystem.Confirm.NoRequirement,
                      Common.Root.BaseQuasarenRoot.CurrentLogin,
                      this.selectCameraChanel.Device,
                      this.selectCameraChanel,
                       Common.Static.StaticTexts.text_PakExportBroken + VideoExportHelper.Details(ExportFrom, ExportTo, FolderPath, true));
                return false;
            }
        }

        /// <summary>
        /// Stop record
        /// </summary>
        /// <returns></returns>
        public bool StopExport()
        {

            // Sets the flag that ExportProcess2 reads only at the end of a run. Every path returns
            // false. If thr is set and does not end within one second, it is interrupted and
            // cleared.
            isBrake = true;
            if (this.thr == null)
            {
                return false;
            }
            else
            {
                if (this.thr.Join(1000))
                {

                }
                else
                {
                    this.thr.Interrupt();
                    thr = null;
                }
                return false;
            }
        }

        /// <summary>
        /// Pause record to file or continue record to file
        /// </summary>
        /// <returns></returns>
        public bool PauseExport()
        {
            // Has no effect and reports false.
            return false;
        }

        /// <summary>
        /// Record interval
        /// </summary>
        public DateTimeInterval ExportInterval
        {
            get { return exportInterval; }
            private set
            {
                // Ignored while thr is set; otherwise ExportFrom and ExportTo are taken from the
                // interval's From and to.
                if (this.thr != null) return;
                exportInterval = value;
                exportFrom = value.From;
                exportTo = value.to;
            }
        }
        public DateTime ExportFrom
        {
            get { return exportFrom; }
            set
            {
                // InitializeReader writes the first found record time through this setter, so the
                // thr guard also applies to that adjustment.
                if (this.thr != null) return;
                exportFrom = value;
            }
        }
        public DateTime ExportTo
        {
            get { return exportTo; }
            set
            {
                if (this.thr != null) return;
                exportTo = value;
            }
        }

        /// <summary>
        /// Return true if this thread is running
        /// </summary>
        public bool IsRuning
        {
            get
            {
                // True exactly when thr is set; ExportProcess2 runs on the caller's thread and
                // does not set it.
                if (this.thr != null)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Return a time of next iterate
        /// </summary>
        public DateTime LeaveTime
        {
            get
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }
        /// <summary>
        /// Return a time in second, between from start time and now of thread running
        /// </summary>
        public DateTime TimeFromBegin
        {
            get
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }

        public System.Drawing.Bitmap GetImage()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        public int GetTotalVideoFrame()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public int MaxBytesSize
        {
            get { return maxBytesSize; }
            set { maxBytesSize = value; }
        }
        #endregion

        #region IInit
        public string OpenInit(ICmd cmd)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        public string CloseInit(ICmd cmd)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion



        public string FileName
        { 
            get 
            {
                // Without an explicit name, the device name and the virtual camera's ToString text
                // are joined with "_". This reads VirtualCamera.BaseCamera, so a virtual camera
                // must already exist.
                if (string.IsNullOrEmpty(fileName))
                    return VirtualCamera.BaseCamera.Device.Name + "_" + VirtualCamera?.ToString();
                return fileName;
            } 
            set { fileName = value; }
        }

        #endregion
    }
}
