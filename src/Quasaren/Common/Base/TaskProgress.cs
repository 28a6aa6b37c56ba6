/*
 * Tracks a task's progress as a percentage held between 0 and 100, along with a status text, a
 * state string, an abort flag and a free parameter. Each non-null info text is added to History
 * together with the percentage current at that moment.
 */
using System.Collections.Generic;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Base
{
    public class TaskProgress : IProgress
    {
        double progress;
        string info;
        string state;
        object prm;
        List<string> history = new List<string>();
        bool abort;

        public object Prm
        {
            get { return prm; }
            set { prm = value; }
        }

        public List<string> History
        {
            get { return history; }
        }

        public virtual double ProgressValue
        {
            get { return progress; }
            set
            {
                // Out-of-range values are clamped rather than rejected: -5 is stored as 0 and 130
                // as 100.
                if (value < 0)
                    value = 0;
                else if (value > 100)
                    value = 100;

                progress = value;
            }
        }

        public virtual string ProgressInfo
        {
            get { return info; }
            set
            {
                info = value;
                // The history entry uses whatever progress is stored when the text is set, so set
                // ProgressValue first to log the new percentage. Setting null clears the text
                // without adding an entry.
                if(info != null)
                    history.Add(string.Format("{0} /t {1}%", info, progress.ToString("F1")));
            }
        }

        /// <summary>
        /// Scales a percentage onto a range; for example, progress 25 with range 400 gives 100.
        /// </summary>
        public static double CalculateProgress(double progress, int range)
        {
            return (progress * range / 100);
        }

        public string ProgressState
        {
            get { return state; }
            set { state = value; }
        }

        public bool Abort
        {
            get { return abort; }
            set { abort = value; }
        }

    }


}
