using System;

namespace Quasaren.Common.Base.Schedule
{
    /// <summary>
    /// ScheduleBarControlEventArgs class.
    /// </summary>
    public class ScheduleBarControlEventArgs : EventArgs
    {
        /// <summary>
        /// Determines whether left mouse button is pressed.
        /// </summary>
        public bool LeftMOuseButton
        {
            get { return leftMouseButton; }
        }

        #region Members

        private bool leftMouseButton = false;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes new instance of the <see cref="ScheduleBarControlEventArgs"/> class.
        /// </summary>
        /// <param name="lfb">The left mouse button pressed flag.</param>
        public ScheduleBarControlEventArgs(bool lfb)
        {
            leftMouseButton = lfb;
        }

        #endregion
    }
}
