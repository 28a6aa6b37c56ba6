/*
 * Keeps one editable grid row in sync with one camera's recording storage, and applies the user's
 * edits back to that recorder. Reset clears the row's cells, then RefreshSpaceAndRootFolder and
 * RefreshValues load them from camera.Record and camera.RecorderSettings. Later refreshes mark
 * cells whose values differ from the camera with an "edited" image. ApplyCameraNode applies
 * delete-after, pre-alarm and post-alarm edits, attaches or creates storage, and grows its space.
 * ApplyCameraNodeDelete detaches, removes or shrinks storage. The static ReservedPaths list is
 * shared by every node, so folder names proposed for different cameras do not collide before the
 * folders exist on disk.
 */
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.FileSystem.NRecorder_GUI_2.Controls;
using Quasaren.FileSystem.Recorder;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.FileSystem.NRecorder_GUI_2.Properties;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Common;
using Quasaren.Common.Enums;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Nodes
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// A tree-grid row bound to one ICamera. The cells hold the user's pending values: size in GB,
    /// root path, pre- and post-alarm, and days-after. The bound recorder keeps the applied values,
    /// and most members compare the two.
    /// </summary>
    public class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode, INodeCamera
    {
        /// <summary>
        /// Returns the same instance stored by the constructor. The explicit INodeCamera.Camera and
        /// GetCameraObject return it too.
        /// </summary>
        public ICamera Camera { get { return camera; } }

        /// <summary>
        /// Time when UpdateBandwidth last started a bitrate query. It starts as default(DateTime)
        /// and is passed to Time.IsTimeout to throttle queries.
        /// </summary>
        private DateTime timeRefreshBandwidth = new DateTime();
        private ICamera camera;
        /// <summary>
        /// Shared by all CameraNode instances. SetFolder adds a path, ClearFolder removes one, and
        /// GetNewFolder skips any path listed here, so two rows are not offered the same new
        /// folder.
        /// </summary>
        public static List<string> ReservedPaths = new List<string>();

        #region Constructor

        /// <summary>
        /// Runs once per process, before the first CameraNode is created or a static member is
        /// used. It hands the type to the translator and registers the row icon under the key
        /// "CameraNode".
        /// </summary>
        static CameraNode()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(CameraNode), "");

            TreeGridNode.ImageDeviceList.Images.Add("CameraNode", Resources.kamera_normal);
        }

        #region Private fields
        /// <summary>
        /// Safety margin of 100 MiB (104,857,600 bytes). AddSizeBytes adds it whenever it reports
        /// space that must be newly reserved.
        /// </summary>
        double buffor = 1024 * 1024 * 100;
        System.Drawing.Brush brush;
        /// <summary>
        /// Set by LeaveRecord to mark the row for detaching. PaintCells strikes the row through
        /// while it is set. ApplyCameraNodeDelete and IsChanged read it, and Reset and DeleteRecord
        /// clear it.
        /// </summary>
        bool leaveRecord = false;
        /// <summary>
        /// Kept so GetStreamBandwidth can marshal its cell update onto the grid's UI thread with
        /// BeginInvoke.
        /// </summary>
        TreeGridView ownerTreeGrid;

        #endregion

        /// <summary>
        /// Diagnostics on the recorder start here, when it exists. ResetDiagnostic restarts them
        /// after every ApplyCameraNode.
        /// </summary>
        public CameraNode(ICamera _camera, TreeGridView owner)
            : base(_camera, owner)
        {
            camera = _camera;

            if (camera != null && camera.Record != null)
            {
                camera.Record.StartDiagnostic();
            };

            brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(60, 0, 0, 0));

            ownerTreeGrid = owner;

            imagePathChange = new ImagesBoxCameraPathChanged(Resources.h_on, Resources.AddSERWER_V);
            imageDeleteAltPath = new ImagesBoxCameraDeleteAltPath(Resources.h_on, Resources.AddSERWER_V);

            TextAndImageCell spaceCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
            imagePathChange.State = EImagesBoxState.Default;

            // Reset must run after the base row and cells exist. It fills every column from the
            // camera, so the row never shows stale or empty values.
            Reset();

            // Rows for division streams stay visible but cannot be edited.
            if (camera.IsDivisionStream)
                this.Enabled = false;
        }

        #endregion

        #region Record Settings

        /// <summary>
        /// Loads the post-alarm seconds from the camera into the cell. It does nothing when there
        /// are no recorder settings or no schedule. RefreshValues calls it only while the cell is
        /// still null.
        /// </summary>
        void SetPostAlarm() //set PostAlarm value
        {
            try
            {
                if (camera.RecorderSettings == null)
                    return;
                if (camera.Schedule == null)
                    return;
                Cells[DeviceListRecorder2.COLUMN_POSTALARM].Value = camera.RecorderSettings.PostAlarm;
            }
            catch (Exception exp)
            {

            }
        }
        /// <summary>
        /// Same as SetPostAlarm but for pre-alarm. This one has no try/catch, so any exception
        /// reaches RefreshValues' own handler.
        /// </summary>
        void SetPreAlarm() //set PreAlarm value
        {
            if (camera.RecorderSettings == null)
                return;
            if (camera.Schedule == null)
                return;
            Cells[DeviceListRecorder2.COLUMN_PREALARM].Value = camera.RecorderSettings.PreAlarm;
        }
        /// <summary>
        /// Loads the days-after value from the recorder into the delete column when that cell is
        /// null.
        /// </summary>
        void SetDaysAfter() //set days after value
        {
            if (camera.Record == null)
                return;
            Cells[DeviceListRecorder2.COLUMN_DELETE].Value = camera.Record.DeleteAfter;
        }

        /// <summary>
        /// The public overloads write the user's new value into the cell only. The camera changes
        /// only when ApplyCameraNode reads the cell.
        /// </summary>
        public void SetPreAlarm(int secound)
        {
            Cells[DeviceListRecorder2.COLUMN_PREALARM].Value = secound;
        }
        public void SetPostAlarm(int secound)
        {
            Cells[DeviceListRecorder2.COLUMN_POSTALARM].Value = secound;
        }

        #endregion
        #region Space

        public static string text_infinity = "Infinity";

        #region Space and Folder

        /// <summary>
        /// Called by RefreshValues before each refresh. Its body is empty, so it has no effect.
        /// </summary>
        void CheckSpaceAndRootFolder()
        {
        }

        /// <summary>
        /// Copies the recorder's byte capacity into the size cell as GB. For example,
        /// 53,687,091,200 bytes become 50.0. The path cell is set through SetFolder, which also
        /// reserves that path in ReservedPaths.
        /// </summary>
        public void RefreshSpaceAndRootFolder()
        {
            if (camera.Record == null)
                return;

            double size = camera.Record.Setting.Space;

            // Zero is skipped because dividing it changes nothing. The cell receives 0.0 either
            // way.
            if (size != 0)
                size /= 1024.00 * 1024.00 * 1024.00;

            Cells[DeviceListRecorder2.COLUMN_SIZE].Value = size;
            SetFolder(camera.Record.RootFolder);
        }

        /// <summary>
        /// Bytes per second written by an open recorder. When WriteBToS is not positive, it falls
        /// back to the camera's average bandwidth statistic. A closed or missing recorder yields 0.
        /// </summary>
        private double BandwidthBytesBySec
        {
            get
            {
                if (camera.Record == null || !camera.Record.IsOpen)
                    return 0;
                double bytes = camera.Record.WriteBToS;
                if (bytes > 0)
                    return bytes;
                else   //for service Recorder    
                {
                    return camera.CameraStats.BandwidthAverage;
                };
            }
        }

        /// <summary>
        /// Retention estimate assuming continuous recording at the current write rate.
        /// </summary>
        double EstimateTotalSecondsOfRecordsContinous()
        {
            //Estimate how many seconds of records may be stored in specified amount of space.
            if (camera.Record == null || !camera.Record.IsOpen)
                return 0;
            double bytes = BandwidthBytesBySec;
            return EstimateTotalSecondsOfRecords(bytes);
        }

        /// <summary>
        /// Retention estimate for schedule-driven recording. The byte rate is scaled by the
        /// schedule's FactorTimeOfWeek, so a factor of 0.25 makes the estimate four times longer. A
        /// factor of zero or less leaves the rate unscaled.
        /// </summary>
        double EstimateTotalSecondsOfRecordsFromSchedule()
        {
            //Estimate how many seconds of records may be stored in specified amount of space.
            if (camera.Record == null || !camera.Record.IsOpen)
                return 0;
            double bytes = BandwidthBytesBySec;
            if (Camera.RecordingMode == RecMode.ActivateRecordingSchedule)
            {
                if (Camera.Schedule.FactorTimeOfWeek > 0)
                {
                    bytes *= Camera.Schedule.FactorTimeOfWeek;
                }
            };

            return EstimateTotalSecondsOfRecords(bytes);
        }

        /// <summary>
        /// Divides the capacity typed in the size cell by the byte rate. With 50 GB and 1,000,000
        /// B/s, the result is 53,687,091,200 / 1,000,000 ≈ 53,687 s, about 14 h 54 min. With a zero
        /// rate it returns -1 if the recorder has capacity, else 0. RefreshValues shows the
        /// infinity text for both.
        /// </summary>
        double EstimateTotalSecondsOfRecords(double bytesBySeconds)
        {
            double bytes = bytesBySeconds;
            if (bytes != 0)
            {
                double spaceGBs = 0;
                // The capacity is read from the cell, not from the recorder, so the estimate
                // follows unapplied edits. A non-double cell counts as 0 GB and gives 0 seconds.
                if (Cells[DeviceListRecorder2.COLUMN_SIZE].Value is double)
                {
                    try
                    {
                        spaceGBs = Convert.ToDouble(Cells[DeviceListRecorder2.COLUMN_SIZE].Value);
                    }
                    catch
                    {
                    }
                }
                double seconds = (spaceGBs * 1024 * 1024 * 1024) / bytes;
                return seconds;
            }
            else
            {
                if (camera.Record.Setting.Space > 0)
                    return -1;
                else return 0;
            }
        }
        /// <summary>
        /// Size cell value in GB. A cell that does not hold a double reads as 0. Setting it writes
        /// the cell directly, with no validation.
        /// </summary>
        public double SpaceSize { get { return GetSpace(); } set { SetSpace(value); } }
        private double GetSpace()
        {
            var spaceCell = ((TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE]);
            double space = 0;
            if (spaceCell.Value is double)
            {
                space = (double)spaceCell.Value;
            };
            return space;
        }
        private void SetSpace(double value)
        {
            Cells[DeviceListRecorder2.COLUMN_SIZE].Value = value;
        }
        /// <summary>
        /// The typed capacity in bytes. Other members compare it with Record.Setting.Space, which
        /// is in bytes.
        /// </summary>
        private double UserCellSpace { get { return SpaceSize * 1024 * 1024 * 1024; } }
        private string UserCellPath { get { TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH]; string path = (string)pathCell.Value; return path; } }

        /// <summary>
        /// True when the typed path is an existing directory and the camera has no root folder yet.
        /// That is the case where ApplyCameraNode attaches the existing folder instead of creating
        /// storage.
        /// </summary>
        public bool AddingExistingRecords
        {
            get
            {
                string pathO = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
                if (!string.IsNullOrWhiteSpace(pathO))
                {
                    if (Directory.Exists(pathO))
                    {
                        if (camera.Record.RootFolder == null || camera.Record.RootFolder == string.Empty) //{ Камера без папки, новая папка, новый размер } { Камера без папки, новая папка, новый старый размер } { Камера без папки, новая папка, новый меньший размер }
                        {
                            return true;
                        };
                    };
                };
                return false;
            }
        }

        /// <summary>
        /// True when the typed path does not exist yet and the camera has no root folder.
        /// ApplyCameraNode then asks the recorder to create new storage there.
        /// </summary>
        public bool CreatingNewSpace
        {
            get
            {
                string pathO = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
                if (!string.IsNullOrWhiteSpace(pathO))
                {
                    if (!Directory.Exists(pathO))
                    {
                        if (camera.Record.RootFolder == null || camera.Record.RootFolder == string.Empty) //{ Камера без папки, новая папка, новый размер } { Камера без папки, новая папка, новый старый размер } { Камера без папки, новая папка, новый меньший размер }
                        {
                            return true;
                        };
                    };
                };
                return false;
            }
        }

        /// <summary>
        /// True when the typed path is the camera's current root folder and the typed size differs
        /// from the recorder's capacity. Sizes are compared after "N1" formatting, so 49.96 and
        /// 50.0 GB count as equal. Reading it also converts a non-double size cell to double in
        /// place.
        /// </summary>
        public bool ChangingSpaceSize
        {
            get
            {
                string pathO = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
                if (!string.IsNullOrWhiteSpace(pathO))
                {
                    if (Directory.Exists(pathO))
                    {
                        if (camera.Record.RootFolder == pathO) //Камера с папкой : { Камера с папкой, старая папка, новый размер } { Камера с папкой, старая папка, новый большой размер } { Камера с папкой, старая папка, новый меньший размер }
                        {
                            var spaceCell = ((TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE]);
                            if (!(spaceCell.Value is double)) spaceCell.Value = Convert.ToDouble(spaceCell.Value);
                            double spaceCamera = (double)camera.Record.Setting.Space / (1024 * 1024 * 1024);
                            if (((double)spaceCell.Value).ToString("N1") != spaceCamera.ToString("N1")) return true;

                        };
                    };
                };
                return false;
            }
        }

        /// <summary>
        /// True when the typed path is the camera's existing root folder and still exists on disk,
        /// whatever the size.
        /// </summary>
        public bool SpaceCreated
        {
            get
            {
                string pathO = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
                if (!string.IsNullOrWhiteSpace(pathO))
                {
                    if (Directory.Exists(pathO))
                    {
                        if (camera.Record.RootFolder == pathO) //Камера с папкой {Камера с папкой, старая папка}
                        {
                            return true;
                        };
                    };
                };
                return false;
            }
        }

        #endregion
        #endregion

        #region Management

        /// <summary>
        /// Rebuilds every display column from the camera and sets or clears the "edited" image on
        /// each editable cell. It returns early for rows with a negative Index (not in the grid) or
        /// with no recorder settings. Any exception is swallowed, so a failed refresh leaves the
        /// rest of the row as it was.
        /// </summary>
        public void RefreshValues()
        {
            try
            {
                if (camera != null)
                {
                    if (Index < 0)
                        return;
                    if (camera.Record == null)
                    {
                        return;
                    }
                    if (camera.Record.Setting == null)
                    {
                        return;
                    }


                    CheckSpaceAndRootFolder();

                    Cells[DeviceListRecorder2.COLUMN_NAME].Value = camera.Name;

                    string sTimeEstimation = "";
                    double seconds = EstimateTotalSecondsOfRecordsContinous();
                    // A positive estimate is formatted. Zero or negative values (no bandwidth, or
                    // no capacity) show the infinity text instead.
                    if (seconds > 0)
                    {
                        // TimeSpan.FromSeconds throws OverflowException outside TimeSpan's range,
                        // so estimates that large keep an empty string.
                        if (seconds < TimeSpan.MaxValue.TotalSeconds && seconds > TimeSpan.MinValue.TotalSeconds)
                        {
                            TimeSpan ts = TimeSpan.FromSeconds(seconds);
                            sTimeEstimation = TimeSpanToString(ts);
                            if (Camera.RecordingMode == RecMode.ActivateRecordingSchedule)
                            {
                                if (Camera.Schedule.FactorTimeOfWeek > 0)
                                {
                                    seconds = EstimateTotalSecondsOfRecordsFromSchedule();
                                    ts = TimeSpan.FromSeconds(seconds);
                                    // The schedule-based estimate is appended after " / " only
                                    // when it exceeds seven days, for example "14[H] 54[M] / 8[D]
                                    // 3[H] 10[M]".
                                    if (ts.TotalDays > 7) sTimeEstimation = sTimeEstimation + " / " + TimeSpanToString(ts);
                                }
                            }
                        }
                    }
                    else
                    {
                        sTimeEstimation = text_infinity;
                    };

                    Cells[DeviceListRecorder2.COLUMN_ERT].Value = sTimeEstimation;

                    // DateTime.MinValue means the recorder has no first or last frame. The column
                    // is blanked rather than showing that date.
                    if (camera.Record.Setting.FromRecordFrame != DateTime.MinValue)
                    {
                        Cells[DeviceListRecorder2.COLUMN_RECFROM].Value = camera.Record.Setting.FromRecordFrame;
                    }
                    else
                    {
                        Cells[DeviceListRecorder2.COLUMN_RECFROM].Value = "";
                    }

                    if (camera.Record.Setting.ToRecordFrame != DateTime.MinValue)
                    {
                        Cells[DeviceListRecorder2.COLUMN_RECTO].Value = camera.Record.Setting.ToRecordFrame;
                    }
                    else
                    {
                        Cells[DeviceListRecorder2.COLUMN_RECTO].Value = "";
                    }

                    //space
                    TextAndImageCell spaceCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE];
                    if (!(spaceCell.Value is double))
                    {
                        spaceCell.Value = Convert.ToDouble(spaceCell.Value);
                    }

                    double spaceCamera = (double)camera.Record.Setting.Space / (1024 * 1024 * 1024);



                    // Both sides are formatted to one decimal before comparing, so rounding noise
                    // between GB and bytes does not mark the cell as edited.
                    if (((double)spaceCell.Value).ToString("N1") != spaceCamera.ToString("N1"))
                    {
                        spaceCell.Image = Resources.edited;
                    }
                    else
                    {
                        spaceCell.Image = null;
                    }

                    //rootFolder
                    TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
                    if (pathCell.Value != camera.Record.RootFolder)
                    {
                        pathCell.Image = Resources.edited;
                    }
                    else
                    {
                        pathCell.Image = null;
                    }

                    //postAlarm
                    TextAndImageCell postAlarmCell = Cells[DeviceListRecorder2.COLUMN_POSTALARM] as TextAndImageCell;
                    // A null cell means nothing has been loaded yet (after Reset). The camera
                    // value is loaded instead of being compared. The same pattern is used for
                    // pre-alarm and days-after below.
                    if (postAlarmCell.Value != null)
                    {
                        if ((int)postAlarmCell.Value != camera.RecorderSettings.PostAlarm)
                        {
                            postAlarmCell.Image = Resources.edited;
                        }
                        else
                        {
                            postAlarmCell.Image = null;
                        }
                    }
                    else
                        SetPostAlarm();

                    //preAlarm
                    TextAndImageCell preAlarmCell = Cells[DeviceListRecorder2.COLUMN_PREALARM] as TextAndImageCell;
                    if (preAlarmCell.Value != null)
                    {
                        if ((int)preAlarmCell.Value != camera.RecorderSettings.PreAlarm)
                        {
                            preAlarmCell.Image = Resources.edited;
                        }
                        else
                        {
                            preAlarmCell.Image = null;
                        }

                        // Cells are repainted only for rows that are in the grid and currently
                        // displayed.
                        if ((Index > -1) && this.Displayed)
                            TreeGridView.InvalidateCell(preAlarmCell);
                    }

                    else
                        SetPreAlarm();


                    //deleteAfter
                    TextAndImageCell deleteAfterCell = Cells[DeviceListRecorder2.COLUMN_DELETE] as TextAndImageCell;
                    if (deleteAfterCell.Value != null)
                    {
                        if ((int)deleteAfterCell.Value != camera.Record.DeleteAfter)
                        {
                            deleteAfterCell.Image = Resources.edited;
                        }
                        else
                        {
                            deleteAfterCell.Image = null;
                        }
                        if ((Index > -1) && this.Displayed)
                            TreeGridView.InvalidateCell(deleteAfterCell);

                    }
                    else
                        SetDaysAfter();


                    if (Camera.Record != null)
                    {
                        // Display-only columns: the current data file name, and the write position
                        // as a fraction of the file size. For example, 25 of 100 shows as 25.0% in
                        // the current culture.
                        Cells[DeviceListRecorder2.COLUMN_DATAFILE].Value = Path.GetFileName(Camera.Record.Setting.LastFileName);

                        Cells[DeviceListRecorder2.COLUMN_POSINFILE].Value = (((float)Camera.Record.Setting.LastPosition / (float)Camera.Record.Setting.Size).ToString("P1"));

                        // Buffer is divided by 100 because "P1" multiplies by 100. A value of 37
                        // shows as 37.0%.
                        Cells[DeviceListRecorder2.COLUMN_BUFFER].Value = (Camera.CameraStats.Buffer / 100.0).ToString("P1");

                        string usage = Camera.Record.Setting.UsagePercent.ToString("P1");
                        // The recorded time range is appended to the usage percentage only when it
                        // is greater than TimeSpan.MinValue.
                        if (Camera.Record.Setting.TimeRange > TimeSpan.MinValue)
                            usage = string.Format("{0}, {1}", usage, TimeSpanToString(Camera.Record.Setting.TimeRange));
                        Cells[DeviceListRecorder2.COLUMN_USAGE].Value = usage;
                    }

                    // Throttled inside UpdateBandwidth, so frequent refreshes do not start a query
                    // each time.
                    UpdateBandwidth();
                }
            }
            catch (Exception exp)
            {

            }
        }

        /// <summary>
        /// Discards every pending edit. The order matters: cells are nulled first so RefreshValues'
        /// null branches reload pre-alarm, post-alarm and days-after from the camera instead of
        /// marking them edited.
        /// </summary>
        public void Reset()
        {
            foreach (DataGridViewCell cell in Cells)
                cell.Value = null;

            leaveRecord = false;

            RefreshSpaceAndRootFolder();
            RefreshValues();
        }

        /// <summary>
        /// Reports whether any cell differs from the camera's applied values, or a detach is
        /// pending. Type checks guard the int cells. A size cell that is not a double throws on the
        /// cast, the exception is swallowed, and the method returns false.
        /// </summary>
        public bool IsChanged()
        {
            try
            {
                double spaceContainerGB = camera.Record.Setting.Space / (1024.0 * 1024.0 * 1024.0);
                var spaceCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE];
                if (((double)spaceCell.Value).ToString("N1") != spaceContainerGB.ToString("N1"))
                {
                    return true;
                };

                TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
                if ((string)pathCell.Value != camera.Record.RootFolder)
                {
                    return true;
                };

                TextAndImageCell deleteAfterCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_DELETE];
                if (deleteAfterCell.Value != null)
                {
                    if (deleteAfterCell.Value is int)
                    {
                        if ((int)deleteAfterCell.Value != camera.Record.DeleteAfter)
                        {
                            return true;
                        };
                    };
                };

                TextAndImageCell postAlarmCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_POSTALARM];
                if (postAlarmCell.Value != null)
                {
                    if (postAlarmCell.Value is int)
                        if ((int)postAlarmCell.Value != camera.RecorderSettings.PostAlarm)
                        {
                            return true;
                        };

                };


                TextAndImageCell preAlarmCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PREALARM];
                if (preAlarmCell.Value != null)
                {
                    if (preAlarmCell.Value is int)
                        if ((int)preAlarmCell.Value != camera.RecorderSettings.PreAlarm)
                        {
                            return true;
                        };

                };

                // A pending detach counts as a change even when every cell matches the camera.
                if (leaveRecord)
                    return true;
            }
            catch (Exception exp)
            {

            }
            return false;

        }

        /// <summary>
        /// Same comparisons as IsChanged, with two differences. It returns false at once when the
        /// size cell is not a double, and it ignores leaveRecord. Both Apply methods use it as
        /// their gate.
        /// </summary>
        bool isEditing()
        {
            try
            {

                var spaceCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE];
                if (!(spaceCell.Value is double))
                {
                    return false;
                }
                double spaceContainerGB = (double)camera.Record.Setting.Space / (1024 * 1024 * 1024);
                if (((double)spaceCell.Value).ToString("N1") != spaceContainerGB.ToString("N1"))
                {
                    return true;
                };

                TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
                // Compares the cell object with the recorder's folder string as object references,
                // not with string equality.
                if (pathCell.Value != camera.Record.RootFolder)
                {
                    return true;
                };

                TextAndImageCell deleteAfterCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_DELETE];
                if (deleteAfterCell.Value != null)
                {
                    if (deleteAfterCell.Value is int)
                    {
                        if ((int)deleteAfterCell.Value != camera.Record.DeleteAfter)
                        {
                            return true;
                        };
                    };
                };
                TextAndImageCell postAlarmCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_POSTALARM];
                if (postAlarmCell.Value != null)
                {
                    if ((int)postAlarmCell.Value != camera.RecorderSettings.PostAlarm)
                    {
                        return true;
                    };

                };

                TextAndImageCell preAlarmCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PREALARM];
                if (preAlarmCell.Value != null)
                {
                    if ((int)preAlarmCell.Value != camera.RecorderSettings.PreAlarm)
                    {
                        return true;
                    };

                };
            }
            catch (Exception exp)
            {

            }
            return false;

        }

        /// <summary>
        /// Stops and starts recorder diagnostics again. ApplyCameraNode calls it in its finally
        /// block after each apply.
        /// </summary>
        public void ResetDiagnostic()
        {
            if (camera != null)
            {
                if (camera.Record != null)
                {
                    camera.Record.StopDiagnostic();
                    camera.Record.StartDiagnostic();
                };
            };
        }

        private bool IsFolderExistInDisk(string path)
        {
            if (Directory.Exists(path))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Отправка данных о записи на сервер
        /// </summary>
        /// <returns></returns>
        public bool ApplyCameraNode(IProgress progress)
        {
            // Pushes the row's edits to the camera and returns true when storage was attached,
            // created or grown. Days-after, post-alarm and pre-alarm are each applied in their own
            // try, so a bad value in one is skipped without stopping the others. Shrinking and
            // removal are left to ApplyCameraNodeDelete. The finally block always sets progress to
            // 100 and restarts diagnostics, even when isEditing reports nothing to do.
            try
            {
                progress.ProgressValue = 0.0;

                if (!isEditing())
                {
                    return false;
                };
                progress.ProgressInfo = "Process camera: " + Camera.Name;

                Int32 deleteAfter = 0;
                try
                {
                    // Both log entries are written only when the value actually changes. A
                    // conversion error, or a recorder that rejects the assignment, lands in the
                    // empty catch.
                    deleteAfter = Convert.ToInt32(Cells[DeviceListRecorder2.COLUMN_DELETE].Value);
                    if ((camera.Record.DeleteAfter != deleteAfter))
                    {

                        camera.Record.DeleteAfter = deleteAfter;
                        Root.LogCamera(LogType.Rec_DaysAfter, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_NumberOfDaysAfterHasChanged + " (" + camera.ToString() + " -> " + deleteAfter + " " + StaticTexts.text_days + ")", null);
                        Root.LogCamera(LogType.C_Rec_SettingsChanged, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_NumberOfDaysAfterHasChanged + " (" + camera.ToString() + " -> " + deleteAfter + " " + StaticTexts.text_days + ")", null);
                    }
                }
                catch (Exception exp)
                {
                    //здесь упадет исключение если удаление записей в данный момент не допускает редактирование
                };

                Int32 post = 5;
                try
                {
                    post = Convert.ToInt32(Cells[DeviceListRecorder2.COLUMN_POSTALARM].Value);
                    if (camera.RecorderSettings.PostAlarm != post)
                    {
                        // The log is written before the assignment so its message can show the old
                        // value followed by the new one.
                        Root.LogCamera(LogType.C_Rec_SettingsChanged, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_PostAlarmChanged + " (" + camera.RecorderSettings.PostAlarm + " -> " + post + ")", null);
                        camera.RecorderSettings.PostAlarm = post;
                    }
                }
                catch
                {
                    //ошибка не допустимое значение;
                };

                Int32 pre;
                try
                {
                    pre = Convert.ToInt32(Cells[DeviceListRecorder2.COLUMN_PREALARM].Value);
                    if (camera.RecorderSettings.PreAlarm != pre)
                    {
                        Root.LogCamera(LogType.C_Rec_SettingsChanged, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_PreAlarmChanged + " (" + camera.RecorderSettings.PreAlarm + " -> " + pre + ")", null);
                        camera.RecorderSettings.PreAlarm = pre;
                    }
                }
                catch
                {
                    //ошибка не допустимое значение
                };

                // Cell GB is converted back to bytes for comparison with Record.Setting.Space. For
                // example, 50.0 becomes 53,687,091,200.
                double spaceGB = Convert.ToDouble(Cells[DeviceListRecorder2.COLUMN_SIZE].Value);
                double space = spaceGB * 1024 * 1024 * 1024;

                object objPath = Cells[DeviceListRecorder2.COLUMN_PATH].Value;
                string path = "";
                if (objPath != null)
                    path = objPath.ToString();

                progress.ProgressInfo = text_AddingTo + " " + camera.ToString() + " (" + camera.Device.ToString() + ")";
                // Pauses half a second after setting the progress text, before the disk work
                // starts.
                Thread.Sleep(500);

                // A typed path on a camera with no root folder either attaches an existing folder
                // or creates new storage. Both branches return true without checking the result of
                // the recorder call.
                if ((path != "") & (string.IsNullOrEmpty(Camera.Record.RootFolder)))
                {
                    if (IsFolderExistInDisk(path))
                    {
                        AddExistingRecord(progress, path, false);
                        return true;
                    }
                    else
                    {
                        if (((Recorder.Recorder)Camera.Record).CreateBoxSpace(path, space, progress))
                        {

                        };
                    };
                    return true;
                };
                // Only growth is handled here. If the camera already has a root folder that is
                // gone from disk, the method returns false without resizing.
                if (space > Camera.Record.Setting.Space)
                {
                    if (!string.IsNullOrEmpty(Camera.Record.RootFolder))
                    {
                        if (!System.IO.Directory.Exists(Camera.Record.RootFolder))
                        {
                            return false;
                        };
                    };
                    double newSpace = space;
                    if (newSpace > 0)
                    {
                        Camera.Record.SetNewSpace(newSpace, progress);
                        return true;
                    }
                };
            }
            catch (Exception)
            {
            }
            finally
            {
                progress.ProgressValue = 100;
                ResetDiagnostic();
            };
            return false;
        }

        /// <summary>
        /// Attaches a folder that already holds records to this camera's recorder. When IsPathExist
        /// finds no records, nothing is attached, but the method still returns true. A null path
        /// returns false.
        /// </summary>
        private bool AddExistingRecord(IProgress progress, string pathO, bool silent)
        {
            if (pathO != null)
            {
                if (Recorder.Recorder.IsPathExist(pathO)) //есть ли запись в папке
                {
                    // A locked folder is refused. The error box is shown only when silent is
                    // false.
                    if (Recorder.Recorder.IsLockFolder(pathO))
                    {
                        if (!silent)
                            Messager.MsgShow(TreeGridView, StaticTexts.text_AttachedRecordsAreLocked + Environment.NewLine + pathO, MessageType.Error);
                        return false;
                    };

                    // A temporary recorder named "repair" opens the box at that folder and is then
                    // closed and disposed. This runs before GetSizeFolder measures the folder.
                    Recorder.Recorder rec = new Recorder.Recorder("repair", DeviceType.None, 0);
                    rec.RootFolder = pathO;
                    bool er = rec.InitializeBox();
                    rec.CloseInit(null);
                    rec.Dispose();

                    double size = Recorder.Recorder.GetSizeFolder(pathO);
                    // A size of zero or less means the folder is empty or unreadable. Nothing is
                    // changed on the camera in that case.
                    if (size <= 0) // либо папка пустая, либо записи плохие и файл не открывается
                    {
                        if (!silent)
                            Messager.MsgShow(TreeGridView, StaticTexts.text_AttachedDirectoryContainWrongData + Environment.NewLine + pathO, MessageType.Error);
                        return false;
                    };
                    // The cell and the reserved path are set before RootFolder is assigned, so the
                    // row already shows the attached size and folder.
                    Cells[DeviceListRecorder2.COLUMN_SIZE].Value = size / (1024.00 * 1024.00 * 1024.00);
                    SetFolder(pathO);

                    Camera.Record.RootFolder = pathO;
                    // When Open fails, RestoreSettings is run with the caller's progress object.
                    // Its ProgressInfo and ProgressValue are saved and restored around that call,
                    // so the caller's progress display survives.
                    if (!Camera.Record.Open())
                    {
                        double pv = progress.ProgressValue;
                        string pi = progress.ProgressInfo;
                        ((Recorder.Recorder)Camera.Record).RestoreSettings(progress);
                        progress.ProgressInfo = pi;
                        progress.ProgressValue = pv;
                    };
                    progress.ProgressValue = 100;

                    Root.LogCamera(LogType.Rec_AttachedToExistingRecords, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_AttachedToExistRecords + " (" + Camera.Record.Setting.SpaceGB.ToString("F1") + "GB, " + Camera.Record.RootFolder + ")", null);
                    Root.LogCamera(LogType.C_Rec_SettingsChanged, Priority.BelowNormal, Confirm.Yes, camera, StaticTexts.text_AttachedToExistRecords + " (" + Camera.Record.Setting.SpaceGB.ToString("F1") + "GB, " + Camera.Record.RootFolder + ")", null);
                };
                return true;
            }
            return false;
        }

        /// <summary>
        /// Detaches the camera from its storage without deleting files. The size and path are read
        /// first because Setting and RootFolder are nulled before the log line that reports them.
        /// The related cells are cleared so the row shows no storage.
        /// </summary>
        private void LivingRecord()
        {
            double spaceRemoveGB = Camera.Record.Setting.SpaceGB;
            string pathRemove = Camera.Record.RootFolder;
            Camera.Record.CloseInit(null);
            Camera.Record.RootFolder = null;
            Camera.Record.Setting = null;
            Cells[DeviceListRecorder2.COLUMN_SIZE].Value = null;
            Cells[DeviceListRecorder2.COLUMN_PATH].Value = null;
            Cells[DeviceListRecorder2.COLUMN_ERT].Value = null;
            Cells[DeviceListRecorder2.COLUMN_RECFROM].Value = null;
            Cells[DeviceListRecorder2.COLUMN_RECTO].Value = null;

            Root.LogCamera(LogType.C_Rec_SettingsChanged, Priority.H, Confirm.Yes, Camera, StaticTexts.text_RecordsRemoved + " (" + spaceRemoveGB.ToString("F1") + "GB -> " + pathRemove + ")", null);
        }

        /// <summary>
        /// Удаление записей с диска -- ApplyCameraNodeDelete
        /// </summary>
        /// <returns></returns>
        public bool ApplyCameraNodeDelete(IProgress progress)
        {
            // Applies removals and shrinking. A pending detach is handled first and skips the
            // isEditing gate. Unlike ApplyCameraNode there is no catch, so exceptions reach the
            // caller after the finally block sets progress to 100.
            try
            {
                progress.ProgressValue = 0.0;

                if (leaveRecord)
                {
                    LivingRecord();
                    return true;
                };

                if (!isEditing())
                {
                    return false;
                };
                progress.ProgressInfo = "Removing records for " + Camera.Name;

                var spaceCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_SIZE];
                double spaceGB = Convert.ToDouble(spaceCell.Value);
                double space = spaceGB * 1024 * 1024 * 1024;

                TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
                object objPath = pathCell.Value;
                string path = "";
                if (objPath != null)
                {
                    path = objPath.ToString();
                };
                progress.ProgressInfo = text_RemovingFrom + " " + camera.ToString() + " (" + camera.Device.ToString() + ")";

                // When the recorder's folder has vanished from disk, its RootFolder is cleared and
                // false is returned, so the next refresh shows no folder.
                if (!string.IsNullOrEmpty(Camera.Record.RootFolder))
                {
                    if (!System.IO.Directory.Exists(Camera.Record.RootFolder))
                    {
                        Camera.Record.RootFolder = "";
                        return false;
                    };
                };


                // A path that differs from the current root means the old storage is removed.
                // IsChangingSpace is set around RemoveSpace and reset on both branches. An empty
                // current root fails the Directory.Exists check and returns false.
                if (path != Camera.Record.RootFolder)
                {
                    Camera.Record.IsChangingSpace = true;

                    if (System.IO.Directory.Exists(Camera.Record.RootFolder))
                    {
                        Camera.Record.RemoveSpace();
                        Camera.Record.IsChangingSpace = false;
                        return true;
                    }
                    else
                    {
                        Camera.Record.IsChangingSpace = false;
                        return false;
                    };

                }

                // Shrinking: a smaller positive capacity resizes the storage, while zero or less
                // removes it and releases the folder through ClearFolder. RefreshValues runs
                // afterwards so the row shows the new state.
                if (space < Camera.Record.Setting.Space)
                {
                    double newSpace = space;
                    if (newSpace > 0)
                    {
                        Camera.Record.SetNewSpace(newSpace, progress);
                        RefreshValues();
                        return true;
                    }
                    else
                    if (newSpace <= 0)
                    {
                        Camera.Record.IsChangingSpace = true;
                        Camera.Record.RemoveSpace();
                        ClearFolder();
                        RefreshValues();
                        Camera.Record.IsChangingSpace = false;
                        return true;
                    }
                };


                // Reached when the space did not shrink. A non-positive typed size still removes
                // the storage, for example after DeleteRecord set the cell to 0.0.
                if (space <= 0)
                {
                    Camera.Record.IsChangingSpace = true;
                    Camera.Record.RemoveSpace();
                    ClearFolder();
                    RefreshValues();
                    Camera.Record.IsChangingSpace = false;
                    return true;
                }
            }
            finally
            {
                progress.ProgressValue = 100;
            };

            return false;
        }

        /// <summary>
        /// Writes the user's value only. ApplyCameraNode reads the cell and applies it to the
        /// recorder.
        /// </summary>
        public void SetDeleteAfter(int days)
        {
            Cells[DeviceListRecorder2.COLUMN_DELETE].Value = days;
        }

        /// <summary>
        /// The unboxing cast requires a boxed int in the cell. Null throws NullReferenceException,
        /// and any other type throws InvalidCastException.
        /// </summary>
        public int GetDeleteAfter()
        {
            return (int)Cells[DeviceListRecorder2.COLUMN_DELETE].Value;
        }

        #endregion

        #region Other

        #region Folder

        /// <summary>
        /// Releases this row's reservation in ReservedPaths before blanking the path cell.
        /// ClearFolder and SetFolder must stay paired to keep the shared list accurate.
        /// </summary>
        void ClearFolder()
        {
            var path = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
            if (!string.IsNullOrEmpty(path))  ReservedPaths.Remove(path);
            Cells[DeviceListRecorder2.COLUMN_PATH].Value = "";
        }

        /// <summary>
        /// The path is read back from the cell after assignment, so a null or non-string value is
        /// not reserved.
        /// </summary>
        void SetFolder(string path)
        {
            Cells[DeviceListRecorder2.COLUMN_PATH].Value = path;
            path = Cells[DeviceListRecorder2.COLUMN_PATH].Value as string;
            if (!string.IsNullOrEmpty(path))  ReservedPaths.Add(path);
        }

        public string GetFolder()
        {
            return (string)Cells[DeviceListRecorder2.COLUMN_PATH].Value;
        }

        #endregion

        #region CheckBoxes, Images

        /// <summary>
        /// Drive of the current root folder, for example "D:" for "d:\rec\cam1". GetDirectoryRoot
        /// returns "d:\", the backslash is removed and the result is upper-cased. Errors and an
        /// empty root give "".
        /// </summary>
        public string RemoveFromDisk
        {
            get
            {
                if (!string.IsNullOrEmpty(camera.Record.RootFolder))
                {
                    try
                    {
                        return Directory.GetDirectoryRoot(camera.Record.RootFolder).Replace(@"\", "").ToUpper();
                    }
                    catch
                    {
                    };
                };
                return "";
            }
        }

        /// <summary>
        /// Bytes that would be freed, as a negative number. On the same drive, only a reduction
        /// counts: a 40 GB cell against 50 GB applied gives -10,737,418,240. On a different drive,
        /// the whole current capacity is negated.
        /// </summary>
        public double RemoveSizeBytes
        {
            get
            {
                if ((RemoveFromDisk == AddToDisk))
                {
                    double gap = UserCellSpace - camera.Record.Setting.Space;
                    if (gap < 0)
                        return gap;
                }
                else
                {
                    // Comparing RemoveFromDisk with AddToDisk decides whether the old and new
                    // storage share a drive.
                    return -camera.Record.Setting.Space;
                };
                return 0;
            }
        }

        /// <summary>
        /// Drive of the typed path, in the same "D:" form, but only when IsLegalPath accepts it.
        /// Otherwise, or on error, it returns "".
        /// </summary>
        public string AddToDisk
        {
            get
            {
                if ((UserCellPath != "") & (UserCellPath != null))
                {
                    try
                    {

                        if (Recorder.Recorder.IsLegalPath(UserCellPath))
                            return Directory.GetDirectoryRoot(UserCellPath).Replace(@"\", "").ToUpper();
                    }
                    catch
                    {
                    }
                };
                return "";
            }

        }
        /// <summary>
        /// Bytes that would be newly needed. On the same drive, growth from 50 to 60 GB gives
        /// 10,737,418,240 plus the 104,857,600-byte margin. On a different drive, the full typed
        /// size plus the margin is returned.
        /// </summary>
        public double AddSizeBytes
        {
            get
            {
                if (System.IO.Directory.Exists(UserCellPath))
                {
                    // An existing folder with no current root is an attach of existing records, so
                    // no new space is counted.
                    if (camera.Record.RootFolder == "")
                    {
                        //Папка есть, но запись не находится в папке 
                        return 0;
                    }
                };
                if (RemoveFromDisk == AddToDisk)
                {
                    double gap = UserCellSpace - camera.Record.Setting.Space;
                    if (gap > 0)
                        return gap + buffor;
                }
                else
                {
                    return UserCellSpace + buffor;
                };
                return 0;
            }
        }

        /// <summary>
        /// Logs the warning from GetHardDriveInfoMessage under the current login when there is one.
        /// It returns the text, possibly null, for the caller to show.
        /// </summary>
        public string GetInfoMessageAndAddToLog()
        {
            string s = GetHardDriveInfoMessage();
            if (!string.IsNullOrWhiteSpace(s))
                Quasaren.Common.Root.LogSystemObject.AddLogApplication(s, Priority.BelowNormal, LogType.Rec_AddRemoveErrors, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, null);

            return s;
        }

        /// <summary>
        /// Always returns the static days-after text, and logs a device entry when a camera is
        /// bound.
        /// </summary>
        public string GetInfoMessageDeleteAfterAndAddToLog()
        {
            string s = StaticTexts.text_NumberOfDaysAfterHasChanged;
            if (!string.IsNullOrWhiteSpace(s) && camera != null)
            {
                Quasaren.Common.Root.LogSystemObject.AddLogDevice(LogType.Rec_DaysAfter, Priority.BelowNormal, DevTypes.None, Confirm.No, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, camera.Device, camera, StaticTexts.text_NumberOfDaysAfterHasChanged);
            };
            return s;
        }

        /// <summary>
        /// Picks a warning from the pending edit. Setting the size to zero on storage that has
        /// capacity, or changing the folder, warns that the video can be removed. Freeing more than
        /// 45,000,000 bytes warns that part of it will be lost. Otherwise it returns null.
        /// </summary>
        string GetHardDriveInfoMessage()
        {
            if ((UserCellSpace == 0) & (camera.Record.Setting.Space > 0))
            {
                return text_YouVideoCanBeRemoved;
            }
            else
            if (RemoveSizeBytes < -45000000)
            {
                return text_PartOfVideoCanBeRemoved;
            }
            else
            {
                if ((camera.Record.RootFolder != "") & (camera.Record.RootFolder != null))
                {
                    TextAndImageCell pathCell = (TextAndImageCell)Cells[DeviceListRecorder2.COLUMN_PATH];
                    // Slashes and backslashes are stripped from both paths before comparing, so
                    // "D:\rec\" and "D:/rec" count as the same folder.
                    if (pathCell.Value.ToString().Replace("/", "").Replace("\\", "") != camera.Record.RootFolder.Replace("/", "").Replace("\\", ""))
                    {
                        return text_YouVideoCanBeRemoved;
                    };
                };
            };
            return null;
        }

        /// <summary>
        /// Only stages deletion by zeroing the size cell and cancelling a pending detach.
        /// ApplyCameraNodeDelete then removes the storage because the space is not positive.
        /// </summary>
        public bool DeleteRecord()
        {
            Cells[DeviceListRecorder2.COLUMN_SIZE].Value = 0.0;
            leaveRecord = false;
            return true;
        }

        #endregion

        /// <summary>
        /// Formats days, hours and minutes and drops the seconds. The day part is omitted when it
        /// is zero: 1 day 2 h 3 min gives "1[D] 2[H] 3[M]", while 2 h 3 min gives "2[H] 3[M]".
        /// </summary>
        static string TimeSpanToString(TimeSpan ts)
        {
            string output = "";
            if (ts.Days > 0)
            {
                output += ts.Days.ToString() + "[D] ";
            }
            output += ts.Hours.ToString() + "[H] " + ts.Minutes.ToString() + "[M]";
            return output;
        }

        /// <summary>
        /// After normal painting, a row with a pending detach gets a black line drawn across it.
        /// </summary>
        protected override void PaintCells(System.Drawing.Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex, DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow, DataGridViewPaintParts paintParts)
        {
            base.PaintCells(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow, paintParts);
            if (leaveRecord)
            {
                graphics.DrawLine(Pens.Black, rowBounds.X, rowBounds.Y + Height / 2, rowBounds.X + rowBounds.Width, rowBounds.Y + rowBounds.Height / 2);
            }
        }

        /// <summary>
        /// Only marks the row. Nothing changes on the recorder until ApplyCameraNodeDelete runs.
        /// </summary>
        public bool LeaveRecord()
        {
            leaveRecord = true;
            return leaveRecord;
        }
        #endregion

        #region INodeCamera Members

        ICamera INodeCamera.Camera { get { return camera; } }
        public ICamera GetCameraObject()
        {
            return camera;
        }

        public INodeDevice ParentNode
        {
            get { return Parent as INodeDevice; }
        }

        /// <summary>
        /// Proposes a fresh folder under rootPath for this camera. Any earlier reservation of this
        /// row is released first. Doubled backslashes are collapsed, and nothing is set when no
        /// free name is found.
        /// </summary>
        public void AddFolder(string rootPath)
        {
            ClearFolder();
            string thePath = GetNewFolder(rootPath.Replace(@"\\", @"\"));
            string path = Recorder.Recorder.ConvertToLegalPath(thePath); // легализованность пути в запись не заносится
            if (path != null)
                SetFolder(path);
        }

        /// <summary>
        /// Tries the recorder's default folder name with suffixes 0, 1, 2… up to 999,999. It
        /// returns the first legalized path that is neither on disk nor reserved by another row. If
        /// all are taken, it returns null.
        /// </summary>
        private string GetNewFolder(string path)
        {
            string dirName = Camera.Record.GetDefaultFolderName();
            for (int i = 0; i < 1000000; i++) //перебираем до 1000000, ищем место для записей
            {
                string count = i.ToString();
                string pathComb = path + "\\" + dirName + count;
                pathComb = Recorder.Recorder.ConvertToLegalPath(pathComb); //привести к предельно короткому пути
                if (!System.IO.Directory.Exists(pathComb))
                {
                    if (!ReservedPaths.Contains(pathComb))
                    {
                        return pathComb;
                    };
                };
            };
            return null;
        }
        #endregion

        #region Bandwidth stream & camera

        private delegate System.Windows.Forms.DialogResult DelegateShow(IWin32Window owner);


        /// <summary>
        /// Returns early while Time.IsTimeout(5.0, last start) is false. Otherwise it records the
        /// start time and runs the query on the thread pool, so RefreshValues never waits for the
        /// camera.
        /// </summary>
        private void UpdateBandwidth()
        {
            if (!Quasaren.Common.Static.Time.IsTimeout(5.0, this.timeRefreshBandwidth))
                return;
            this.timeRefreshBandwidth = System.DateTime.Now;
            Task.Run(() => this.GetStreamBandwidth()); // Без await выполняется в другом потоке
        }

        /// <summary>
        /// Prefers the bitrate the camera reports through ICameraSetup. If the camera is not
        /// ICameraSetup, the text is null or unparsable, or the value is 0, it falls back to
        /// average bandwidth × 8 / 1000 in integer math: 250,000 gives 2000. The cell is written
        /// through BeginInvoke because this runs off the UI thread.
        /// </summary>
        public int GetStreamBandwidth()
        {
            int band = 0;
            try
            {
                var tmpCamera = Camera as ICameraSetup;
                int.TryParse(tmpCamera?.GetCurrentBitrateValue, out band);
                if (band == 0)
                    band = Camera.CameraStats.BandwidthAverage * 8 / 1000;
                ownerTreeGrid.BeginInvoke(new Action(() =>
                {
                    Cells[DeviceListRecorder2.COLUMN_BANDWIDTH].Value = band;
                }));


            }
            catch (Exception exp)
            {

            }

            return band;
        }

        int Bandwidth { get; set; }

        /// <summary>
        /// Reads the value last written by GetStreamBandwidth. It returns 0 until the first update
        /// arrives or when the cell holds a non-int.
        /// </summary>
        public int StreamBandwidth
        {
            get
            {
                var value = Cells[DeviceListRecorder2.COLUMN_BANDWIDTH].Value;
                if (value is int)
                    return (int)value;
                else return 0;
            }
        }

        #endregion

        #region Support message random

        /// <summary>
        /// Public static texts used in progress and warning messages. The static constructor passes
        /// this type to the translator.
        /// </summary>
        public static string text_AddingTo = "Adding to : ";
        public static string text_RemovingFrom = "Removing from : ";
        public static string text_YouVideoCanBeRemoved = "Your video can be removed.";
        public static string text_PartOfVideoCanBeRemoved = "Attention! By decreasing disk capacity devoted to recording you will lose some of recorded materials";
        public static string text_VideoRemoved = "Attention! Delete recorder. Are you sure ?";
        public static string text_NumberOfDaysAfter = "Number of days after which recording is deleted has changed";

        /// <summary>
        /// Created in the constructor with two image resources. Its State is set to Default there.
        /// </summary>
        ImageGridButton imagePathChange;
        ImagesBoxCameraDeleteAltPath imageDeleteAltPath;


        #endregion


    }

}
