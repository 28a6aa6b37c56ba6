/*
 * Tracks the detection state of one video analytic as a serializable value. SetStart switches the
 * analytic on and stores the detection details. Update refreshes the last-seen Timestamp and the
 * details, and SetEnd switches it off. IsAnalyticOn, IsAnalyticDetected and IsTimeOut are worked
 * out from the two timestamps, so their answers change with the clock as well as with these calls.
 * Analytics is a struct, so these methods change only the variable they are called on; a copy read
 * from a list or property is changed instead of the stored value.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Motion
{
    /// <summary>
    /// The signature of the shared TranslateFunc hook that ToString calls.
    /// </summary>
    public delegate string TranslateAnalytic(Analytics analytics);
    [Serializable]
    public struct Analytics
    {

        /// <summary>
        /// This field is static, so every Analytics value shares one translator. When it is null,
        /// ToString uses the enum name instead.
        /// </summary>
        public static TranslateAnalytic TranslateFunc;
        /// <summary>
        /// The type is stored as a raw int so that numbers with no AnalysisType member are kept.
        /// Type reports those as None, while TypeRawValue still returns the number.
        /// </summary>
        private int type;
        public AnalysisType Type
        {
            get
            {
                if (Enum.IsDefined(typeof(AnalysisType), type))
                {
                    return (AnalysisType)type;
                }
                return AnalysisType.None;
            }
            set
            {
                type = (int)value;
            }
        }
        public int TypeRawValue { get { return type; } }
        public bool IsRecorded;
        /// <summary>
        /// SetStart sets this to the start time and SetEnd sets it back to DateTime.MinValue. Code
        /// only checks whether it is MinValue.
        /// </summary>
        private DateTime timestampEventStopped;
        private DateTime timestamp;

        [NonSerialized]
        private IDetectionData analyticsDetectedDetails;

        [XmlIgnore]
        public DateTime Timestamp { get => timestamp; private set => timestamp = value; }
        [XmlIgnore]
        public IDetectionData AnalyticsDetectedDetails { get => analyticsDetectedDetails; private set => analyticsDetectedDetails = value; }

        public bool IsAnalyticOn
        {
            get
            {
                return timestampEventStopped != DateTime.MinValue;
            }
        }
        public bool IsAnalyticDetected
        {
            get
            {
                // The analytic counts as detected while it is on. After SetEnd it still counts as
                // detected until Timestamp.IsTimeout(1000) fires, so a short event reads as
                // detected for a while after it ends.
                if (IsAnalyticOn)
                    return true;

                return IsInDurationTime;
            }
        }
        bool IsInDurationTime
        {
            get
            {
                int time = 1000;
                return !Timestamp.IsTimeout(time);
            }
        }
        public bool IsTimeOut
        {
            get
            {
                int timeout = 30000;
                // A Timestamp that was never set (MinValue) is not counted as timed out.
                if (Timestamp != DateTime.MinValue && Timestamp.IsTimeout(timeout)) return true;
                return false;
            }
        }
        public void SetStart(IDetectionData date)
        {
            AnalyticsDetectedDetails = date;
            Timestamp = DateTime.Now;
            timestampEventStopped = Timestamp;
        }
        public void Update(IDetectionData date)
        {
            Timestamp = DateTime.Now;
            AnalyticsDetectedDetails = date;
        }
        public void SetEnd()
        {
            timestampEventStopped = DateTime.MinValue;
        }

        /// <summary>
        /// Only AreaCounters and RegionStatistic map to a data type. Every other Type, including
        /// None, returns null.
        /// </summary>
        public Type GetTypeOfData()
        {
            switch (Type)
            {
                case AnalysisType.AreaCounters:
                    return typeof(Quasaren.Common.VssCommon.VideoEvents.Data.AreaObjectCounters);
                case AnalysisType.RegionStatistic:
                    return typeof(Quasaren.VssCommon.VideoEvents.Data.RegionStatistics);
            }
            return null;
        }
        public override string ToString()
        {
            if (TranslateFunc != null)
                return TranslateFunc(this);
            return Type.ToString();
        }
    }
}
