/*
 * Collects the distinct drive root names that hold at least one camera's existing recording root
 * folder, by walking every channel of every device in the root device list.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Quasaren.Devices.DataProviders
{
    using Root = global::Quasaren.Common.Root;
    public static class RecorderInfoDataProvider
    {
        public static string[] DiscsWithRecordings()
        {
            List<IDevice> list = Root.BaseQuasarenRoot.Devices.Devices;

            HashSet<string> drives = new HashSet<string>();            

            foreach (IDevice dev in list)
            {
                foreach (var ch in dev.Channels)
                {
                    // Every channel is cast to ICamera, and the HashSet drops duplicates: cameras
                    // recording to D:\a and D:\b both yield the single entry D:\.
                    var cam = (ICamera)ch; 
                    if ((cam.Record != null) && (cam.Record.RootFolder != "") && Directory.Exists(cam.Record.RootFolder))
                    {
                        DirectoryInfo info = new DirectoryInfo(cam.Record.RootFolder);
                        DriveInfo drive = new DriveInfo(info.Root.FullName);
                        drives.Add(drive.Name);
                    }
                }
            }

            return drives.ToArray();
        }
    }
}
