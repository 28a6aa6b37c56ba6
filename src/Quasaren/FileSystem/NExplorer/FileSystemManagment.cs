/*
 * Queries WMI for all Win32_LogicalDisk instances and returns the raw result collection.
 */
using System.Management;

namespace Quasaren.FileSystem.NExplorer
{
    internal class FileSystemManagment
    {
        public FileSystemManagment()
        {


        }

    }

    public class LogicalDisk
    {

        public static ManagementObjectCollection GetDrives()
        {
            var objectSearcher = new ManagementObjectSearcher("SELECT * From Win32_LogicalDisk ");



            // The query runs here, on each call, not when the searcher is built.
            return objectSearcher.Get();

        }



    }



}
