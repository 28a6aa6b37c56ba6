/*
 * Holds the backup package file extension and the licence, device and user file names as shared
 * read-only strings.
 */
namespace Quasaren.BackUpWriter.BackUpWriterCommon.Backup
{
    public static class ConfigConst
    {
        public readonly static string BackupExtention = ".vss_backup";
       
        public readonly static string FileLicense = "licenses.json";
        public readonly static string FileDevices = "Devices.xml";
        public readonly static string FileUsers = "Users.xml";
    }
}
