/*
 * Carries out scenario reactions: it captures camera snapshots, saves them, uploads them over FTP,
 * mails them, shows them in popups, drives device outputs and PTZ, exports AVI clips, raises
 * panic, and shuts down or restarts the application. Snapshots move from CreateImage, as
 * SnapshotDetails lists, into the camera-paired SendViaFtp overload and SendMailAsync, and
 * RemoveImage then deletes files that were written only for transfer. ExportAvi hands
 * ExportAviProc to the thread pool, which uploads through the ref-returning SendViaFtp overload
 * and then mails. Shared static state includes the popup cascade offset, WindowsToOpen,
 * ShutdownDelay and panicLock, and each FTP or SMTP send starts from a Clone of the shared
 * FTPFactory or SMTP instance.
 */
using Quasaren.AVIExport.AviExport_Engine;
using Quasaren.Base;
using Quasaren.Common.Base;
using Quasaren.Common.Diagnostic;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.Welnolio;
using Quasaren.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Net.FTPClient_Engine;
using Quasaren.Net.SMTP_Engine;
using Quasaren.RecInfo;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Tracing;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using StaticTime = Quasaren.Common.Static.Time;

namespace Quasaren.OutputManagement.AlvoLor
{
    using QuasarenRoot = global::Quasaren.Common.Root;
    /// <summary>
    /// Holds only static members, so all state, such as the popup offset and the shutdown delay, is
    /// shared by every caller in the process.
    /// </summary>
    public class AlvoLor
    {
        /// <summary>
        /// Returns the outcome of the last existing file's upload, not whether all uploads
        /// succeeded: for paths [a, b], if a uploads and b fails, the result is false; if a fails
        /// and b uploads, it is true. Missing files leave the flag unchanged, so if no file exists
        /// the result is false. Any exception is logged and the method returns false.
        /// </summary>
        public static bool SendViaFtp(string[] paths, string remotePath)
        {
            try
            {
                bool available = false;
                FTPFactory ftpFactory = FTPFactory.Instance.Clone();
                ftpFactory.PathFromRoot = remotePath;
                // This check runs after PathFromRoot is set on the clone, so with no configured
                // host the method returns before any login or network call.
                if (String.IsNullOrEmpty(ftpFactory.RemoteHost))
                {
                    return false;
                }
                ftpFactory.Login();
                ftpFactory.SetBinaryMode(true);

                foreach (string p in paths)
                {
                    // Runs for every path, including files that turn out to be missing, before the
                    // existence check.
                    ftpFactory.Mkdir(remotePath);
                    ftpFactory.Chdir(remotePath);
                    if(File.Exists(p))
                    {
                        if(ftpFactory.Upload(p))
                        {
                            available = true;
                        }
                        else
                        {
                            available = false;
                        }
                    }
                }
                ftpFactory.Close();
                return available;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("AlvoLor: function " + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Uploads each file into &lt;device name + address&gt;\&lt;camera name&gt; under
        /// remotePath; paths and camQuasarenId are paired by index, so camQuasarenId must hold at
        /// least as many ids as paths.
        /// </summary>
        public static bool SendViaFtp(string[] paths, List<int> camQuasarenId, string remotePath)
        {
            try
            {
                bool available = false;
                FTPFactory ftpFactory = FTPFactory.Instance.Clone();
                ftpFactory.PathFromRoot = remotePath;
                if (String.IsNullOrEmpty(ftpFactory.RemoteHost))
                {
                    return false;
                }
                ftpFactory.Login();
                ftpFactory.SetBinaryMode(true);
                string ftpDeviceId = "";
                string ftpCameraId = "";

                int i = 0;

                // The index advances for every path, including missing files, so the pairing with
                // camQuasarenId never shifts.
                foreach (string p in paths)
                {
                    ftpFactory.Chdir(remotePath);
                    // If no camera comes back for the id, reading camera.Device throws, and the
                    // catch returns false for the whole batch.
                    ICamera camera = BaseQuasarenRoot.Devices.GetCameraById(camQuasarenId[i]);
                    // Every character other than an ASCII letter or digit becomes an underscore,
                    // so "Gate #1" becomes "Gate__1". CreateImage uses the same rule, so the
                    // remote folders match the local ones.
                    string safeDeviceName = Regex.Replace(camera.Device.Name, "[^a-zA-Z0-9]", "_");
                    ftpCameraId = Regex.Replace(camera.Name, "[^a-zA-Z0-9]", "_");
                    // Only the device name is sanitized. The formatted address is appended as it
                    // is.
                    ftpDeviceId = safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP);
                    ftpFactory.Mkdir(ftpDeviceId);
                    ftpFactory.Chdir(ftpDeviceId);
                    ftpFactory.Mkdir(ftpCameraId);
                    ftpFactory.Chdir(ftpCameraId);

                    i = i + 1;
                    if (File.Exists(p))
                    {
                        if (ftpFactory.Upload(p))
                        {
                            available = true;
                        }
                        else
                        {
                            available = false;
                        }
                    }
                    // The two CDUP commands undo the two Chdir calls into the device and camera
                    // folders. This leaves the next iteration's Chdir(remotePath) starting from
                    // the same level.
                    ftpFactory.SendCommand("CDUP");
                    ftpFactory.SendCommand("CDUP");
                }
                ftpFactory.Close();
                return available;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("AlvoLor: function " + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Creates and changes no directories, so files land wherever the session sits after login
        /// with PathFromRoot set. The success flag follows the same last-upload rule as the first
        /// overload.
        /// </summary>
        public static bool SendViaFtp(string[] paths, string remotePath, ref string _ftpPath)
        {
            try
            {
                bool available = false;
                FTPFactory ftpFactory = FTPFactory.Instance.Clone();
                ftpFactory.PathFromRoot = remotePath;
                // Assigned before the host check, so the caller gets the remote path even when the
                // method returns false for an unconfigured host.
                _ftpPath = ftpFactory.RemotePath;

                if (String.IsNullOrEmpty(ftpFactory.RemoteHost))
                {
                    return false;
                }
                ftpFactory.Login();
                ftpFactory.SetBinaryMode(true);

                foreach (string p in paths)
                {
                    if (File.Exists(p))
                    {
                        if (ftpFactory.Upload(p))
                        {
                            available = true;
                        }
                        else
                        {
                            available = false;
                        }
                    }
                }
                ftpFactory.Close();
                return available;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("AlvoLor: function " + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Replaces whatever the caller passed in with a clone of SMTP.Instance. If the sender is
        /// empty, it shows a message box, logs the problem and returns false, and the caller must
        /// then not use smtp.Message.
        /// </summary>
        public static bool FillMail(ref SMTP smtp, string message)
        {
            smtp = SMTP.Instance.Clone();
            if (string.IsNullOrEmpty(smtp.From))
            {
                NMessageBox.ShowF(StaticTexts.text_specifySenderEmailAddress + ". " + StaticTexts.text_checkSMTPConfiguration);
                LogSystemObject.AddLogException("AlvoLor -> FillMail: Field 'From' is empty. Check SMTP configuration.");
                return false;
            }
            // A fresh MailMessage starts with no recipients and no attachments, so nothing is
            // carried over from earlier sends on the clone.
            smtp.Message = new System.Net.Mail.MailMessage();
            smtp.Message.From = new System.Net.Mail.MailAddress(smtp.From);
            // A blank body is replaced with the default event notification text.
            if (string.IsNullOrWhiteSpace(message))
            {
                message = StaticTexts.text_emailEventNotification;
            }
            smtp.Message.Body = message;
            return true;
        }
        /// <summary>
        /// Runs on the thread pool. A null or empty recipient list shows a warning and yields true,
        /// so callers treat "nobody to mail" as success. Otherwise the result is whatever
        /// smtp.SendMail returns.
        /// </summary>
        public static Task<bool> SendMailAsync(List<string> emailList, string subject, string message, List<string> attachments)
        {
            return Task.Run(async () =>
             {
                 if (emailList != null && emailList.Count > 0)
                 {
                     SMTP smtp = new SMTP();
                     // Appending "\n " means a null message becomes whitespace, which FillMail
                     // replaces with the default text, while any non-blank message is kept.
                     if (!FillMail(ref smtp, message + "\n "))
                     {
                         return false;
                     }
                     smtp.Message.Subject = subject;
                     foreach (string m in emailList)
                     {
                         // MailAddressCollection.Add throws on a malformed address, and that
                         // exception faults the returned task.
                         smtp.Message.To.Add(m);
                     }
                     if (attachments != null)
                     {
                         foreach (string fp in attachments)
                         {
                             // A missing attachment is logged and skipped, and the mail is still
                             // sent with the remaining files.
                             if (File.Exists(fp))
                             {
                                 smtp.Message.Attachments.Add(new System.Net.Mail.Attachment(fp));
                             }
                             else
                             {
                                 BaseQuasarenRoot.LogSystemObject.AddLogApplication(StaticTexts.text_attatchmentNotFound, Priority.AboveNormal, LogType.ERR_FILE_NOT_EXIST, BaseQuasarenRoot.CurrentLogin, null);
                             }
                         }
                     }
                     return await smtp.SendMail();
                 }
                 else
                 {
                     NMessageBox.ShowF(StaticTexts.text_recipientsNotSpecified, StaticTexts.text_CaptionWarning);
                     return true;
                 }
             });
        }
        public static bool SendMail(List<string> emailList, string subject, string message, List<string> attachments)
        {
            // Blocks the calling thread until the mail finishes. Any fault in the task surfaces
            // here as an AggregateException.
            return SendMailAsync(emailList, subject, message, attachments).Result;
        }
        /// <summary>
        /// Does nothing without a main window or with a blank message. Older event message boxes
        /// are pruned both before the new box is shown and again after the show call returns.
        /// </summary>
        public static void ShowPopup(string message)
        {
            if (QuasarenRoot.WindowMain == null) return;

            if (!string.IsNullOrWhiteSpace(message))
            {
                CloseAndRemovePopoupMessageWindows();
                NMessageBox newMessageWindow = new NMessageBox();
                newMessageWindow.IsOnEventsActiveWindowList = true;
                newMessageWindow.ShowAndAddCommitAfterClose(QuasarenRoot.WindowMain, message, StaticTexts.text_CaptionInformation, Commiter.Instance);

                CloseAndRemovePopoupMessageWindows();
            }
        }
        /// <summary>
        /// Percentages outside 1–100 fall back to 75. Sizes are truncated: a 1920×1080 image at 50
        /// becomes 960×540, and a width of 333 becomes 166. If a dimension truncates to 0, the
        /// Bitmap constructor throws ArgumentException. The caller owns the returned bitmap.
        /// </summary>
        private static Image ResizeImage(Image imgToResize, int _percent)
        {
            if (_percent < 1 || _percent > 100)
            {
                _percent = 75;
            }
            float sizePercent = _percent / 100f;
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            int destWidth = (int)(sourceWidth * sizePercent);
            int destHeight = (int)(sourceHeight * sizePercent);
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;
        }
        /// <summary>
        /// Works in two phases. First it appends a SnapshotDetails entry for each usable camera;
        /// ids with no camera, stopped or live-lost cameras, cameras that are not picture sources,
        /// and null images are all skipped. Then, when saveImage is set, it writes every entry as a
        /// JPEG. The list is appended to and never cleared. An exception in the first phase ends
        /// collection but keeps the entries gathered so far, and saving is still attempted.
        /// </summary>
        private static void CreateImage(List<int> camQuasarenId, ref List<SnapshotDetails> imageList, string path, bool saveImage, string alternative_name, Common.Base.Accounts.Group group)
        {
            try
            {
                foreach (int id in camQuasarenId)
                {
                    ICamera camera = BaseQuasarenRoot.Devices.GetCameraById(id);
                    if (camera == null) continue;
                    if (CheckIfCameraStoppedOrLiveLost(camera)) { continue; }
                    if (camera is Quasaren.Common.Interfaces.IPictureSource)
                    {
                        Image image = (camera as Quasaren.Common.Interfaces.IPictureSource).GetImage(Quasaren.Common.Enums.ImageSize.Original, group);
                        if (image == null) continue;
                        string safeDeviceName = Regex.Replace(camera.Device.Name, "[^a-zA-Z0-9]", "_");
                        string ftpCameraId = Regex.Replace(camera.Name, "[^a-zA-Z0-9]", "_");

                        string filePath = "";
                        // The folder layout is path\<sanitized device name + address>\<sanitized
                        // camera name>\, which is the same tree that the camera-paired SendViaFtp
                        // builds remotely.
                        string wholePathName = path + "\\" + safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + "\\" + ftpCameraId + "\\";
                        string wholePath = path + "\\" + safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + "\\" + ftpCameraId + "\\" + alternative_name + ".jpg";

                        string wholePathNameDefault = path + "\\" + safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + "\\" + ftpCameraId + "\\";
                        // With no alternative name, the file is named after the camera plus a
                        // timestamp, so repeated captures get distinct names.
                        string wholePathDefault = path + "\\" + safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + "\\" + ftpCameraId + "\\" + ftpCameraId + StaticTime.AddFormattedTimeStamp("") + ".jpg";


                        // An alternative name gives a fixed file name, so every capture of the
                        // same camera reuses the same path.
                        if (alternative_name != null && alternative_name != "")
                        {
                            if (!String.IsNullOrWhiteSpace(path))
                            {
                                if (Directory.Exists(wholePathName))
                                {
                                    filePath = wholePath;
                                }
                                else
                                {
                                    Directory.CreateDirectory(wholePathName);
                                    filePath = wholePath;
                                }
                            }
                            else
                            {
                                // With no base path, FilePath is a bare name with no folder and no
                                // ".jpg" extension, so it resolves against the current working
                                // directory. The same branch appears for both naming modes.
                                filePath = safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + '_' + ftpCameraId + '_' + StaticTime.AddFormattedTimeStamp("yyyyMMdd_HHmmss.ff");
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrWhiteSpace(path))
                            {
                                if (Directory.Exists(wholePathNameDefault))
                                {
                                    filePath = wholePathDefault;
                                }
                                else
                                {
                                    Directory.CreateDirectory(wholePathNameDefault);
                                    filePath = wholePathDefault;
                                }
                            }
                            else
                            {
                                filePath = safeDeviceName + DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP) + '_' + ftpCameraId + '_' + StaticTime.AddFormattedTimeStamp("yyyyMMdd_HHmmss.ff");
                            }
                        }

                        SnapshotDetails snapshot = new SnapshotDetails() { Camera = camera, Snapshot = image, FilePath = filePath };
                        imageList.Add(snapshot);
                    }
                }
            }
            catch (Exception ex)
            {
                QuasarenRoot.LogSystemObject.AddLogException("AlvoLor function:" + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                // A reset request is sent on OutOfMemoryException, after the exception has been
                // logged.
                if (ex is OutOfMemoryException)
                {
                    FormInterprocessCom.Instance.SendResetRequest(3);
                }
            }
            if (saveImage)
            {
                try
                {
                    foreach (SnapshotDetails snapshot in imageList)
                    {
                        if (snapshot.Snapshot != null && !string.IsNullOrWhiteSpace(snapshot.FilePath))
                        {
                            // Each image is saved through a short-lived Bitmap copy that is
                            // disposed at once, while the original Image stays in the list for the
                            // popup, FTP and mail steps. The first failure ends the loop, so later
                            // entries are left unsaved.
                            using (Bitmap copy = new Bitmap(snapshot.Snapshot))
                            {
                                copy.Save(snapshot.FilePath, ImageFormat.Jpeg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Image.Save reports GDI+ failures as ExternalException. This is the only
                    // branch that also writes the exception log; the branches below write only
                    // application log entries.
                    if (ex is ExternalException)
                    {
                        QuasarenRoot.LogSystemObject.AddLogException("AlvoLor: function " + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                        QuasarenRoot.LogSystemObject.AddLogApplication(StaticTexts.text_popupImg + ':' + StaticTexts.text_fileSavingError, Priority.AboveNormal, LogType.ERR_SAVINGIMAGE, QuasarenRoot.BaseQuasarenRoot.CurrentLogin, null);
                    }
                    if (ex is IOException)
                    {
                        var io = ex as IOException;
                        const int ERROR_DISK_FULL = 0x70;
                        var hr = io.HResult;
                        // Compares the low 16 bits of the HRESULT with the Win32 code, so an
                        // HResult of 0x80070070 masks to 0x70 and is reported as a full disk.
                        if ((hr & 0xFFFF) == ERROR_DISK_FULL)
                        {
                            QuasarenRoot.LogSystemObject.AddLogApplication(StaticTexts.text_popupImg + "->" + StaticTexts.text_fileSavingError + "->" + StaticTexts.text_notEnoughDiskSpace, Priority.AboveNormal, LogType.ERR_SAVINGIMAGE, QuasarenRoot.BaseQuasarenRoot.CurrentLogin, null);
                        }
                    }
                    if (ex is UnauthorizedAccessException)
                    {
                        QuasarenRoot.LogSystemObject.AddLogApplication(StaticTexts.text_popupImg + "->" + StaticTexts.text_fileSavingError + "->" + StaticTexts.text_unathorizedAccess, Priority.AboveNormal, LogType.ERR_SAVINGIMAGE, QuasarenRoot.BaseQuasarenRoot.CurrentLogin, null);
                    }
                    if (ex is OutOfMemoryException)
                    {
                        FormInterprocessCom.Instance.SendResetRequest(3);
                    }
                }
            }

        }
        /// <summary>
        /// Holds the last image popup's offset from the screen origin and persists across calls, so
        /// successive popups cascade 20 pixels down and to the right.
        /// </summary>
        static private Point lastPopupImageWindowLocation = new Point(0, 0);
        /// <summary>
        /// Does nothing unless the folder exists. The name carries local time to the second, so two
        /// reports written in the same second target the same file.
        /// </summary>
        public static void SaveRecordingsRaport(string recordingsRaportPath)
        {
            if (System.IO.Directory.Exists(recordingsRaportPath))
            {
                RecordingsInfoHelper.CreateRecordingsInfoCSV(recordingsRaportPath + "\\" + StaticTexts.text_Report + DateTime.Now.ToString("_yyyy_MM_dd__HH_mm_ss") + ".csv");
            }
        }
        /// <summary>
        /// FilePath may be a bare file name with no folder or extension when CreateImage was given
        /// no base path.
        /// </summary>
        private class SnapshotDetails
        {
            public ICamera Camera { get; init; }
            public Image Snapshot { get; init; }
            public string FilePath { get; init; }
        }
        private delegate void RemoveImagesDelegate(List<string> imagesPath);
        /// <summary>
        /// For each non-blank path, it keeps deleting and sleeping one second for as long as the
        /// file exists, with deletion errors swallowed. It returns only once every listed file is
        /// gone, and it waits at least a second for each file that existed.
        /// </summary>
        private static void RemoveImage(List<string> imagesPaths)
        {
            foreach (string path in imagesPaths)
            {
                if (!String.IsNullOrWhiteSpace(path))
                {
                    while (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch { }
                        Thread.Sleep(1000);
                    }
                }
            }
        }
        /// <summary>
        /// Read by CloseAndRemovePopoupMessageWindows as the base count of message boxes to close.
        /// This class itself never assigns it.
        /// </summary>
        public static int WindowsToOpen = 0;
        /// <summary>
        /// Shutdown delay in milliseconds, read once by ShutdownQuasarenDelay and then reset to 0.
        /// </summary>
        public static int ShutdownDelay = 0;//milliseconds
        /// <summary>
        /// Lets ClosePopup re-enter itself on the form's UI thread through BeginInvoke.
        /// </summary>
        public delegate void ClosePopupDelegate(Control _ctrl);
        /// <summary>
        /// Captures with the current user's group, writes nothing to disk, closes enough tracked
        /// image popups to make room, and then shows each snapshot at half size. It returns at once
        /// without a main window.
        /// </summary>
        public static void ShowPopupImage(List<int> camQuasarenId, string localPath)
        {
            if (QuasarenRoot.WindowMain == null) return;

            List<SnapshotDetails> imageList = new List<SnapshotDetails>();

            CreateImage(camQuasarenId, ref imageList, localPath, false, null, BaseQuasarenRoot.UserManager.CurrentGroup);

            if (imageList.Count > 0)
            {
                // The count is new images plus tracked popups minus ActivePopupImageWindowCount.
                // For example, 2 images, 3 tracked popups and a count of 4 give 1, so the first
                // tracked popup is closed. This call sits outside the try, so its exceptions reach
                // the caller.
                int windowsToOpen = imageList.Count + AlvoLorElements.EventsPopupImageWindowsHandlersList.Count - AlvoLorElements.ActivePopupImageWindowCount;
                if (windowsToOpen > 0) { CloseAndRemovePopoupImageWindows(windowsToOpen); }

                try
                {
                    Screen screen;
                    screen = Screen.FromHandle(QuasarenRoot.MainWindowHandle);
                    if (screen != null)
                    {
                        foreach (SnapshotDetails snapshot in imageList)
                        {
                            // The title shows FilePath, which is a bare generated name when
                            // localPath is empty, as it is when the nine-argument overload calls
                            // this method.
                            FormPopUp popup = new FormPopUp((Bitmap)ResizeImage(snapshot.Snapshot, 50));
                            popup.Text += StaticTexts.text_screenshot + ' ' + snapshot.FilePath;
                            popup.Left = screen.Bounds.Width;
                            popup.Top = screen.Bounds.Height;
                            popup.Location = screen.Bounds.Location;
                            // Offsets the popup 20 pixels right and down from the previous one and
                            // stores the new offset relative to the screen.
                            popup.Location = new Point(screen.Bounds.Location.X + lastPopupImageWindowLocation.X + 20, screen.Bounds.Location.Y + lastPopupImageWindowLocation.Y + 20);
                            lastPopupImageWindowLocation.X = popup.Location.X - screen.Bounds.X;
                            lastPopupImageWindowLocation.Y = popup.Location.Y - screen.Bounds.Y;

                            // When the popup's bottom would pass the working-area height, it goes
                            // back to the screen's top-left corner and the cascade restarts. For
                            // example, an offset Y of 560 plus a height of 500 is 1060, which is
                            // more than 1040, so the position resets.
                            if (popup.Location.Y + popup.Height > screen.WorkingArea.Height)
                            {
                                popup.Location = new Point(screen.Bounds.Location.X, screen.Bounds.Location.Y);
                                lastPopupImageWindowLocation.X = 0;
                                lastPopupImageWindowLocation.Y = 0;
                            }

                            popup.ShowF(QuasarenRoot.WindowMain);
                        }
                    }
                }
                catch (Exception ex)
                {
                    QuasarenRoot.LogSystemObject.AddLogException("AlvoLor: function " + (ex.TargetSite != null ? ex.TargetSite.ToString() : null) + '\n' + ex.ToString());
                    if (ex is OutOfMemoryException)
                    {
                        FormInterprocessCom.Instance.SendResetRequest(3);
                    }
                }
            }
            else
            {
                // Reached when no camera produced an image, for example because every camera was
                // stopped.
                QuasarenRoot.LogSystemObject.AddLogApplication(StaticTexts.text_scenarioExecuting + ' ' + StaticTexts.text_scenarioName + "Stream is not available ", Priority.AboveNormal, LogType.IMAGE_UNAVAILABLE, QuasarenRoot.BaseQuasarenRoot.CurrentLogin, null);
            }
        }
        /// <summary>
        /// Acts only when the tracked list holds at least ActivePopupMessageWindowCount handles.
        /// The number to close is WindowsToOpen plus the open NMessageBox count minus that limit,
        /// with 0 replaced by WindowsToOpen. For example, 0 + 5 − 3 gives 2, so the first two
        /// tracked boxes are closed. All exceptions are swallowed.
        /// </summary>
        private static void CloseAndRemovePopoupMessageWindows()
        {
            try
            {
                lock (AlvoLorElements.EventsPopupMessageWindowsHandlersList)
                {
                    if (AlvoLorElements.EventsPopupMessageWindowsHandlersList.Count >= AlvoLorElements.ActivePopupMessageWindowCount)
                    {
                        int windowsToOpen = WindowsToOpen + NMessageBox.ActiveNMessageboxWindoCount - AlvoLorElements.ActivePopupMessageWindowCount;
                        if (windowsToOpen == 0) { windowsToOpen = WindowsToOpen; }
                        if (windowsToOpen > 0)
                        {
                            for (int i = 0; i < windowsToOpen; i++)
                            {
                                // Indexes beyond the list are skipped, which caps the closures at
                                // the list size.
                                if (i < AlvoLorElements.EventsPopupMessageWindowsHandlersList.Count)
                                {
                                    var popup = Control.FromHandle(AlvoLorElements.EventsPopupMessageWindowsHandlersList[i]) as NMessageBox;
                                    if (popup != null)
                                    {
                                        ClosePopup(popup);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Closes the first _index tracked image popups, with _index capped at the list size.
        /// Unlike the message variant, it does not catch exceptions.
        /// </summary>
        private static void CloseAndRemovePopoupImageWindows(int _index)
        {
            lock (AlvoLorElements.EventsPopupImageWindowsHandlersList)
            {
                if (AlvoLorElements.EventsPopupImageWindowsHandlersList.Count >= AlvoLorElements.ActivePopupImageWindowCount)
                {
                    if (_index > AlvoLorElements.EventsPopupImageWindowsHandlersList.Count)
                    { _index = AlvoLorElements.EventsPopupImageWindowsHandlersList.Count; }
                    for (int i = 0; i < _index; i++)
                    {
                        var popup = Control.FromHandle(AlvoLorElements.EventsPopupImageWindowsHandlersList[i]) as FormPopUp;
                        if (popup != null)
                        {
                            ClosePopup(popup);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Ignores anything that is not a Form. When called from another thread, it queues the
        /// close on the form's thread through BeginInvoke and returns without waiting for the form
        /// to close.
        /// </summary>
        public static void ClosePopup(Control _ctrl)
        {
            if (_ctrl == null)
                return;
            var popup = _ctrl as Form;
            if (popup == null)
                return;
            if (popup.InvokeRequired)
            {
                popup.BeginInvoke(new ClosePopupDelegate(ClosePopup), popup);
            }
            else
            {
                popup.Close();
            }
        }
        /// <summary>
        /// Being async void, this returns to the caller at the first await, and callers cannot
        /// await it or observe its failures. The steps run in order: an optional preview popup,
        /// which captures separately with the user's group; a disk save; an FTP upload; a mail; and
        /// then cleanup of files that were created only for transfer.
        /// </summary>
        public static async void ShowPopupImage(List<int> camQuasarenId, bool writeToDisk, string localPath, bool ftp, string ftpPath, bool email, List<string> emails, bool _showSnapshotWindow, string alternativeName)
        {
            List<SnapshotDetails> imageList = new List<SnapshotDetails>();
            bool emailLimitExceeded = false;
            if (_showSnapshotWindow) { ShowPopupImage(camQuasarenId, ""); }
            if (writeToDisk)
            {
                CreateImage(camQuasarenId, ref imageList, localPath, true, alternativeName, null);
            }
            if (ftp)
            {
                // The snapshot list is reused between FTP and mail, so cameras are captured once.
                // An empty list causes another capture attempt, with saving on so that the files
                // exist for transfer.
                if (imageList.Count == 0)
                {
                    CreateImage(camQuasarenId, ref imageList, localPath, true, alternativeName, null);
                }
                List<string> pathList = new List<string>(imageList.Select(x => x.FilePath));
                // The camera ids are taken from the snapshots, not from camQuasarenId, so cameras
                // that were skipped during capture cannot shift the path and id pairing.
                SendViaFtp(pathList.ToArray(), imageList.Select(x => x.Camera.QuasarenId).ToList(), ftpPath);
            }
            if (email)
            {
                if (imageList.Count == 0)
                {
                    CreateImage(camQuasarenId, ref imageList, localPath, true, alternativeName, null);
                }
                // The limit is 9 × 1,048,576 = 9,437,184 bytes of existing files combined. Above
                // it, the mail goes out with no attachments and a notice in its text.
                int emailThreshold = 1048576;
                int maxSize = 9 * emailThreshold;
                long bytesCount = 0;
                List<string> pathList = new List<string>(imageList.Select(x => x.FilePath));
                StringBuilder message = new StringBuilder(StaticTexts.text_screensFromCameras);
                foreach (SnapshotDetails snapshot in imageList)
                {
                    string filePath = snapshot.FilePath;
                    // Only files that exist count toward the size and are listed in the body.
                    // Missing files still in pathList are logged and skipped by SendMailAsync.
                    if (File.Exists(filePath))
                    {
                        FileInfo info = new FileInfo(filePath);
                        bytesCount += info.Length;
                        message.Append($"\r\n{snapshot.Camera?.Name}" + $" [{snapshot.Camera.Device}]");
                    }
                }
                if (bytesCount > maxSize)
                {
                    emailLimitExceeded = true;
                    message.Append("\n " + StaticTexts.text_tooBigImagesAttachment);
                    await SendMailAsync(emails, StaticTexts.text_emailEventNotification, message.ToString(), null);
                }
                else
                    await SendMailAsync(emails, StaticTexts.text_emailEventNotification, message.ToString(), pathList);
            }
            // Files are deleted only when they were written for transfer rather than requested on
            // disk, were not kept back because of the mail size limit, and do not live in the temp
            // directory. The deletion runs on the thread pool, so its one-second retries do not
            // block the calling thread, although the method still awaits it.
            if ((email | ftp) && (writeToDisk == false))
            {
                if (emailLimitExceeded == false && localPath != Paths.QuasarenTempDirectory)
                {
                    await Task.Run(() =>
                    {
                        List<string> pathList = new List<string>(imageList.Select(x => x.FilePath));
                        RemoveImage(pathList);

                    });
                }
            }
        }
        /// <summary>
        /// Reads up to 40 VCA counters from each device, adds each counter's name and value to the
        /// report, then resets that counter to 0 and mails the report. Each id must resolve to an
        /// WelnolioDevice.
        /// </summary>
        public static void ShowReport(List<int> devQuasarenId, bool writeToDisk, string localPath, bool ftp, string ftpPath, bool email, List<string> emails, bool _showSnapshotWindow, string alternativeName, string header)
        {
            // The report starts with the title, a blank line, the header and then blank lines,
            // followed by one section per device.
            string vcaReport = StaticTexts.text_vca_report + "\n";
            vcaReport = vcaReport + "\n" + header + "\n\n\n";
            if (devQuasarenId.Count > 0)
            {
                foreach (int id in devQuasarenId)
                {
                    // Each id is resolved again at every use. A device that is missing or not a
                    // WelnolioDevice causes a NullReferenceException, which this method does not
                    // catch.
                    vcaReport = vcaReport + BaseQuasarenRoot.Devices.GetDeviceById(id).Name + ":\n";
                    for (int i = 0; i < 40; i++)
                    {
                        StringBuilder queryCount = new StringBuilder(HttpAPI.MakeAddressUrl(AddressIP.Create((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice).Address.GetAddress())));
                        queryCount.Append(
                            string.Format(@"/welnolio-cgi/admin/%20vca.cgi?action=list&group=VCA.Ch0.Ct" +
                                         i.ToString() +
                                         ".count"));
                        string count = "-\n";
                        string name = "-\n";
                        String response = HttpAPI.SendRequest(queryCount.ToString(), new NetworkCredential(((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Login, ((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Password), 5000, BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice);

                        // A null response still counts as a reply here, since null is not equal to
                        // "", so the name is queried and the count stays "-\n".
                        if (response != "")
                        {
                            if (response != null)
                            {
                                // Only the "VCA.Ch0.Ct<i>.count=" prefix is stripped, so a
                                // response of "VCA.Ch0.Ct3.count=17" becomes "17", and any
                                // trailing text is kept.
                                count = response.Replace("VCA.Ch0.Ct" + i.ToString() + ".count=", "");
                            }

                            StringBuilder queryName = new StringBuilder(HttpAPI.MakeAddressUrl(AddressIP.Create((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice).Address.GetAddress())));
                            queryName.Append(
                                string.Format(@"/welnolio-cgi/admin/%20vca.cgi?action=list&group=VCA.Ch0.Ct" +
                                             i.ToString() +
                                             ".name"));
                            response = HttpAPI.SendRequest(queryName.ToString(), new NetworkCredential(((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Login, ((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Password), 5000, BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice);

                            if (response != "")
                            {
                                if (response != null)
                                {
                                    name = response.Replace("VCA.Ch0.Ct" + i.ToString() + ".name=", "");
                                }
                                // The 40-entry array is created only when the device has none yet.
                                if ((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice).VcaLastEventCountStats == null)
                                {
                                    (BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice).VcaLastEventCountStats = new int[40];
                                }

                                // A line is added only when both the count and name requests
                                // returned something. An empty name reply drops that counter from
                                // the report and leaves it un-reset.
                                vcaReport = vcaReport + StaticTexts.text_event_name + ": " + name + "\t " + StaticTexts.text_value + ": " + count + " \n";
                                StringBuilder queryUpdate = new StringBuilder(HttpAPI.MakeAddressUrl(AddressIP.Create((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice).Address.GetAddress())));
                                queryUpdate.Append(
                                    string.Format(@"/welnolio-cgi/admin/%20vca.cgi?action=update&group=VCA.Ch0.Ct" +
                                                 i.ToString() +
                                                 "&count=0"));
                                // The reset runs only after the counter has been written into the
                                // report. Its response is not checked.
                                response = HttpAPI.SendRequest(queryUpdate.ToString(), new NetworkCredential(((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Login, ((BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice)).Password), 2000, BaseQuasarenRoot.Devices.GetDeviceById(id) as WelnolioDevice);

                            }
                        }
                    }
                }
            }
            else
            {
                vcaReport = vcaReport + StaticTexts.text_noVideoCameraSelected + "\n";
            }


            Console.WriteLine("##########################################");
            Console.WriteLine(vcaReport);
            Console.WriteLine("##########################################");
            // Blocks until the mail is sent. With no recipients, SendMail shows the warning box
            // instead.
            SendMail(emails, "VCA Report", vcaReport, null);
        }
        /// <summary>
        /// Makes overlapping SetPanic calls run one after another. With a PanicTime of 10, two
        /// calls give two 10-second panic periods with a brief off between them, not one merged
        /// period.
        /// </summary>
        private static readonly object panicLock = new object();
        public static void SetPanic()
        {
            // The caller's thread is blocked for PanicTime seconds, plus any time spent waiting
            // for the lock.
            lock (panicLock)
            {
                QuasarenRoot.SetPanic(true);
                Thread.Sleep(QuasarenRoot.Setup.PanicTime * 1000);
                QuasarenRoot.SetPanic(false);
            }
        }
        /// <summary>
        /// Runs the camera's stored motion (preset, tour, pattern or autoscan) number number. A
        /// camera that is gone or has no PTZ is left alone.
        /// </summary>
        public static void SetCameraPTZ(ICamera camera, PTZcameraFunction function, int number)
        {
            // The pattern match also rejects null, so a missing camera does nothing.
            if (camera is IBasicCameraPTZ ptz)
                ptz.PtzFunction(function, number);
        }
        /// <summary>
        /// Only IP devices can be driven: any other device gives null from the cast, fails the
        /// connection check, and is logged as a disconnected reaction.
        /// </summary>
        public static void SetDeviceOut(Common.Interfaces.Devices.IDevice device, int channel, bool state)
        {
            if (!CheckIfDeviceConnected(device as IDeviceIP))
            {
                QuasarenRoot.LogDevice(LogType.ACTION_DEVICE_OUTPUT, Priority.AboveNormal, Confirm.NotSpecified, device, null, StaticTexts.text_scenarioReactionDeviceDisconnected);
                return;
            }
            device.SetOutput(channel, state);
        }
        /// <summary>
        /// Pulses the output for time seconds, high then low when on is true and low then high
        /// otherwise, and blocks the caller for the whole pulse. A time of 0 toggles the output
        /// immediately.
        /// </summary>
        public static void SetDeviceOut(Common.Interfaces.Devices.IDevice device, int channel, int time, bool on)
        {
            if (!CheckIfDeviceConnected(device as IDeviceIP))
            {
                QuasarenRoot.LogDevice(LogType.ACTION_DEVICE_OUTPUT, Priority.AboveNormal, Confirm.NotSpecified, device, null, StaticTexts.text_scenarioReactionDeviceDisconnected);
                return;
            }
            if (on)
            {
                device.SetOutput(channel, true);
                Thread.Sleep(time * 1000);
                device.SetOutput(channel, false);
            }
            else
            {
                device.SetOutput(channel, false);
                Thread.Sleep(time * 1000);
                device.SetOutput(channel, true);
            }
        }
        /// <summary>
        /// Returns false without logging for null input. A non-null device that is not Connected is
        /// logged with its name and address.
        /// </summary>
        private static bool CheckIfDeviceConnected(IDeviceIP _deviceIP)
        {
            bool available = false;
            if (_deviceIP != null)
            {
                if (_deviceIP.State == DeviceIPState.Connected)
                {
                    available = true;
                }
                else
                {
                    //logs
                    StringBuilder log = new StringBuilder(_deviceIP.Name);
                    log.Append(DeviceIP.GetFormattedAddress(_deviceIP));
                    log.Append(": ");
                    log.Append(StaticTexts.text_noConnection);
                    QuasarenRoot.LogDevice(LogType.ERR_NO_CONNECTION, Priority.AboveNormal, Confirm.NotSpecified, _deviceIP, null, log.ToString());
                }
            }
            return available;
        }
        /// <summary>
        /// data must be a boxed bool, since the cast throws otherwise. true restarts the
        /// application, and false exits it.
        /// </summary>
        public static void ShutdownQuasarenDelay(object data)
        {
            Thread.Sleep(ShutdownDelay);
            ShutdownDelay = 0;
            if ((bool)data)
            {
                QuasarenRoot.QuasarenRestart();
            }
            else
            {
                QuasarenRoot.QuasarenExit();
            }
        }
        /// <summary>
        /// A sec of 0 keeps whatever ShutdownDelay already holds; otherwise 5 becomes 5000 ms.
        /// Always returns true, because the shutdown runs later on the thread.
        /// </summary>
        public static bool ShutdownQUASAREN(int sec, bool restart)
        {
            if (sec != 0)
            {
                ShutdownDelay = sec * 1000;
            }

            // Must use thread, because proceeding the same shutdown event by any reason again
            // may cause deadlock between thread using semaphore closing and opening again to
            // continue proceeding.
            Thread th = new Thread(ShutdownQuasarenDelay);
            // As a background thread, it does not keep the process alive by itself.
            th.IsBackground = true;
            th.Start(restart);
            return true;
        }
        /// <summary>
        /// true means the camera should be skipped, and each such call writes a disconnect entry to
        /// the camera log. Null gives false.
        /// </summary>
        private static bool CheckIfCameraStoppedOrLiveLost(ICamera _camera)
        {
            bool available = false;
            if (_camera != null)
            {
                if (_camera.State == ECameraState.Stopped || _camera.State == ECameraState.LiveLost)
                {
                    QuasarenRoot.LogCamera(LogType.EVENT_CAMERA_DISCONECT, Priority.AboveNormal, Confirm.NotSpecified, _camera, _camera.Device.Name + DeviceIP.GetFormattedAddress(_camera.Device as IDeviceIP) + _camera.Name + ": " + StaticTexts.text_disconnected);
                    available = true;
                }
            }
            return available;
        }
        private delegate void delExportAviProc(ICamera camera, DateTime from, DateTime to, string filePath, bool ftp, string remotePath, bool email, List<string> emailList);
        /// <summary>
        /// A null camera is ignored. Otherwise the export runs as a fire-and-forget task, so the
        /// caller gets no result or error.
        /// </summary>
        public static void ExportAvi(ICamera camera, DateTime from, DateTime to, string filePath, bool ftp, string remotePath, bool email, List<string> emailList)
        {
            if (camera != null)
            {
                Task.Run(() =>
                {
                    ExportAviProc(camera, from, to, filePath, ftp, remotePath, email, emailList);
                });
            }
        }
        private static void ExportAviProc(ICamera camera, DateTime from, DateTime to, string filePath, bool ftp, string remotePath, bool email, List<string> emailList)
        {
            // Polls every 100 ms until the window's end time has passed, so an export requested
            // for a window ending 30 seconds from now waits about 300 polls before starting.
            while (to >= DateTime.Now)
            {
                Thread.Sleep(100);
            }
            AviExport2 aviExport = new AviExport2();
            aviExport.ExportFrom = from;
            aviExport.ExportTo = to;
            aviExport.SelectCameraChanel = camera;
            // A remote record is used only when the camera has no local root folder and it is a
            // remote recorder that reports itself as recording.
            if (camera.Record.RootFolder == null || camera.Record.RootFolder == "")
            {
                if (camera is Common.Interfaces.IRemoteRecorder)
                {
                    var remoteRecorder = camera as Common.Interfaces.IRemoteRecorder;
                    if (remoteRecorder.RemoteRecordInfo is not null && remoteRecorder.RemoteRecordInfo.IsRecord is true)
                    {
                        aviExport.UseRemoteRecord = true;

                    }
                }
            }
            int MBSize = 1024 * 1024;
            // The mail limit is 10 × 1,048,576 = 10,485,760 bytes, which is separate from the
            // 50,000,000-byte export cap passed to the exporter.
            int MaxSizeInB = 10 * MBSize;
            aviExport.FolderPath = filePath;
            aviExport.MaxBytesSize = 50000000;
            // Stays "" unless the FTP step runs, so the mail text lists FTP paths only after an
            // upload was attempted.
            string ftpPath = "";
            if (aviExport.StartExport())
            {
                if (ftp)
                {
                    List<string> availableFileList = new List<string>();
                    // Send all available files.
                    foreach (string path in aviExport.FileList)
                    {
                        if (File.Exists(path))
                        {
                            availableFileList.Add(path);
                        }
                    }
                    if (availableFileList.Count > 0)
                    {
                        SendViaFtp(availableFileList.ToArray(), remotePath, ref ftpPath);
                    }
                }
                if (email)
                {
                    // Only the size of aviExport.FilePath is checked, but the whole FileList is
                    // attached when it fits. The recipient count is checked only in that branch;
                    // the oversize and missing-file branches call SendMail even for an empty list,
                    // which shows the warning box.
                    if (File.Exists(aviExport.FilePath))
                    {
                        FileInfo fInfo = new FileInfo(aviExport.FilePath);
                        if (fInfo.Length < MaxSizeInB)
                        {
                            if (emailList.Count > 0)
                            {
                                // Send mail to all emails already in list.
                                string message = CreateAviExportMailMessage(aviExport, ftpPath, ftp);
                                SendMail(emailList, StaticTexts.text_emailSubjectExportedAvi, message, aviExport.FileList);
                            }
                        }
                        else
                        {
                            string message = CreateAviExportMailMessage(aviExport, ftpPath, ftp);
                            ExportedFilesNotSent(ref message);
                            SendMail(emailList, StaticTexts.text_emailSubjectExportedAvi, message, null);
                        }
                    }
                    else
                    {
                        string message = CreateAviExportMailMessage(aviExport, ftpPath, ftp);
                        ExportedFilesNotSent(ref message);
                        SendMail(emailList, StaticTexts.text_emailSubjectExportedAvi, message, null);
                    }
                }
            }
            else
            {
                // The log line is built from device name, address, camera name and the
                // broken-export text.
                StringBuilder logInfo = new StringBuilder(camera.Device.Name);
                logInfo.Append(DeviceIP.GetFormattedAddress(camera.Device as IDeviceIP));
                logInfo.Append(" " + camera.Name);
                logInfo.Append(" " + StaticTexts.text_aviExportBroken);
                QuasarenRoot.LogApplication(logInfo.ToString(), Priority.AboveNormal, LogType.ERR_EXPORT);
            }

        }
        /// <summary>
        /// Lists every path containing "avi" anywhere, which is a case-sensitive substring match
        /// that can also match folder names. With FTP on, it adds the remote path and the part of
        /// the local path from its last backslash, so "C:\exp\cam.avi" contributes "\cam.avi". A
        /// path with no backslash after position 0 gets no FTP line.
        /// </summary>
        private static string CreateAviExportMailMessage(AviExport2 aviExport, string remotePath, bool ftp)
        {
            int index = -1;
            StringBuilder message = new StringBuilder(StaticTexts.text_emailSubjectExportedAvi);
            message.Append("\n\n" + StaticTexts.text_exportedFilesCount + ": " + aviExport.ExportedFilesCount.ToString());
            foreach (string path in aviExport.FileList)
            {
                if (path.Contains("avi"))
                {
                    message.Append("\n\n" + StaticTexts.text_localPath + ":" + path);
                    if (ftp == true)
                    {
                        index = path.LastIndexOf("\\");
                        if (index > 0 && index < path.Length)
                        {
                            message.Append("\n" + StaticTexts.text_ftpPath + ":" + remotePath);
                            if (remotePath.LastIndexOf("\\") < 0) { message.Append("\\"); }
                            message.Append(path.Substring(index));
                        }
                    }
                }
            }
            return message.ToString();
        }
        /// <summary>
        /// Appends two notices saying the export was too large to mail and that the files can be
        /// found on the server.
        /// </summary>
        private static void ExportedFilesNotSent(ref string _message)
        {
            _message = _message + "\n\n" + StaticTexts.text_exportedFileExceededEmailSendLimit;
            _message = _message + '\n' + StaticTexts.text_exprotedFilesAvailableOnQUASARENServer;
        }
        /// <summary>
        /// With buzzer set, the file argument is ignored.
        /// </summary>
        public static void PlayAudio(bool buzzer, string file)
        {
            if (buzzer)
            {
                Common.AudioPlayer.Instance.PlayBeep();
            }
            else
            {
                Common.AudioPlayer.Instance.PlayFileOrAddToQueue(file);
            }
        }
        private delegate bool DelSendSMSAsync(string phone, string message);
        /// <summary>
        /// An unknown user id does nothing. The SMS is sent on a fire-and-forget task and its bool
        /// result is discarded.
        /// </summary>
        public static void SendSMSAsync(int userId, string message)
        {
            var user = BaseQuasarenRoot.UserManager.GetUser(userId);
            if (user != null)
            {
                Task.Run<bool>(() => { return ATModemCom.Instance.SendSMS(user.Detail.Phone, message); });
            }
        }
        /// <summary>
        /// Only CameraChannel entries are affected. Client-side channels get ActivateAlarm, while
        /// the others get ForceRecording set to true, which this method never clears.
        /// </summary>
        public static void StartRecordingSelectedChannels(List<ICamera> cameras)
        {

            foreach (var camera in cameras)
            {
                if (camera is CameraChannel)
                {

                    if ((camera as CameraChannel).IsClientSide)
                    {
                        (camera as CameraChannel).ActivateAlarm();
                    }
                    else
                    {
                        (camera as CameraChannel).ForceRecording = true;

                    }


                }
            }

        }
        /// <summary>
        /// A form counts as showing the camera if its active window holds the same id, or a camera
        /// on the same device whose name contains the other's, so "Cam1" and "Cam1 HD" match. Every
        /// entry in VideoForms must be a FormVideoPtzController, because the explicit cast throws
        /// otherwise. PlayLive runs once for each matching form.
        /// </summary>
        public static void HighlightFrameAndSwitchOnSound(ICamera camera, bool soundOn)
        {
            if (camera == null) return;
            foreach (var form in QuasarenRoot.Windows.VideoForms)
            {
                if (form != null)
                {
                    bool streamActive = false;
                    var videoForm = (FormVideoPtzController)form;
                    foreach (var cam in videoForm.VideoPtzControl10.WindowActive.Cameras)
                    {
                        if (cam.Icamera != null)
                        {
                            if (cam.Icamera.QuasarenId == camera.QuasarenId)
                            {
                                streamActive = true;
                            }
                            else if (cam.Icamera.Device == camera.Device)
                            {
                                if (cam.Icamera.Name.Contains(camera.Name) || camera.Name.Contains(cam.Icamera.Name))
                                {
                                    streamActive = true;
                                }
                            }
                        }
                    }
                    if (streamActive == true)
                    {
                        videoForm.SelectObject(null, camera);
                        camera.PlayLive();
                    }
                }
            }
        }
        /// <summary>
        /// Ids that resolve to nothing or to a non-IP device are skipped. Connects and disconnects
        /// are started asynchronously, so the method does not wait for them.
        /// </summary>
        public static void ConnectOrDisconnect(bool Connect, List<int> Devices)
        {
            foreach (var item in Devices)
            {
                var tmp = BaseQuasarenRoot.Devices.GetDeviceById(item);
                if (tmp != null && tmp is IDeviceIP)
                {
                    var tmpIp = tmp as IDeviceIP;
                    if (Connect)
                    {
                        DeviceIP.AsyncConnectAndPlay(tmpIp, true);
                    }
                    else
                    {
                        DeviceIP.AsyncDisconnect(tmpIp);
                    }
                }
            }
        }
    }
}
