/*
 * Reports disk health for the application's drive and for each camera's recording folder.
 * CheckDiskStatus resolves a path's drive letter to a physical disk through WMI associations and
 * maps that disk's Status text to a ParamStatus, logging and swallowing WMI errors. UpdateHddInfo
 * does not query WMI. It builds a fresh QuasarenHddStatus from the cached Root.CurrentHddStatus
 * list for the application drive, and from each known camera's own reported status for the
 * recording entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System.Management;

namespace Quasaren.Common.Net
{
    [Serializable]
    public class HddStatus
    {
        public HddStatus()
        {
            Drive = "";
        }

        /// <summary>
        /// Stays Unknown until a check assigns a result.
        /// </summary>
        public ParamStatus Status { get; set; } = ParamStatus.Unknown;
        public string Drive { get; set; } = "";
    }

    [Serializable]
    public class RecordingHddStatus : HddStatus
    {
        public string Path { get; set; } = "";

        public RecordingHddStatus()
        {
            Path = "";
        }
    }

    [Serializable]
    public class QuasarenHddStatus
    {
        public QuasarenHddStatus()
        {
            AppStatus = new HddStatus();
            RecordingsStatus = new List<RecordingHddStatus>();
        }

        #region public static
        /// <summary>
        /// Walks from logical disk to partition to physical drive and returns the DeviceID of the
        /// first drive reached. Only the first two characters of the path are used, e.g. C:\Rec
        /// gives C:, with backslashes and quotes escaped for the WQL string literal. No match, or
        /// any exception (logged), such as a path shorter than two characters, yields null.
        /// </summary>
        static string GetDiskId(string path)
        {
            try
            {
                //driveId from folder
                using (var logicalDisk = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE DeviceID='" + path.Substring(0, 2).Replace("\\", "\\\\").Replace("'", "\\'") + "'"))
                {
                    foreach (ManagementObject tmp in logicalDisk.Get())
                    {
                        foreach (ManagementObject dp in tmp.GetRelated("Win32_DiskPartition"))
                        {
                            foreach (ManagementObject dd in dp.GetRelated("Win32_DiskDrive"))
                                return dd["DeviceID"].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Root.LogSystemObject.AddLogException(e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Outcomes: a null or empty path gives None, and an unresolved disk gives Damage. A
        /// matching drive with Status OK gives Ok, Pred Fail (predicted failure) gives
        /// InBadCondition, and any other status text gives Damage. No matching drive, or a WMI
        /// error, gives Unknown.
        /// </summary>
        public static ParamStatus CheckDiskStatus(string path)
        {

            if (string.IsNullOrEmpty(path))
                return ParamStatus.None;

            string diskId = GetDiskId(path);
            if (diskId == null)
                return ParamStatus.Damage;

            try
            {
                var searcher = new ManagementObjectSearcher("Select * from Win32_DiskDrive");

                ManagementObjectCollection disks = searcher.Get();
                // Lists every physical drive and matches each by DeviceID against the id found
                // through the associations.
                foreach (ManagementObject d in disks)
                {
                    if (diskId == d.Properties["DeviceID"].Value.ToString())
                    {
                        string status = d.Properties["Status"].Value.ToString();
                        if (status == "OK")
                            return ParamStatus.Ok;

                        if (status == "Pred Fail")
                            return ParamStatus.InBadCondition;

                        return ParamStatus.Damage;
                    }
                }
            }
            catch (Exception e)
            {
                Root.LogSystemObject.AddLogException(e.ToString());
            }

            return ParamStatus.Unknown;
        }
        /// <summary>
        /// Builds a new snapshot on each call. cams may be null and is then treated as an empty
        /// list.
        /// </summary>
        public static QuasarenHddStatus UpdateHddInfo(List<ServerStreamInfo> cams = null)
        {
            QuasarenHddStatus hddStatus = new QuasarenHddStatus();
            hddStatus.AppStatus = new HddStatus() { Drive = Environment.CurrentDirectory };
            hddStatus.RecordingsStatus = new List<RecordingHddStatus>();

            // Takes the cached entry whose Drive contains the first two characters of the current
            // directory, e.g. D:\App gives D:. With no cached entry, the application drive is
            // reported as Damage.
            HddStatus appStatus = Root.CurrentHddStatus.FirstOrDefault(x => x.Drive.Contains(Environment.CurrentDirectory.Substring(0, 2)));
            if (appStatus == null)
                hddStatus.AppStatus.Status = ParamStatus.Damage;
            else
                hddStatus.AppStatus.Status = appStatus.Status;

            foreach (var c in cams ?? new List<ServerStreamInfo>())
            {
                // Streams whose id matches no known camera are skipped, so RecordingsStatus can
                // hold fewer entries than cams. For a found camera, the status comes from its own
                // IStatusReport, Drive from its record root folder and Path from the stream info.
                var cam = Root.BaseQuasarenRoot.Devices.GetCameraById(c.QUASARENId);
                if (cam != null)
                    hddStatus.RecordingsStatus.Add(new RecordingHddStatus() { Status = ((IStatusReport)cam).HddStatus, Drive = cam.Record.RootFolder, Path = c.Path });
            }
            return hddStatus;
        }
        #endregion public static

        public HddStatus AppStatus { get; set; }
        public List<RecordingHddStatus> RecordingsStatus { get; set; }
    }
}
