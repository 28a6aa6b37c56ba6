/*
 * Exports the selected camera's recordings between ExportFrom and ExportTo into one file under
 * FolderPath. Start keeps the window handle and runs ExportProcess, and writes an Export_Failed
 * log entry whenever that returns false. ExportProcess logs a start entry and requires a
 * BelleMexDev device. It builds a BelleMexDatClient for the target path and opens a session, then
 * requires a BelleMexChn camera. It fetches the recording times for the window, downloads them and
 * closes the client. The client lives in a field so that Percent and Stop can reach it.
 * SelectedCamera, FolderPath and the time range must be set before Start.
 */
#region Using directives
using RenriFen.Clients;
using RenriFen.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common;
using Quasaren.Devices.BelleMex;
using Quasaren.Devices;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Quasaren.Common.Interfaces;
#endregion

namespace DatExport_Engine
{
    /// <summary>
    /// Exports one camera's recordings between ExportFrom and ExportTo into a single file under
    /// FolderPath, using an BelleMexDatClient created per export.
    /// </summary>
    public class DatExport : Quasaren.Common.Interfaces.IDatExport
    {
        List<string> fileList = new List<String>();
        IntPtr wndHandle;

        #region Properties
        private DateTime exportFrom;
        public DateTime ExportFrom
        {
            get { return exportFrom; }
            set { exportFrom = value; }
        }

        private DateTime exportTo;
        public DateTime ExportTo
        {
            get { return exportTo; }
            set { exportTo = value; }
        }

        private string folderPath;
        public string FolderPath
        {
            get { return folderPath; }
            set { folderPath = value; }
        }

        private string prefix;
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public List<string> FileList
        {
            get { return fileList; }
            set { fileList = value; }
        }

        private string message;
        public string Message
        {
            get { return message; }
        }

        private int percent = 0;
        public int Percent
        {
            // Progress is read from the live client rather than the percent field; it is 0 before
            // any export has created a client and whenever the client reports Disconnected.
            get 
            {
                if (this.datClient == null || this.datClient.State == BelleMexClient.States.Disconnected)
                    return 0;
                return this.datClient.Percent; 
            }
         
        }

        private string FileName
        {
            // The name is built with no separator after Prefix and no extension, e.g. Prefix
            // "exp_", device "DVR1", camera "Cam2" gives "exp_DVR1_Cam2"; it throws if no camera
            // or device is selected.
            get { return Prefix + SelectedDevice.Name + "_" + SelectedCamera.Name; }
        }

        public IDevice SelectedDevice
        {
            // The device comes from the selected camera, so it is null when no camera is set or
            // the camera's Device is not an IDevice.
            get { return this.selectedCamera?.Device as IDevice; }
        }

        private ICamera selectedCamera;
        public ICamera SelectedCamera
        {
            get { return selectedCamera; }
            set { selectedCamera = value; }
        }
        #endregion Properties

        #region Constructors

        public DatExport()
        {
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Note text attached to the log entries written by both Start and ExportProcess.
        /// </summary>
        string exportHasFailedString = "Export has failed";

        public bool Start()
        {
            // Starts with IntPtr.Zero as the window handle.
            return Start(IntPtr.Zero);
        }

        public bool Start(IntPtr handle)
        {
            wndHandle = handle;

            // Only a false result is logged as Export_Failed; an exception inside ExportProcess is
            // caught there and yields false.
            if (!this.ExportProcess())
            {
                LogSystemObject.AddLogDevice(
                    Quasaren.Common.Enums.LogSystem.LogType.Export_Failed,
                    Priority.Normal,
                    Quasaren.Common.Enums.LogSystem.DevTypes.DevCamera,
                    Quasaren.Common.Enums.LogSystem.Confirm.NoConfirm,
                    BaseQuasarenRoot.CurrentLogin,
                   parent: SelectedDevice,
                   quasarenObj: SelectedCamera,
                   note: exportHasFailedString
                );
                return false;
            }
            return true;
        }

        private bool ExportProcess()
        {
            try
            {
                LogSystemObject.AddLogDevice(
                    Quasaren.Common.Enums.LogSystem.LogType.Export_Started,
                    Priority.Normal,
                    Quasaren.Common.Enums.LogSystem.DevTypes.DevCamera,
                    Quasaren.Common.Enums.LogSystem.Confirm.NoConfirm,
                    BaseQuasarenRoot.CurrentLogin,
                   parent: SelectedDevice,
                   quasarenObj: SelectedCamera,
                   note: exportHasFailedString
                );

                this.percent = 0;
                // Passed unchanged to the client constructor.
                int timeout = 10000;
                BelleMexDev bellemexDevice = this.SelectedDevice as BelleMexDev;
                // Only BelleMex devices can be exported; any other device type fails before a file
                // path or client is created.
                if (bellemexDevice == null)
                {
                    return false;
                }
                // FolderPath must be set; a null path makes Path.Combine throw, which the catch
                // below turns into false.
                string filename = Path.Combine(FolderPath, this.FileName);
                this.datClient = new BelleMexDatClient(bellemexDevice.Login, bellemexDevice.Password, timeout, filename, bellemexDevice.WWWPort);
                // The session uses the device's address and registers OnDatStreamOpened as the
                // stream-opened callback; a failed init ends the export with false.
                if (!this.datClient.InitSession(bellemexDevice.Address.GetAddress(), bellemexDevice, new BelleMexDatClient.DatStreamOpened(OnDatStreamOpened)))
                    return false;

                // The camera type is checked only after the session has been opened.
                BelleMexChn bellemexCamera = this.SelectedCamera as BelleMexChn;
                if (bellemexCamera == null)
                    return false;

                // CamId is shifted down by one before being passed as the channel, so CamId 1 is
                // sent as 0; the same channel and stream choice is used for the download.
                List<RenriFen.Utils.RecordingTimeWithType> recordingTimes = this.datClient.GetRecordingTimes(bellemexCamera.CamId - 1, bellemexCamera.IsMainStream, this.exportFrom, this.exportTo);
                if (!this.datClient.Download(bellemexCamera.CamId - 1, bellemexCamera.IsMainStream, recordingTimes))
                    return false;

                // Reached only after a successful download; every earlier false return skips this
                // Close.
                this.datClient.Close();
               
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
                return false;

               
            }
            return true;
        }

        private bool DownloadFiles(int fileCount)
        {
            return true;
        }

        /// <summary>
        /// Handle the Event OnDatStreamOpened
        /// </summary>
        private bool OnDatStreamOpened(int channel, bool isMainStream)
        {
            // Accepts every stream, whatever the channel or stream type.
            return true;
        }

        /// <summary>
        /// Replaced by a new client on each export, so Percent and Stop always act on the most
        /// recent one.
        /// </summary>
        private RenriFen.Clients.BelleMexDatClient datClient;

        /// <summary>
        /// Stop the Export, this is used inside th QUASAREN to Stop the export
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            // Closes the client only if an export has created one; the result is true either way.
            if (this.datClient != null)
                this.datClient.Close();

            return true;
        }
        public bool Pause()
        {
            // Pausing is not supported; always reports false.
            return false;
        }
        #endregion Methods
    }
}
