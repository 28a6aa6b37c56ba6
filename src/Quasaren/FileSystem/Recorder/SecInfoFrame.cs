/*
 * Holds counts of video, audio, motion, communication and alarm frames written to disk, with a
 * time stamp, file index and position, serialized by MessagePack through the integer keys on its
 * properties. RecordState is derived from the counters the first time it is read while still
 * Empty, and that result is then kept.
 */
using System;
using MessagePack;

using Quasaren.Common.Enums;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;

namespace Quasaren.FileSystem.Recorder
{
    /// <summary>
    /// Используется для хранения информации.
    /// о количестве кадров записанных на диск.
    /// </summary>
    [System.Serializable]
    [MessagePackObject]
    public class SecInfoFrame : ISecInfoFrame        
    {
        /// <summary>
        /// Starts at default(DateTime); the Stamp setter keeps the ticks but drops the kind.
        /// </summary>
        DateTime stamp = new DateTime();
        int videoFrame = 0;
        int audioFrame = 0;
        int motionDetectionFrame = 0;
        int comunicateDetectionFrame = 0;
        int alarmFrame = 0;
        long position = -1;
        int fileIndex = -1;
        bool isUsed = false;
        DefaultStates recState;

        #region properties
        /// <summary>
        /// MessagePack maps each property by these integer keys, so changing a key number breaks
        /// reading data already serialized.
        /// </summary>
        [Key(1)]
        public int VideoFrame
        {
            get => videoFrame;
            set => videoFrame = value;
        }
        [Key(2)]
        public int AudioFrame
        {
            get => audioFrame;
            set => audioFrame = value;
        }
        [Key(3)]
        public int MotionDetectionFrame
        {
            get => motionDetectionFrame;
            set => motionDetectionFrame = value;
        }
        [Key(4)]
        public int ComunicateDetectionFrame
        {
            get => comunicateDetectionFrame;
            set => comunicateDetectionFrame = value;
        }
        [Key(5)]
        public int AlarmFrame
        {
            get => alarmFrame;
            set => alarmFrame = value;
        }
        [Key(6)]
        public long Position
        {
            get => position;
            set => position = value;
        }
        [Key(7)]
        public int FileIndex
        {
            get => fileIndex;
            set => fileIndex = value;
        }
        [Key(8)]
        public DateTime Stamp
        {
            get => stamp;
            // Only the ticks are kept and the kind becomes Unspecified with no conversion: a UTC
            // 10:00 value is stored as 10:00 of unspecified kind.
            set => stamp = new DateTime(value.Ticks, DateTimeKind.Unspecified);
        }
        [Key(9)]
        public bool IsUsed
        {
            get => isUsed;
            set => isUsed = value;
        }
        [Key(10)]
        public DefaultStates RecordState
        {
            // Derived only while the stored value is Empty and then written back, so later counter
            // changes do not alter a derived result. Alarm with motion comes first, then motion
            // alone, then communication, then alarm alone; IsUsed adds RecAll on top. For example
            // alarm 2, motion 0, communication 0 and IsUsed true give RecAlarm combined with
            // RecAll. With every counter zero and IsUsed false nothing is added, and it is worked
            // out again on each read.
            get
            {
                if (recState == DefaultStates.Empty)
                {
                    if (alarmFrame > 0 && motionDetectionFrame > 0)
                    {
                        recState |= DefaultStates.RecAlarmDetection;
                    }
                    else if (motionDetectionFrame > 0)
                    {
                        recState |= DefaultStates.RecMotionDetection;
                    }
                    else if (ComunicateDetectionFrame > 0)
                    {
                        recState |= DefaultStates.RecMotionAllType;
                    }
                    else if (alarmFrame > 0)
                    {
                        recState |= DefaultStates.RecAlarm;
                    }
                    if (isUsed)
                    {
                        recState |= DefaultStates.RecAll;
                    }

                }
                return recState;
            }
            // A value set here, as on deserialization, is returned unchanged unless it equals
            // Empty.
            set => recState = value;
        }
        #endregion

        /// <summary>
        /// Counters, file index, position and the used flag are reset; the time stamp is left as it
        /// was.
        /// </summary>
        public void Clear()
        {
            alarmFrame = 0;
            audioFrame = 0;
            motionDetectionFrame = 0;
            fileIndex = -1;
            position = 0;
            videoFrame = 0;
            isUsed = false;
        }

        /// <summary>
        /// Reading RecordState here may derive and store the state as a side effect.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(string.Format("RecState: {0}{1}", RecordState, ", "));
            sb.Append(string.Format("Video: {0}{1}", videoFrame, ", "));
            sb.Append(string.Format("Audio: {0}{1}", audioFrame, ", "));
            sb.Append(string.Format("Alarm: {0}{1}", alarmFrame, ", "));
            sb.Append(string.Format("Motion: {0}{1}", motionDetectionFrame, ", "));
            sb.Append(string.Format("Comunicate: {0}{1}", ComunicateDetectionFrame, ", "));
            sb.Append(string.Format("Time: {0}{1}", stamp, ", "));
            sb.Append(string.Format("FileId: {0}{1}", fileIndex, ", "));
            sb.Append(string.Format("Position: {0}{1}", Position, ", "));
            sb.Append(string.Format("IsUsed: {0}{1}", isUsed, ""));

            return sb.ToString();
        }
    }
}
