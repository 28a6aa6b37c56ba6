using System;
using Seldelor.Utilities.Bindable;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Base for bindable statistic objects; records when the instance was created.
    /// </summary>
    public class Stats : BindableBase
    {
        private DateTime timeStampObjectCreated = DateTime.Now;

        /// <summary>
        /// Gets and sets TimeStampObjectCreated
        /// </summary>
        /// <remarks> so we can tell how long a current item has been active, pausing, etc. </remarks>
        public DateTime TimeStampObjectCreated
        {
            get { return timeStampObjectCreated; }
            set { timeStampObjectCreated = value; }
        }

        public override string ToString()
        {
            // Returns an empty string, so derived stats show nothing unless they override this.
            return "";
        }
    }
}
