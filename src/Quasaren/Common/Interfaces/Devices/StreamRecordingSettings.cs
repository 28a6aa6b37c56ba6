/*
 * Holds stream capability lists and the pre- and post-alarm recording lengths. The setters force
 * out-of-range values into range instead of rejecting them.
 */
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public class StreamConfiguration
    {
        public System.Collections.Generic.List<string> CompressionTypeList = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<string> PossibleFpsList = new System.Collections.Generic.List<string>();
    }

    [Serializable]
    public class StreamRecordingSettings
    {
        /// <summary>
        /// Upper bound for PreAlarm; larger values are clamped to it.
        /// </summary>
        public const int MAX_PREALARM = 30;
        /// <summary>
        /// Lower bound for PostAlarm; smaller values are raised to it.
        /// </summary>
        public const int MIN_POSTALARM = 1;

        private int preAlarm = 3;
        private int postAlarm = 5;

        public StreamRecordingSettings()
        { }
        /// <summary>
        /// Assigns through the properties, so constructor values are clamped the same way as later
        /// sets.
        /// </summary>
        public StreamRecordingSettings(int preAlarm, int postAlarm)
        {
            this.PreAlarm = preAlarm;
            this.PostAlarm = postAlarm;
        }

        public int PreAlarm
        {
            get { return preAlarm; }
            set
            {
                // Clamps into 0..MAX_PREALARM: 45 becomes 30, -2 becomes 0, and 10 is kept.
                if (value >= 0 && value <= MAX_PREALARM)
                    preAlarm = value;
                else if (value > MAX_PREALARM)
                    preAlarm = MAX_PREALARM;
                else if (value < 0)
                    preAlarm = 0;
            }
        }

        public int PostAlarm
        {
            get { return postAlarm; }
            set
            {
                // A value equal to the current one is skipped. Values below MIN_POSTALARM, such as
                // 0 or -5, become 1, and there is no upper limit.
                if (value != postAlarm)
                {
                    if (value >= MIN_POSTALARM)
                        postAlarm = value;
                    else postAlarm = MIN_POSTALARM;
                }
            }
        }
    }
}
