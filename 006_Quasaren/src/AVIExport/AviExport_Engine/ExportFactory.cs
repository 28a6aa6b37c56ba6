using System.IO;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.AVIExport.AviExport_Engine
{
    /// <summary>
    /// Names shared by the AVI export paths (the export GUI and its queue).
    /// </summary>
    public static class ExportFactory
    {
        /// <summary>
        /// The subfolder of one camera's export: "device - camera", as the export window shows the
        /// pair, with characters a folder name cannot hold replaced by '_'.
        /// </summary>
        public static string GetFolderName(ICamera camera)
        {
            string name = camera.Device + " - " + camera.Name;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }
    }
}
