/*
 * Lists .avi file names in a folder and picks device file names not yet in that folder.
 */
using System;
using System.IO;
using System.Linq;

namespace Quasaren.Devices.Solmelio
{
    public class FileInfoTiny
    {
        public string FileName;
        public long Length;
        public DateTime Date;

        public FileInfoTiny() { }
        public FileInfoTiny(FileInfo fileInfo)
        {
            this.FileName = fileInfo.Name;
            this.Length = fileInfo.Length;
        }
    }

    public static class DynaFileMannager
    {
        public static string[] FileList(string directoryPath)
        {
            // Top-level folder only; bare names, so they compare with device names.
            return Directory.GetFiles(directoryPath, "*.avi").Select((path) => { return Path.GetFileName(path); }).ToArray();
        }

        /// <sumarry>
        /// Списк файлов для скачивания (FilesOnDevices - исключить FilesOnDisk)
        /// </sumarry>
        public static string[] FilesList_ToDownload(string directoryPath, string[] FilesOnDevices)
        {
            string[] fileNames = FileList(directoryPath);
            // Exact, case-sensitive match: disk a.avi with device a.avi, b.avi, A.avi gives b.avi,
            // A.avi.
            return FilesOnDevices.Where(a => !fileNames.Contains(a)).ToArray();
        }
    }
}
