/*
 * Contract of a recorder for one camera stream: it receives frames through ProcessData and writes
 * them with Rec, keeps a Settings object, root folder and DeleteAfter value, and manages the files
 * it needs on disk. It also reports counts and sizes per frame kind, written bytes and their
 * rates, and a diagnostic period, and it can add or remove files and set a new space size.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// It is also an IInit, so beside Open, Start and Stop it has OpenInit and CloseInit, each
    /// taking an ICmd for its messages.
    /// </summary>
    public interface IRecorder : IDataReceiver, IInit
    {
        bool AllowWriter { get; set; }
        
        ICameraStream CameraChannel { get; set; }

        void Disconnect();

        string DeviceName { get; set; }

        int FileIndex(DateTime date);

        DateTime FirstDataTime();

        /// <summary>
        /// The frame buffer is passed by reference, so the method can hand back a new array for the
        /// frame at begin.
        /// </summary>
        void GetFrame(ref byte[] frame, DateTime begin);
        
        bool IsFileFull(int sizeData);

        DbMinInfo GetMinInfo(DateTime selectDay);

        bool IsOpen { get; }

        bool Open(string path);

        bool Open();

        double ProcentToS { get; }

        #region IDataReceiver

        // очередной фрейм         
        ReturnCode ProcessData(ref DataFrame data);

        #endregion

        // оценка вероятности времени записи
        // вычисляется как среднее между записями в испытательном отрезке времени
        double PropabilityTimeOfRecord{get;}
        
        // запись фрейма (не все фреймы требуется писать)
        bool Rec(ref IDataItem data);

        /// <summary>
        /// Настройки конфигурации
        /// </summary>
        Settings Setting { get; set; }

        void Start();

        /// <summary>
        /// StartDiagnostic and StopDiagnostic form a pair; TimeDiagnostic gives a double for that
        /// diagnostic period.
        /// </summary>
        void StartDiagnostic();

        void Stop();

        void StopDiagnostic();

        double TimeDiagnostic { get; }

        // объем записанных данных в байтах и производные              
        long WriteB { get; }
    
        double WriteBToS { get; }
    
        double WriteKBToS { get; }
    
        double WriteMBToS { get; }

        /// <summary>
        /// Метод доступа к уже существующему полю RootFolder
        /// </summary>
        string RootFolder { get; set; }

        /// <summary>
        /// Метод доступа к существующему полю DeleteAfter
        /// </summary>
        int DeleteAfter { get; set; }

        /// <summary>
        /// Frame counters come as count and size pairs of longs, one pair per frame kind, six pairs
        /// in all.
        /// </summary>
        long MotionDetectedCount { get; }
        long MotionDetectedSize { get; }
        long MPEG4_pCount { get; }
        long MPEG4_pSize { get; }
        long MPEG4_iCount { get; }
        long MPEG4_iSize { get; }
        long AudioPcmCount { get; }
        long AudioPcmSize { get; }

        long MJpegCount { get; }
        long MJpegSize { get; }

        long OtherFrameCount { get; }
        long OtherFrameSize { get; }

        int Release();
        /// <summary>
        /// RecordFrom and RecordTo have the same names and types as the members of IRecorderInfo.
        /// </summary>
        DateTime RecordFrom { get; }

        DateTime RecordTo { get; }

        string GetFirstFreeFolder(string path, string manual);

        void RemoveSpace();

        bool BlockNewConnection();

        bool DisconnectWithAllFiles();

        /// <summary>
        /// Each file kind the recorder keeps has a Create and Remove pair: database, message, lock,
        /// data, settings and logins files; CreateDataFiles reports through an IProgress, with
        /// CreateDateFilesProcent beside it.
        /// </summary>
        bool CreateDataBaseFile();

        bool RemoveDataBaseFile();

        bool CreateMessageFile();

        bool RemoveMessageFile();

        bool CreateLockFile();

        bool RemoveLockFile();

        bool CreateDataFiles(IProgress progress, int count);

        int CreateDateFilesProcent { get; }

        bool RemoveDataFiles();

        /// <summary>
        /// Takes both the settings and the camera stream the settings file is made for.
        /// </summary>
        bool CreateSettingsFile(Settings set, ICameraStream cam);

        bool RemoveSettingsFile();

        bool CreateLoginsFile();

        bool RemoveLoginsFile();

        /// <summary>
        /// Creates directory of recorder if it is nesesary
        /// </summary>
        bool CreateDirectory(string path);

        /// <summary>
        /// Removes directory of recorder if it is nesesary
        /// </summary>
        bool RemoveDirectory();

        /// <summary>
        /// Запись была полностью удалена
        /// </summary>
        bool CompletRemoved();

        /// <summary>
        /// AddFiles and RemoveFiles take a file count and, like SetNewSpace and CreateBoxSpace,
        /// report through an IProgress, which also carries an Abort flag.
        /// </summary>
        bool AddFiles(int count, IProgress progress);

        bool RemoveFiles(int count, IProgress progress);

        bool CreateFolder(string path);

        bool SetNewSpace(double newSpace, IProgress progress);

        string GetDefaultFolderName();

        List<DateTimeAndCount> GetRecordedDate();

        bool IsChangingSpace { get; set; }

        bool IsRecordExist(DateTime time);

        bool CreateBoxSpace(string path, double size, IProgress progress);

        void RemoveOldRecordings();
    }
}
