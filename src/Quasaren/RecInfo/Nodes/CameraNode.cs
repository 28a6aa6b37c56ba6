/*
 * Shows one camera as a row of the recordings tree grid. RefreshValues fills the name, the
 * recorded span, an overwrite estimate and the first and last recording times, then UpdateState
 * sets the state text and colour. Recording data comes from the camera's local record settings
 * when they reserve space above zero, and otherwise from the remote record info of an
 * IRemoteRecorder camera; RecTime, RecFrom, RecTo and Overwrite all follow that same precedence.
 * The static connect-and-refresh settings are shared by every node, DeviceNode included, and
 * DeviceNode calls RefreshValues on each of its camera children. DateTime.MinValue and MaxValue
 * serve as "no time" markers throughout.
 */
using System;
using Quasaren.Common.Interfaces.Devices;
using System.Drawing;
using System.Windows.Forms;


using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces;

using Quasaren.Vss.Interfaces;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;

using Quasaren.Common;
using Quasaren.RecInfo.Forms;
using Quasaren.Devices;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Common.Interfaces.Devices.IP;



namespace Quasaren.RecInfo.Nodes
{
    class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        /// <summary>
        /// Shared by all camera and device nodes; when true, a row whose last refresh is older than
        /// ConnectAndRefreshInterval plus Accuracy is shown in red as having no connection.
        /// </summary>
        public static bool ConnectAndRefresh = false;
        public static TimeSpan ConnectAndRefreshInterval = TimeSpan.Zero;
        /// <summary>
        /// Grace period added to the interval before a row is flagged; only its TotalSeconds is
        /// used.
        /// </summary>
        public static TimeSpan Accuracy = TimeSpan.Zero;
        
        /// <summary>
        /// Stamped only when RefreshValues gets through a full update; it stays MinValue until
        /// then, which UpdateState reads as never refreshed.
        /// </summary>
        private DateTime timeRefresh = DateTime.MinValue;
        public DateTime TimeRefresh { get { return timeRefresh;  } }

        private ICamera camera = null;
        /// <summary>
        /// Recorded span cached by RefreshValues for UpdateState and Overwrite; it stays zero until
        /// a refresh finds records.
        /// </summary>
        private TimeSpan recTime = TimeSpan.Zero;

        private TreeGridView ownerTreeGrid;
        /// <summary>
        /// Row background captured at construction so UpdateState can restore it after marking the
        /// state cell red or orange.
        /// </summary>
        private Color defaultColor;

        public ICamera Camera { get { return camera; } }
        public CameraNode(ICamera _camera, TreeGridView owner)
            : base(_camera,owner)
        {
            camera = _camera;

            ownerTreeGrid = owner;
            defaultColor = this.Cells[FormRecordingsInfo.COL_STATE].OwningRow.DefaultCellStyle.BackColor;
        }

        /// <summary>
        /// True only when local record settings exist and reserve more than zero space; this is
        /// what makes local data win over remote data in the other getters.
        /// </summary>
        private bool HasLocalRecords
        {
            get
            {
                if (camera != null && camera.Record != null && camera.Record.Setting != null)
                    if (camera.Record.Setting.Space > 0.0)
                    { return true; }

                return false;
            }
        }
        /// <summary>
        /// Needs the camera to be an IRemoteRecorder with remote info whose end time is set; the
        /// start time is not checked here.
        /// </summary>
        private bool HasRemoteRecords
        {
            get
            {
                IRemoteRecorder remoteRecorder = camera as IRemoteRecorder;
                if (remoteRecorder != null)
                    if (remoteRecorder.RemoteRecordInfo != null && 
                        IsCorrectTime(remoteRecorder.RemoteRecordInfo.RecordTo))
                    { return true; }
                return false;
            }
        }
        private bool HasRecords
        {
            get
            {
                return HasLocalRecords || HasRemoteRecords;
            }
        }

        /// <summary>
        /// A time counts as set unless it is one of the MinValue or MaxValue markers.
        /// </summary>
        private bool IsCorrectTime(DateTime time)
        {
            if (time != DateTime.MinValue && time != DateTime.MaxValue)
                return true;
            return false;
        }
        /// <summary>
        /// Called for each camera child by DeviceNode.RefreshValues. Any exception is logged rather
        /// than rethrown, and the finally block runs UpdateState on every path, the early returns
        /// included, so the state cell is recomputed each time.
        /// </summary>
        public void RefreshValues()
        {
            try
            {
                if (camera != null)
                {
                    // An index below zero means the row is not in a grid, so no cells are written.
                    if (Index < 0) return;
                   
                 
                    StatusResolver.ResolveStatus(this, camera);
                    if (!HasRecords) return;

                    // A remote-only camera whose IP device is offline keeps its old values;
                    // without ConnectAndRefresh the refresh stamp is cleared, so UpdateState finds
                    // no refresh and leaves the state empty with the default colour.
                    if (IsRemoteRecorder(camera))
                        if (!((IDeviceIP)camera.Device).IsConnected)
                        {
                            if (!ConnectAndRefresh) timeRefresh = DateTime.MinValue;
                            return;
                        }

                    this.Cells[FormRecordingsInfo.COL_NAME].Value = camera.Name;
                   
               
                    recTime = RecTime();
                    DateTime recFrom = RecFrom();
                    DateTime recTo = RecTo();
           

                    // Values are shown only when both ends are set and the span is positive and
                    // under 36500 days; otherwise the four cells are blanked, as happens with the
                    // zero span from unset frames.
                    if (IsCorrectTime(recFrom) && IsCorrectTime(recTo) && recTime.TotalSeconds > 0 && 
                        recTime.TotalDays < 36500)
                    {
                        this.Cells[FormRecordingsInfo.COL_RECTIME].Value = TimeSpanToString(recTime);
                        this.Cells[FormRecordingsInfo.COL_OVERWRITE].Value = Overwrite();
                        this.Cells[FormRecordingsInfo.COL_RECFROM].Value = recFrom;
                        this.Cells[FormRecordingsInfo.COL_RECTO].Value = recTo;
     
                    }
                    else
                    {
                        this.Cells[FormRecordingsInfo.COL_RECTIME].Value = "";
                        this.Cells[FormRecordingsInfo.COL_OVERWRITE].Value = "";
                        this.Cells[FormRecordingsInfo.COL_RECFROM].Value = "";
                        this.Cells[FormRecordingsInfo.COL_RECTO].Value = "";
                    }

                    // Reached only after a full update, so any early return above keeps the
                    // previous stamp.
                    timeRefresh = DateTime.Now;

                    
                }
            }
            catch (Exception ex)
            {
                Common.Root.LogException(ex.ToString());
            }
            finally
            {                 
                UpdateState();
            }
        }
        /// <summary>
        /// Builds the state text in two steps: first an OK or elapsed-time text when a span is
        /// cached, then one of the branches below may replace or extend it and choose the colour.
        /// </summary>
        private void UpdateState()
        {
            TimeSpan dtRefresh = DateTime.Now - TimeRefresh;
            string state = "";

            DateTime deviceTime = GetDeviceTime();

            // OK when refreshed within the last 3 seconds, otherwise the time since the last
            // refresh, e.g. 75 seconds gives 00:01:15; with no refresh yet the text stays empty.
            if (recTime.TotalSeconds > 0)
                if (dtRefresh.TotalSeconds < 3)
                    state = StaticTexts.text_OK;
                else if (TimeRefresh > DateTime.MinValue)
                    state = GetTextTimeRemained(dtRefresh);

            DateTime recTo = RecTo();
            double acc = Accuracy.TotalSeconds;
            double overload = 0;

            try
            {
                // With a zero interval the recording end is treated as unset, and without
                // ConnectAndRefresh that blanks the state and restores the default colour.
                if (ConnectAndRefreshInterval.TotalSeconds != 0)
                    recTo.AddSeconds(ConnectAndRefreshInterval.TotalSeconds + acc + overload);
                else
                {
                    recTo = DateTime.MinValue;
                }
            }
            catch
            {
                recTo = DateTime.MinValue;
            }

            if (!ConnectAndRefresh && recTo == DateTime.MinValue)
            {
                state = "";
                this.Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = defaultColor;
            }
            else if (recTime.TotalSeconds > 0 && IsCorrectTime(TimeRefresh) && ConnectAndRefresh &&
                dtRefresh > ConnectAndRefreshInterval + TimeSpan.FromSeconds(acc))

            {
                if (timeRefresh == DateTime.MinValue) state = "";

                // No-connection case: it needs ConnectAndRefresh, a cached span, at least one
                // refresh and an elapsed time over interval plus accuracy. With a 60 second
                // interval and 10 seconds accuracy, a refresh 75 seconds ago gives 00:01:15
                // followed by the no-connection text, in red.
                state += " " + StaticTexts.text_noConnection;
                this.Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = System.Drawing.Color.Red;

            }
            else if (recTime.TotalSeconds > 0 && IsCorrectTime(TimeRefresh) && 
                     recTo.AddSeconds(ConnectAndRefreshInterval.TotalSeconds + acc + overload) < deviceTime)
            {
                // Recording-off case: the recording end plus interval and accuracy is earlier than
                // the device clock, e.g. an end at 12:00:00 with 60 and 10 seconds counts as
                // stopped after 12:01:10. The cell is red once the last refresh is over a day old
                // and orange before that.
                state = StaticTexts.text_recordingOff;

                if (dtRefresh.TotalDays > 1)
                    this.Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = System.Drawing.Color.Red;
                else
                    this.Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = System.Drawing.Color.Orange;
            } 
            else
                this.Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = defaultColor;

            this.Cells[FormRecordingsInfo.COL_STATE].Value=state;
        }

        /// <summary>
        /// Elapsed-time text also used by DeviceNode; days appear only when non-zero, e.g. 1 day
        /// 2:03:04 gives 1[d] 02:03:04, so the hours part never exceeds 23.
        /// </summary>
        public static string GetTextTimeRemained(TimeSpan ts)
        {
            string result = "";
            if (ts.Days > 0)
            {
                result += ts.Days.ToString() + "[d] ";
            }

            result += ts.ToString(@"hh\:mm\:ss");
            return result;
        }
        /// <summary>
        /// Coarser form for recorded spans: seconds are dropped and hours and minutes are not
        /// padded, so 1 day 2 h 3 min gives 1[D] 2[H] 3[M].
        /// </summary>
        private string TimeSpanToString(TimeSpan ts)
        {
            string result = "";
            if (ts.Days > 0)
            {
                result += ts.Days.ToString() + "[D] ";
            }

            result += ts.Hours.ToString() + "[H] " + ts.Minutes.ToString() + "[M]";
            return result;
        }
        /// <summary>
        /// A camera with a local record root folder is never treated as remote, even if it
        /// implements IRemoteRecorder.
        /// </summary>
        private bool IsRemoteRecorder(ICamera camera)
        {
            if (camera.Record == null || String.IsNullOrEmpty(camera.Record.RootFolder))
                return camera is IRemoteRecorder;

            return false;
        }

        /// <summary>
        /// Span between the first and last recorded frames, local settings first; zero when either
        /// end is unset or no records exist.
        /// </summary>
        private TimeSpan RecTime()
        {
            TimeSpan result = new TimeSpan();
            if (HasRecords)
                if (HasLocalRecords)
                {
                    if (IsCorrectTime(camera.Record.Setting.ToRecordFrame) && IsCorrectTime(camera.Record.Setting.FromRecordFrame))
                        result = camera.Record.Setting.ToRecordFrame - camera.Record.Setting.FromRecordFrame;
                }               
                else
                {
                    IRemoteRecorder rc = camera as IRemoteRecorder;
                    if (rc!=null && rc.RemoteRecordInfo!=null)
                        if (IsCorrectTime(rc.RemoteRecordInfo.RecordTo) && IsCorrectTime(rc.RemoteRecordInfo.RecordFrom))
                            result = rc.RemoteRecordInfo.RecordTo - rc.RemoteRecordInfo.RecordFrom;
                }
                
            return result;
        }

        private DateTime GetDeviceTime()
        {
            // Comparisons against the recording end use the server clock for Quasaren devices and
            // the local clock otherwise, so clock skew does not read as stopped recording.
            if (Camera.Device is QuasarenDevice)
                return ((QuasarenDevice)Camera.Device).TimeServer;
            return DateTime.Now;
        }
        /// <summary>
        /// Estimated time left until old recordings are overwritten. UsagePercent is treated as a
        /// fraction of capacity, so exactly 1 means overwriting already. Otherwise full capacity is
        /// extrapolated from the recorded span: 10 hours at 0.25 gives 40 hours in total and 30
        /// left, shown as 1[D] 6[H] 0[M]. Without a usable local value the remote info is used, and
        /// only for a QuasarenStream.
        /// </summary>
        private string Overwrite()
        {

            bool hasSetting = camera.Record != null && camera.Record.Setting != null;
            if (hasSetting && camera.Record.Setting.UsagePercent == 1)
                return StaticTexts.text_overwriting;
            else if (hasSetting && Camera.Record.Setting.UsagePercent > 0)
            {
                double recTimeSum = recTime.TotalSeconds / camera.Record.Setting.UsagePercent;
                TimeSpan ts = TimeSpan.FromSeconds((recTimeSum - recTime.TotalSeconds));

                return TimeSpanToString(ts);
            }
            else
            {
                if (HasRemoteRecords)
                {
                    QuasarenStream stream = camera as QuasarenStream;
                    if (stream != null)
                    {
                        if (stream.RemoteRecordInfo.UsagePercent == 1)
                        {
                            return StaticTexts.text_overwriting;
                        }
                        else if (stream != null)
                        {
                            // RefreshValues calls this only with a positive span, so a usage of
                            // zero yields infinity and is reported as unsupported.
                            double recTimeSum = recTime.TotalSeconds / stream.RemoteRecordInfo.UsagePercent;

                            if (Double.IsInfinity(recTimeSum)) return StaticTexts.text_unsupported;

                            TimeSpan ts = TimeSpan.FromSeconds((recTimeSum - recTime.TotalSeconds));
                            return TimeSpanToString(ts);
                        }
                    }
                    else return StaticTexts.text_unsupported;
                }

              
                return "";
            }
        }
        /// <summary>
        /// RecFrom and RecTo follow the same local-then-remote precedence as RecTime and return
        /// MinValue when nothing is available.
        /// </summary>
        private DateTime RecFrom()
        {

            if (HasRecords)
            {
                if (HasLocalRecords)
                {                    
                    return camera.Record.Setting.FromRecordFrame;
                }
                else
                {
                    IRemoteRecorder rc = camera as IRemoteRecorder;
                    if (rc != null && rc.RemoteRecordInfo != null)
                        return rc.RemoteRecordInfo.RecordFrom;
                }
            }

            return DateTime.MinValue;
        }
        private DateTime RecTo()
        {

            if (HasRecords)
            {
                if (HasLocalRecords)
                {                    
                    return camera.Record.Setting.ToRecordFrame;
                }
                else
                {
                    IRemoteRecorder rc = camera as IRemoteRecorder;
                    if (rc != null && rc.RemoteRecordInfo != null)
                        return rc.RemoteRecordInfo.RecordTo;
                }
            }

            return DateTime.MinValue;
        }       
        public ICamera GetCameraObject()
        {
            return camera;
        }

        #region INodeCamera Members

        ICamera INodeCamera.Camera
        {
            get { return camera; }
        }

        #endregion

        #region ICameraNode Members


        /// <summary>
        /// Null when the parent row is not a device node.
        /// </summary>
        public INodeDevice ParentNode
        {
            get { return this.Parent as INodeDevice; }
        }
        #endregion
    }
}
