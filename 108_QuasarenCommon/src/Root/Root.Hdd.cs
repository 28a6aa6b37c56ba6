using System.Collections.Generic;
using Quasaren.Common.Net;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Ostatni odczyt stanu dysków.</summary>
        public static List<HddStatus> CurrentHddStatus { get; set; } = new List<HddStatus>();
    }
}
