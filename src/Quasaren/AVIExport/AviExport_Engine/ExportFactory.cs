using System;
using System.Collections.Generic;
using System.IO;
using Seldelor.Utilities.IO;
using Quasaren.Common.Base.Accounts;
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

        /// <summary>
        /// The export folder of one user under the export path (a subfolder named after the user),
        /// where the server keeps that remote client's export files.
        /// </summary>
        public static string GetAviExportPath(string exportPath, User user)
        {
            if (user == null)
                return exportPath;
            return Path.Combine(exportPath, IOConverter.GetSafeFileName(user.Name));
        }

        /// <summary>
        /// Prepares the job that exports the cameras' recordings from..to (AVI, else PAK) into the
        /// user's export folder; the caller starts it. False when the folder cannot be made.
        /// </summary>
        public static bool Export(bool avi, List<ICamera> cameras, DateTime from, DateTime to, ref ExportJob job, string exportPath, User user, bool useRemoteRecord, string name)
        {
            try
            {
                string folder = GetAviExportPath(exportPath, user);
                Directory.CreateDirectory(folder);
                job = new ExportJob(avi, cameras, from, to, folder, useRemoteRecord, name);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
