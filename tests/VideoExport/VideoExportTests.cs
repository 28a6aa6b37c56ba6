using System;
using System.Collections.Generic;
using VideoExportEngine;
using VideoExportEngine.Enums;
using Xunit;
using Engine = VideoExportEngine.VideoExportEngine;

namespace Quasaren.Tests.VideoExport
{
    /// <summary>
    /// The export engine's driver (VideoExport) that the AVI export runs with the new video export on.
    /// </summary>
    public class VideoExportTests
    {
        /// <summary>
        /// An output folder on no local drive (here a relative one) is not taken for a full disk.
        /// </summary>
        [Fact]
        public void OutputFolderOnNoLocalDriveIsNotAFullDisk()
        {
            var events = new List<EventCallback>();
            var export = new VideoExport<Engine>(new OutputConfiguration { Container = Container.avi, FileName = "cam", FilePath = "export" },
                DateTime.Now.AddMinutes(-1), DateTime.Now, progress => { }, false, "", events.Add);

            Assert.DoesNotContain(events, e => e.Code == EventCode.NotEnoughSpaceOnHDD);
        }
    }
}
