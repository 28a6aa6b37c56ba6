/*
 * Reports whether the current process runs under the SYSTEM account by asking WMI for the owner of
 * its own process, and any failure counts as false.
 */
using System.Diagnostics;
using System.Management;

namespace Quasaren.Common.Static
{
	public static class QuasarenService
	{
		public static bool IsService()
		{
			try
			{
                Process p = Process.GetCurrentProcess();
                ObjectQuery query = new ObjectQuery(
                    "Select * From Win32_Process where ProcessId='" + p.Id.ToString() + "'");
                var search = new ManagementObjectSearcher(query);
                string sid = "";
                foreach (ManagementObject process in search.Get())
                {
                    string[] o = new string[2];
                    process.InvokeMethod("GetOwner", o);
                    sid = o[0].ToString();
                    break;
                }
                // Only the user part of GetOwner's output is checked, and the comparison is exact
                // and case-sensitive.
                if (sid == "SYSTEM")
                    return true;
				return false;
			}
			catch
			{
				return false;
			}
        }
	}
}
