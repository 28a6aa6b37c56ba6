/*
 * Holds one camera's recording settings and write position. These cover a file count with a fixed
 * file size, a retention period in days, the last write position and file, the time span of
 * recorded frames, and usage counters. Space, SpaceGB, TimeRange and UsagePercent are recalculated
 * from these fields on every read. Some properties are set through SetProperty from the bindable
 * base, and others assign their fields directly. Update copies the frame times, last file name and
 * position from another instance.
 */
using Seldelor.Utilities.Bindable;
using System;

namespace Quasaren.Common.Base.Recorder
{
    [Serializable]
    public class Settings : BindableBase
    {
        #region CONST

        private const int size = 50000000; //50MB
        
        #endregion

        #region Properties

        int count; //ilosc plikow
        
        public int Count { get => count; set => count = value; }
        
        /// <summary>
        /// Always returns the fixed constant; this property has no setter.
        /// </summary>
        public int Size { get { return size; } } //rozmiar plikow
        
        int deleteAfter; //czas po ktorym kasowane sa pliki na dysku w dniach
        
        public int DeleteAfter { get => deleteAfter; set => deleteAfter = value; }
        
        public double Space //wielkosc przeznaczona na wszyskie pliki
        {
            // Example: Count 20 gives 20 × 50,000,000 = 1,000,000,000 bytes.
            get { return Convert.ToDouble(count) * Convert.ToDouble(size); }
        }
        
        public double SpaceGB //wielkosc przeznaczona na wszyskie pliki
        {
            // Divides by 2^30, so 1,000,000,000 bytes comes to about 0.93.
            get { return Space / Math.Pow(2.0, (3.0 * 10)); }
        }
        /// <summary>
        /// Rounds up. For 120,000,000 the quotient is 2.4, Convert.ToInt32 gives 2, and 2 is below
        /// 2.4, so the result is 3. Convert.ToInt32 rounds to the nearest integer, so 2.6 already
        /// gives 3 and is kept. An exact 2.0 stays 2.
        /// </summary>
        public static int GetCount(double newSpace)
        {
            double bigSize = newSpace / ((double)size);
            int newCount = Convert.ToInt32(bigSize);
            if (newCount < bigSize) newCount++;
            return newCount;
        }
        private long lastPosition = 0; //ostatnia pozycja zapisu w pliku
        
        public long LastPosition
        { // ostatnia pozycja zapisu w pliku
            get
            {
                // A negative stored value is reset to 0 when read, so this getter never returns
                // less than 0.
                if (lastPosition < 0)
                    lastPosition = 0;
                return lastPosition;
            }
            set
            {
                SetProperty(ref lastPosition, value);
            }
        }
        private string lastFileName = "";
        
        public string LastFileName
        {
            get { return lastFileName; }
            set { SetProperty(ref lastFileName, value); }
        }
        
        private int lastFileIndex = -1;
        
        public int LastFileIndex
        {
            get
            {
                // Uses the same clamping as LastPosition: the starting -1 reads as 0 and is stored
                // back as 0.
                if (lastFileIndex < 0)
                    lastFileIndex = 0;
                return lastFileIndex;
            }
            set
            {
                lastFileIndex = value;
            }
        }
        
        private bool allowWriter = true;
        
        public bool AllowWriter
        {
            get { return true; }
            set { }
        }
        
        private int beforeDataLenght = 0; //dlugosc zapisanych danych w jeden plik
        
        public int BeforeDataLenght { get => beforeDataLenght; set => beforeDataLenght = value; }

        public int CameraNr = -1;
        public string CameraIp = "";

        private DateTime fromRecordFrame = DateTime.MinValue; //od kiedy ramki zostały nagrane  
                                                              
        public DateTime FromRecordFrame
        {
            get { return fromRecordFrame; }
            set { SetProperty(ref fromRecordFrame, value); }
        }
        private DateTime toRecordFrame; //do kiedy ramki zostały nagrane 
        
        public DateTime ToRecordFrame
        {
            get { return toRecordFrame; }
            set { SetProperty(ref toRecordFrame, value); }
        }

        public TimeSpan TimeRange
        {
            get
            {
                DateTime fromTimestamp = FromRecordFrame;
                DateTime toTimestamp = ToRecordFrame;
                // Both times must be set and To must be later than From. In that case 10:00 to
                // 10:30 gives 30 minutes. Otherwise TimeSpan.MinValue is returned instead of a
                // duration.
                if ((toTimestamp > fromTimestamp) && (toTimestamp != DateTime.MinValue && fromTimestamp != DateTime.MinValue))
                {
                    return toTimestamp - fromTimestamp;
                }
                else
                {
                    return TimeSpan.MinValue;
                }
            }
        }
        private int minUsingIndex;
        private RiscConnection riscConnections;
        private bool overwriting = false;
        private int filesWrited = 0;
        private int lastCheckSum = 0;

        DateTime startFileTime = DateTime.MinValue;
        DateTime stopFileTime = DateTime.MinValue;
        /// <summary>
        /// Reports only the writer flag, count, size, last position, last file name and last file
        /// index.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            ret += "AllowWriter=" + AllowWriter + "; ";
            ret += "Count=" + Count + "; ";
            ret += "Size=" + Size + "; ";
            ret += "LastPosition=" + LastPosition + "; ";
            ret += "LastFileNamer=" + LastFileName + "; ";
            ret += "LastFileIndex=" + LastFileIndex + "; ";

            return ret;
        }
        #endregion

        public int MinUsingIndex { get => minUsingIndex; set => minUsingIndex = value; }
        public RiscConnection RiscConnections { get => riscConnections; set => riscConnections = value; }
        public double UsagePercent
        {
            get
            {
                // Returns 0 when Count is 0 or less, and 1 while overwriting. Otherwise it returns
                // the whole files written plus the fraction of the current file, divided by Count
                // and capped at 1. Example: FilesWrited 3, LastPosition 25,000,000 and Count 10
                // give (3 + 0.5) / 10 = 0.35.
                if (Count > 0)
                {
                    if (overwriting) return 1;
                    double currFilePart = (double)LastPosition / (double)Size;
                    double divide = (FilesWrited + currFilePart) / Count;
                    if (divide > 1) return 1;
                    return divide;
                }
                return 0;
            }
        }
        public bool Overwriting { get => overwriting; set => overwriting = value; }
        public int FilesWrited
        {
            get { return filesWrited; }
            set
            {
                // Negative values are stored as 0.
                if (value < 0)
                    filesWrited = 0;
                else
                    filesWrited = value;
            }
        }
        public int LastCheckSum { get => lastCheckSum; set => lastCheckSum = value; }
        public DateTime StartFileTime { get => startFileTime; set => startFileTime = value; }
        public DateTime StopFileTime { get => stopFileTime; set => stopFileTime = value; }

        /// <summary>
        /// Copies only the two frame times, the last file name and the position; Count, the indexes
        /// and the counters keep their values. LastPosition is read through its getter, so a
        /// negative value arrives as 0.
        /// </summary>
        public void Update(Settings Updater)
        {
            FromRecordFrame = Updater.FromRecordFrame;
            ToRecordFrame = Updater.ToRecordFrame;
            LastFileName = Updater.LastFileName;
            LastPosition = Updater.LastPosition;
        }

    }
}
