/*
 * A serializable request for log records, built only from auto-properties with no checks. It
 * carries a search word, a category, a start and a count, a filter, and sorting options that name
 * the column both by name and by index.
 */
using Quasaren.Vss.Enums;
using System;

namespace Quasaren.Common.Base.LogSystem
{
    [Serializable]
    public class LogReqPackage
    {
        public string SearchedWord { get; set; }
        public LogCategory logCategory { get; set; }
        public int StartRecord { get; set; }
        public int CountRecord { get; set; }
        public LogFilter Filter { get; set; }
        public bool OrderBy { get; set; }
        public bool AscOrder { get; set; }
        public string OrderColumnName { get; set; }
        public int OrderColumnIndex { get; set; }
    }

}
