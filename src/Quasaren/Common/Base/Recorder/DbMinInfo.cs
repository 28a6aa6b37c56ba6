using System.Collections.Generic;
using Seldelor.Utilities.Date;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Recorder
{
    /// <summary>
    /// One minute of segment logs; OverwritesMode picks which of normal or overwrite logs are read.
    /// </summary>
    public class DbMinInfo
    {
        /// <summary>
        /// If true, then return Overwrite min stamp
        /// </summary>
        /// <remarks>
        /// After set, we must call UpdateSelectedMode(() to refresh endMin state field.
        /// </remarks>
        public bool OverwritesMode
        {
            get { return overwritesMode; }
            set
            {
                overwritesMode = value;
                UpdateSelectedMode();
            }
        }

        /// <summary>
        /// Return frame log
        /// </summary>
        public List<RecLog> Parts
        {
            get { return parts; }
            set
            {
                parts = value;
                UpdateSelectedMode();
            }
        }

        /// <summary>
        /// endMin is the last log of the chosen kind. In overwrite mode, when the last log is not
        /// an overwrite, endMin keeps its old value.
        /// </summary>
        private void UpdateSelectedMode()
        {
            if (parts != null && parts.Count > 0)
            {
                if (!overwritesMode)
                {
                    if (!parts[parts.Count - 1].IsOverwrite)
                        endMin = parts[parts.Count - 1];
                    else
                    {
                        for (int r = parts.Count - 1; r >= 0; r--)
                        {
                            if (!parts[r].IsOverwrite)
                            {
                                endMin = parts[r];
                                return;
                            }
                        }
                    }
                }
                else
                {
                    if (parts[parts.Count - 1].IsOverwrite)
                        endMin = parts[parts.Count - 1];
                }
            }
            else
                endMin = null;

        }

        /// <summary>
        /// Return true, if second exist in frame min
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public bool IsSecondExist(int i)
        {
            // Empty matches any flags, so this is true when any log of the chosen kind covers the
            // second.
            return CheckState(i, DefaultStates.Empty);
        }

        /// <summary>
        /// Return true in sec panic
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsPanic(int sec)
        {
            return CheckState(sec, DefaultStates.Panic);
        }

        /// <summary>
        /// Return true in sec motion
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsMotion(int sec)
        {
            return CheckState(sec, DefaultStates.MotionDetect);
        }

        /// <summary>
        /// Returns True, if thermal area triggered in current second
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsThermalDetected(int sec)
        {
            return CheckState(sec, DefaultStates.ThermalDetected);
        }

        /// <summary>
        /// Returns True, if analytic triggered in current second
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsAnalyticDetected(int sec)
        {
            return CheckState(sec, DefaultStates.AnalyticDetected);
        }


        /// <summary>
        /// Return true in sec alarm
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsAlarm(int sec)
        {
            return CheckState(sec, DefaultStates.Alarm);
        }

        /// <summary>
        /// Return true in sec communication error
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public bool IsComunicate(int sec)
        {
            return CheckState(sec, DefaultStates.Comunicate);
        }

        /// <summary>
        /// Uses only the first matching log that covers the second; later overlapping logs are not
        /// checked. Seconds outside 0..59 give false.
        /// </summary>
        bool CheckState(int second, DefaultStates state)
        {
            int sec = second;
            if (sec > -1 && sec < 60)
            {
                if (parts != null)
                {
                    foreach (RecLog part in parts)
                    {
                        if ((part.IsOverwrite == OverwritesMode) &&
                            part.BeginTime.Second <= sec &&
                            part.EndTime.Second >= sec)
                        {
                            return (part.RecordState & state) == state;
                        }
                    }
                }
            }
            return false;
        }

        public long PositionMinInfoFrame
        {
            get
            {
                // -1 when there is no end log or it is only a minute part.
                if (endMin == null || endMin.LogType == LogInfoType.MinPart) return -1;
                return endMin.EndFilePosition;
            }
        }

        public int FileIndexMinInfoFrame
        {
            get
            {
                if (endMin == null || endMin.LogType == LogInfoType.MinPart) return -1;
                return endMin.EndFileIndex;
            }
        }

        RecLog endMin;

        bool overwritesMode;
        List<RecLog> parts = new List<RecLog>();
    }
}
