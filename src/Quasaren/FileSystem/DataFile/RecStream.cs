using System;
using System.Collections.Generic;

namespace Quasaren.FileSystem.DataFile
{
    /// <summary>
    /// One recorded stream: its consecutive recording files in time order, each with the time range
    /// it covers and its path relative to the source folder (see DataManager).
    /// </summary>
    public class RecStream
    {
        public List<RecStreamFile> Files { get; } = new List<RecStreamFile>();
    }

    public class RecStreamFile
    {
        public DateTime TimeBegin { get; set; }
        public DateTime TimeEnd { get; set; }
        public string Filepath { get; set; }
    }
}
