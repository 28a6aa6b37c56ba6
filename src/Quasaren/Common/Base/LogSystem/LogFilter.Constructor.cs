using System.Collections.Generic;

namespace Quasaren.Common.Base.LogSystem
{
    public partial class LogFilter
    {
        /// <summary>
        /// <see cref="LogFilter"/> Konstruktor. The camera and user lists start empty, so Clone and
        /// CopyTo can fill them; with addAllTypes every log type gets its default entry
        /// (AddAllTypes), otherwise the filter holds no types.
        /// </summary>
        public LogFilter(bool addAllTypes)
        {
            devID = new List<LogFilterCamera>();
            userID = new List<int>();
            if (addAllTypes)
                AddAllTypes();
        }
    }
}
