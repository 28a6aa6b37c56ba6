/*
 * Activation and trial record holding an activation flag, an ID that defaults to -1, the first-run
 * time and a 30-day trial period. LeaveDays counts the whole days remaining since FirstRun.
 */
using System;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Base
{
    [Serializable]
    public class Register
    {
        private bool isActivation = false;
        private int id = -1;
        private DateTime firstRun;
        private int trialDays = 30;

        public bool IsActivation
        {
            get { return isActivation; }
            set { isActivation = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public DateTime FirstRun
        {
            get { return firstRun; }
            set { firstRun = value; }
        }

        public int LeaveDays
        {
            get
            {
                long currentTicks = DateTime.Now.Ticks;
                long firstTicks = firstRun.Ticks;

                long tickDiff = currentTicks - firstTicks;
                // Ticks are 100 ns, so dividing by 10,000,000 gives seconds, and 86,400 seconds
                // make a day, truncated. Example: a FirstRun 31.5 days ago gives 31 days, so 30 -
                // 31 = -1 and AllowRunTrial is false. At exactly 30 full days the result is 0 and
                // the trial still runs. An unset FirstRun gives a large negative value.
                long diffSeconds = Convert.ToInt64(tickDiff / 10000000);

                int diffDays = Convert.ToInt32(diffSeconds / 86400);

                return trialDays - diffDays;
            }
        }

        public bool AllowRunTrial
        {
            get
            {
                if (LeaveDays < 0)
                    return false;
                return true;
            }
        }        
    }
}
