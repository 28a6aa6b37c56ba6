using System;
using System.Runtime.InteropServices;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Recorder
{
    /// <summary>
    /// Описывает записанную структуру данных
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 90)]
    [Serializable]
    public class RecLog : IComparable
    {
        /// <summary>
        /// ID log
        /// </summary>
        [FieldOffset(0)]
        public Int32 Id;

        /// <summary>
        /// Время начала записи структуры
        /// </summary>
        [FieldOffset(4)]
        public DateTime BeginTime;

        /// <summary>
        /// Индекс файла начала писи структуры
        /// </summary>
        [FieldOffset(12)]
        public Int32 BeginFileIndex;

        /// <summary>
        /// Позиция начала даных в файле
        /// </summary>
        [FieldOffset(16)]
        public Int64 BeginFilePosition;

        /// <summary>
        /// Время конца записи структуры
        /// </summary>
        [FieldOffset(24)]
        public DateTime EndTime;

        /// <summary>
        /// Индекс конечного файла 
        /// </summary>
        [FieldOffset(32)]
        public Int32 EndFileIndex;

        /// <summary>
        /// Позиция конечных данных в файле
        /// </summary>
        [FieldOffset(36)]
        public Int64 EndFilePosition;

        /// <summary>
        /// Было ли обноружено двжение во временом промежутке
        /// </summary>
        [FieldOffset(44)]
        public Int32 IsMotionDetected;

        /// <summary>
        /// Было ли обноружено тревога во временном промежутке
        /// </summary>
        [FieldOffset(48)]
        public Int32 IsAlarm;

        /// <summary>
        /// Является ли структура активной
        /// </summary>
        [FieldOffset(52)]
        public Int32 IsActive;

        /// <summary>
        /// Является ли структура записью видео или аудио информации
        /// </summary>
        [FieldOffset(56)]
        public Boolean IsVideo;

        /// <summary>
        /// State video record?
        /// </summary>
        [FieldOffset(57)]
        public LogInfoType LogType;


        /// <summary>
        /// Four bytes at 58 to 61, followed by VideoCount at 62; the record is 90 bytes in all.
        /// </summary>
        [FieldOffset(58)]
        DefaultStates recordState;

        [FieldOffset(62)]
        public int VideoCount;
        [FieldOffset(66)]
        public int AudioCount;

        [FieldOffset(70)]
        bool isOverwrite;

        /// <summary>
        /// Is communication detected?
        /// </summary>
        [FieldOffset(74)]
        public int IsComunicateDetected;

        /// <summary>
        /// If min/sec log is overwrite min log?
        /// </summary>
        public bool IsOverwrite
        {
            get { return isOverwrite; }
            set { isOverwrite = value; }
        }

        public DefaultStates RecordState
        {
            get
            {
                // Zero means not yet computed, so it is derived lazily from the counters; a state
                // that really is zero is recomputed on each read.
                if (recordState == 0)
                {
                    recordState = GetRecordState();
                    return recordState;
                }
                return recordState;
            }
            set { recordState = value; }
        }

        DefaultStates GetRecordState()
        {
            return UpdateRecordState();
        }

        /// <summary>
        /// Only ORs flags in and never clears them, so a stale flag stays until RecordState is set.
        /// </summary>
        public DefaultStates UpdateRecordState()
        {
            if (IsAlarm > 0 && IsMotionDetected > 0) recordState |= DefaultStates.AlarmAndMotionDetect;
            if (IsAlarm > 0) recordState |= DefaultStates.Alarm;
            if (IsMotionDetected > 0) recordState |= DefaultStates.MotionDetect;
            if (IsComunicateDetected > 0) recordState |= DefaultStates.Comunicate;
            // Average 2 fps or less per second counts as slow recording.
            if (VideoFPS > 0 && VideoFPS <= 2) recordState |= DefaultStates.RecordSlow;
            return recordState;
        }

        /// <summary>
        /// Return FPS in second
        /// </summary>
        public double VideoFPS
        {
            get
            {
                double duration = 0;
                if (EndTime >= BeginTime)
                {
                    // Both ends count, so 10:00:00 to 10:00:04 is 5 seconds; 10 frames give 2 fps.
                    duration = (EndTime - BeginTime).TotalSeconds + 1;
                }
                if (duration > 0)
                    return VideoCount / duration;
                return 0;
            }
        }

        public override string ToString()
        {
            return string.Format("{3}, Seconds: {0}-{1}, {2}", BeginTime.Second, EndTime.Second, RecordState, BeginTime.ToString("MM/dd/yyyy H:mm"));
        }

        #region IComparable Members

        /// <summary>
        /// Orders by file index, then file position, then begin time.
        /// </summary>
        public int CompareTo(object obj)
        {
            RecLog val = obj as RecLog;

            int result = BeginFileIndex.CompareTo(val.BeginFileIndex);
            if (result == 0)
                result = BeginFilePosition.CompareTo(val.BeginFilePosition);
            if (result == 0)
                result = BeginTime.CompareTo(val.BeginTime);
            return result;
        }

        #endregion
    }
}
