using System.Collections.Generic;
using System.IO;
using VideoExportEngine.Interfaces;

namespace VideoExportEngine
{
    public static class ExportHelpers
    {
        /// <summary>
        /// Needs at least two frames whose gaps are 1000 ms or less; otherwise the average divides
        /// by zero and the cast result is not meaningful.
        /// </summary>
        public static short EstimateFrameRate(List<IExportFrame> frames)
        {
            var dateList = new List<double>();
            var averageMs = 0D;

            for (var i = 0; i < frames.Count; i++)
                if (i > 0)
                    dateList.Add((frames[i].TimeStamp - frames[i - 1].TimeStamp).TotalMilliseconds);

            // Gaps over one second are treated as pauses and left out of the average.
            dateList.RemoveAll(x => x > 1000);
            dateList.ForEach(x => averageMs += x);
            averageMs /= dateList.Count;

            // Example: gaps averaging 40 ms give 1000 / 40 = 25 fps.
            var fps = 1000 / averageMs;
            var roundedFps = (short)System.Math.Round(fps);
            // A rate that rounds to zero is raised to 1 so callers never get 0 fps.
            if (roundedFps == 0) roundedFps = 1;
            return roundedFps;
        }

        public static void CreateDirectoryIfNotExist(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }

        public static double AvailableDiskSpaceInGB(DriveInfo dDrive)
        {
            //1 kB = 1 024 B (bajt)
            //1 MB = 1 024 kB
            //1 GB = 1 024 MB

            if (dDrive != null && dDrive.IsReady)
            {
                var availableBytes = dDrive.AvailableFreeSpace;
                // Example: 17179869184 bytes / 1073741824 = 16.0 GB.
                var availableGigaBytes = availableBytes / (1024 * 1024 * 1024.0);
                return availableGigaBytes;
            }

            // An unknown or unready drive (a network share, a relative path) can't be measured, so
            // it reports more than both disk space thresholds in VideoExport.
            return double.MaxValue;
        }
    }
}
