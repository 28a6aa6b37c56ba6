/*
 * Formats byte counts as readable strings and reads free space for the drive that holds a path.
 * ConvertBytesToUserString and GetValueWithUnits only format numbers. GetDiskSize takes the drive
 * root from GetDriveName and reads the WMI Win32_LogicalDisk FreeSpace value. GetTotalFreeSpace
 * searches DriveInfo entries and is used by ContainsFreeSpaceGB, which ContainsFreeSpaceGB_Path
 * calls with the path's first two characters. No state is shared between calls.
 */
using Quasaren.Common.QuasarenLogger;
using System;
using System.IO;
using System.Management;
using System.Text;


namespace Quasaren.Common.Calculate
{
    /// <summary>
    /// Утилитный класс преобразования размера диска в удобный вид.
    /// </summary>
    [Obsolete]
    public class DiskSize
    {
         /// <summary>
         /// Binary multiples: 1,024, 1,048,576 and 1,073,741,824 bytes; the gigabyte value (2^30)
         /// still fits in an int.
         /// </summary>
         public const int OneKiloByte = 1024;
         public const int OneMegaByte = OneKiloByte * 1024;
         public const int OneGigaByte = OneMegaByte * 1024;

        /// <summary>
        /// Форматирует количество байт в удобочитаемый вид.(KB, MB, GB)
        /// </summary>
        /// <param name="bytes">Количество байт</param>
        /// <returns>Описание в килобайтах, тысячак байт и тд.</returns>
        public static string ConvertBytesToUserString(double bytes)
        {
            string diskSizeString;

            // Picks the largest unit under which the value stays below 1024 of it, but never above
            // GB, and appends the raw byte count; for example 1536 gives "1.5 KB ( 1,536 )", with
            // the separators taken from the current culture.
            if (bytes < OneMegaByte)
            {
                double kb = bytes / OneKiloByte;

                diskSizeString = kb.ToString("N1") + " KB ( " + bytes.ToString("N0") + " )";
            }
            else if (bytes < OneGigaByte)
            {
                diskSizeString = (bytes / OneMegaByte).ToString("N1") + " MB ( " + bytes.ToString("N0") + " )";
            }
            else
            {
                double gb = bytes / OneGigaByte;

                diskSizeString = gb.ToString("N1") + " GB ( " + bytes.ToString("N0") + " )";
            }

            return diskSizeString;
        }

        //converts given number of bytes to n k,m,g... bytes".
        public static string GetValueWithUnits(long val, bool is1024, string unit)
        {
            // The base is 1024 for binary prefixes or 1000 for decimal ones, and it decides both
            // the divisor and the prefix case later.
            long fBase;

            if (is1024)
                fBase = 1024;
            else
                fBase = 1000;

            // Negative input is treated as zero, so -5 gives "0 [" followed by the unit.
            if (val < 0)
                val = 0;

            StringBuilder sb = new StringBuilder();

            {
                if (fBase > 0)
                {
                    double v1 = (double)val / (double)fBase;

                    // v1 is the value in units of one base step, and each branch tests it against
                    // the next power to choose the prefix; for example val=1536 with is1024 gives
                    // v1=1.5, so the text is "1.5 [k", and 5,000,000 with base 1000 gives v1=5000,
                    // so it is divided by 1000² to give "5 [m".
                    if (v1 < 1) 
                        sb.Append(String.Format("{0} [", val));
                    else
                        if (v1 < fBase)
                            sb.Append(String.Format("{0:0.##} [{1}", (((double)val) / fBase), "k"));
                        else
                            if (v1 < fBase * fBase)	
                                sb.Append(String.Format("{0:0.##} [{1}", (((double)val) / (fBase*fBase)), "m"));
                            else
                                if (v1 < fBase * fBase * fBase)
                                    sb.Append(String.Format("{0:0.##} [{1}", (((double)val) / (fBase*fBase*fBase)), "g"));
                                else
                                    if (v1 < fBase * fBase * fBase * fBase)
                                        sb.Append(String.Format("{0:0.##} [{1}",	(((double)val) / (fBase*fBase*fBase*fBase)), "t"));
                                    else
                                        if (v1 < fBase * fBase * fBase * fBase * fBase)
                                            sb.Append(String.Format("{0:0.##} [{1}", (((double)val) / (fBase*fBase*fBase*fBase*fBase)), "p"));
                                        else
                                            if (v1 < fBase * fBase * fBase * fBase * fBase * fBase)
                                                sb.Append(String.Format("{0:0.##} [{1}", (((double)val) / (fBase*fBase*fBase*fBase*fBase*fBase)), "e"));
                                            else                            
                                                return "out of range";
                }
                else
                    sb.Append(String.Format("{0} [", val));      

                // Upper-casing runs before the unit is added, so binary prefixes become "K", "M"
                // and so on while the unit keeps its own case; 1536 with unit "B" ends as "1.5
                // [KB]".
                if (is1024)
                    sb = new StringBuilder(sb.ToString().ToUpper());

                sb.Append(unit + "]");
                

            }

            return sb.ToString();
        }

        public static double GetDiskSize(string path)
        {
            string driveName = GetDriveName(path);
            // Looks up the logical disk whose DeviceID equals the drive name such as "C:", with
            // single quotes escaped for the WQL string literal.
            ManagementObjectSearcher Query = new ManagementObjectSearcher("select * from Win32_LogicalDisk where DeviceID ='" + driveName.Replace("'", "\\'") + "'");
            double freeSpace = 0;
            try
            {
                foreach (ManagementObject WmiObject in Query.Get())
                {
                    try
                    {
                        // Returns the FreeSpace of the first object whose property converts to
                        // double. Any exception, whether in the query or the conversion, is
                        // swallowed, so the result is 0 when nothing can be read.
                        freeSpace = Convert.ToDouble(WmiObject.GetPropertyValue("FreeSpace"));
                        return freeSpace;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {

            }

            return freeSpace;
        }

        public static string GetDriveName(string path)
        {
            // Reduces a path to its drive letter and colon in upper case; for example "c:\data\x"
            // has the root "c:\" and gives "C:".
            return Directory.GetDirectoryRoot(path).Replace("\\", "").ToUpper();
        }

        public static long GetTotalFreeSpace(string driveName)
        {
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo di in drives)
                {
                    // Only ready drives are checked, and the match is a case-insensitive substring
                    // of the drive name (for example "D:\" contains "d:"), so the first such drive
                    // wins.
                    if (di.IsReady == true && di.Name.ToUpper().Contains(driveName.ToUpper()))
                    {
                        return di.TotalFreeSpace;
                    }
                }
            }
            catch (Exception ex)
            {
                QuasarenLogger.QuasarenLogger.Instance.Video.Debug(ex.ToString());
            }

            // -1 means no ready drive matched or enumeration threw; the exception is logged at
            // debug level.
            return -1;
        }

        public static bool ContainsFreeSpaceGB(string driveName, long freeSpace = 1)
        {
            var fs = GetTotalFreeSpace(driveName);
            // The check needs strictly more than the requested gigabytes, so with the default of 1
            // a drive must have over 1,073,741,824 free bytes; the -1 failure value always yields
            // false.
            if (fs >= 0 && fs > freeSpace * OneGigaByte)
            {
                return true;
            }

            return false;
        }

        public static bool ContainsFreeSpaceGB_Path(string FilePath, long freeSpace = 1)
        {
            // Takes the drive prefix from the path text, so "D:\video\a.mp4" checks "D:"; a path
            // shorter than two characters makes Substring throw.
            return ContainsFreeSpaceGB(FilePath.Substring(0, 2), freeSpace);
        }
    }
}
