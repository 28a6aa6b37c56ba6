/*
 * Holds a progress value and the list of cameras. Clone goes through CameraInformation.Clone, so
 * the copy shares no camera or detail objects with the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    /// <summary>
    /// Report file structure
    /// </summary>
    [Serializable]
    public class IntegrityReport
    {
        public IntegrityReport()
        {
            Cameras = new List<CameraInformation>();
        }
        public List<CameraInformation> Cameras { get; set; }
        public int Progress { get; set; }
        public IntegrityReport Clone()
        {
            return new IntegrityReport
            {
                Progress = Progress,
                Cameras = Cameras.Select(c => c.Clone()).ToList()
            };
        }

    }
}
