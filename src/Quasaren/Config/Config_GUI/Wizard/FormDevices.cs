/*
 * Runs the wizard page that searches the local network for devices, lets the user pick which ones
 * to add, and then creates them. The search starts the first time the page is shown, and a
 * one-second timer updates the found count and an animated scanning label. Next only moves on when
 * at least one row is selected; it stops the scan and opens the users page in client mode or the
 * network page otherwise. Commit turns the selected rows into devices, waits for each device's
 * stream list, sets the share flag on RTP channels and opens the video window with the cameras.
 * Cancelling or closing deinitializes the search control.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Config.Config_GUI.Wizard
{
    public class FormDevices: FormBaseWiz
    {
        static protected FormDevices singleton = null;
        /// <summary>
        /// If the page was closed and disposed, a new one is built, so the next caller gets fresh
        /// search state and an empty added-device list.
        /// </summary>
        public static FormDevices Instance
        {
            get
            {
                if (singleton == null || singleton.IsDisposed)
                    singleton = new FormDevices();

                return singleton;
            }
        }

        /// <summary>
        /// Filled only by Commit, and cleared at the start of each Commit, so it holds only the
        /// devices from the last commit.
        /// </summary>
        List<Quasaren.Common.Interfaces.Devices.IP.IDeviceIP> addedDevices = new List<Quasaren.Common.Interfaces.Devices.IP.IDeviceIP>();

        /// <summary>
        /// It is a public static string so the translation call in the constructor can replace it
        /// before SetTexts copies it into the label.
        /// </summary>
        public static string text_info = "Wizard is seeking devices in local area network. After finish seeking procedure you will be able to pick device which you want to add to system.";

        /// <summary>
        /// Dots appended by UpdateScanningLabel on each timer tick while scanning.
        /// </summary>
        string progress="";
        /// <summary>
        /// True so the first Shown event starts a search; Clear sets it back so the page searches
        /// again the next time it is shown.
        /// </summary>
        bool shouldSearch=true;
        public FormDevices()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(FormDevices), "");

            // The back button comes from the base page and is hidden here, so this page offers no
            // way back.
            ctrlNPictureBack.Visible = false;
            InitializeComponent();
            // Set after InitializeComponent so it replaces the colour the designer code assigns.
            nButtonRefresh.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            SetTexts();
        }


        public List<Quasaren.Common.Interfaces.Devices.IP.IDeviceIP> AddedDevices { get => addedDevices;}

        private void SetTexts()
        {
            nButtonRefresh.Text = Quasaren.Common.Static.StaticTexts.text_refresh;
            labelInfo.Text = text_info;
            Text = Quasaren.Common.Static.StaticTexts.text_wizard + @" - " + Quasaren.Common.Static.StaticTexts.text_devices;
            labelFound.Text = "";
            checkBoxSelectAll.Text = Quasaren.Common.Static.StaticTexts.text_SelectAll;

            UpdateScanningLabel();
        }

        /// <summary>
        /// While scanning, the dots cycle through one, two, three and four, then back to one
        /// (length 4 is over 3). Once scanning stops the label is hidden, but the dot count is
        /// kept.
        /// </summary>
        private void UpdateScanningLabel() {
            if (ctrlSearchDevices1.Scanning)
            {
                if (progress.Length > 3)
                    progress = ".";
                else
                    progress += ".";

                labelScanning.Text = Quasaren.Common.Static.StaticTexts.text_devicesSearchInProgress + progress;
                if (!labelScanning.Visible)
                    labelScanning.Visible = true;
            }
            else
                labelScanning.Visible = false;
        }


        /// <summary>
        /// With no selection, a message appears only when no devices were found at all; if devices
        /// were found but none is ticked, the click does nothing.
        /// </summary>
        private void ctrlNPictureNext_Click(object sender, EventArgs e)
        {
            if (ctrlSearchDevices1.SelectedCount > 0)
            {
                ctrlSearchDevices1.StopScanning();

                if (FormStart.Instance.Client)
                    ShowNext(FormUsers.Instance);

                else
                    ShowNext(FormNet.Instance);
            }

            else
                if (ctrlSearchDevices1.DevicesCount<1)
                    Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_NoDevicesFound);
        }

        private void nButtonRefresh_Click(object sender, EventArgs e)
        {
            ctrlSearchDevices1.RefreshSearch();
        }

        public int ToAddCount{get{return ctrlSearchDevices1.SelectedCount;}}

        /// <summary>
        /// Reinitializes the search control and re-arms the search for the next Shown event.
        /// </summary>
        internal void Clear()
        {
            shouldSearch=true;
            ctrlSearchDevices1.Init();
        }

        /// <summary>
        /// Searches only on the first showing after construction or Clear; later showings keep the
        /// current results.
        /// </summary>
        private void FormDevices_Shown(object sender, EventArgs e)
        {
            if (shouldSearch)
                ctrlSearchDevices1.RefreshSearch();

            shouldSearch=false;
        }

        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {
            ctrlSearchDevices1.Deinit();
            Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            ctrlSearchDevices1.Deinit();
            base.OnClosing(e);
        }

        public List<Quasaren.Common.Interfaces.Devices.IP.IDeviceIP> GetAddedDevices
        {
            get
            {
                return AddedDevices;
            }
        }

        /// <summary>
        /// Returns true if at least one selected row gets through without an exception, even when
        /// CreateDevice returned null for it. It returns false when nothing is selected or every
        /// row threw. A failing row is logged, and the loop goes on with the rest.
        /// </summary>
        public bool Commit(bool netShare)
        {
            List<ICamera> listOfModules = new List<ICamera>();

            List<CtrlSearchDevices.RowToAdd> rowsToAdd = ctrlSearchDevices1.GetSelected();
            addedDevices.Clear();
            bool result = false;
            foreach (CtrlSearchDevices.RowToAdd r in rowsToAdd)
            {
                try
                {
                    Quasaren.Common.Interfaces.Devices.IP.IDeviceIP d = ctrlSearchDevices1.CreateDevice(r);
                    if (d != null)
                    {
                        addedDevices.Add(d);

                        // Waits before reading Channels, so the channel list is read only after
                        // the device has had time to get its streams.
                        WaitUntilGetsStreams(d);

                        for (int c = 0; c < d.Channels.Count; c++)
                        {
                            ICamera camera = d.Channels[c] as ICamera;
                            if (camera != null)
                            {
                                // Division streams are left out of the list passed to the video
                                // window but still get the share flag below.
                                if (!camera.IsDivisionStream)
                                    listOfModules.Add(camera);

                                if (camera is Quasaren.Net.TorreTo.Rtp.IRtpMediaSource)
                                    ((Quasaren.Net.TorreTo.Rtp.IRtpMediaSource)camera).Enable = netShare;
                            }
                        }
                    }

                    result = true;
                }
                catch (Exception e) {
                    Quasaren.Common.Root.LogSystemObject.AddLogException(@"Wizard devices commit: " + e.Message);
                }
            }

            // The video window is opened only when at least one non-division camera was collected.
            if(listOfModules.Count>0)
            {
                Quasaren.Common.Root.Windows.ShowVideo1();
                if (Quasaren.Common.Root.Windows.Video1 != null)
                {
                    Quasaren.Common.Root.Windows.Video1.Set2x2DivisionButton(listOfModules);
                }
            }

            return result;
        }

        /// <summary>
        /// Only IQuasarenDevice instances wait. The loop polls 20 times at 200 ms, so about 4 s at
        /// most, then always sleeps another 500 ms. The longest wait per device is about 4.5 s.
        /// DoEvents keeps the UI pumping during the wait.
        /// </summary>
        private void WaitUntilGetsStreams(Quasaren.Common.Interfaces.Devices.IP.IDeviceIP dev)
        {
            if (dev is Quasaren.Common.Interfaces.Devices.IQuasarenDevice)
            {
                Quasaren.Common.Interfaces.Devices.IQuasarenDevice quasarenDev = dev as Quasaren.Common.Interfaces.Devices.IQuasarenDevice;
                int count = 0;
                while (quasarenDev.StreamListFromServer == null && count < 20)
                {
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                    count++;
                }
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Fires every 1000 ms, using the interval set in the designer code. It shows "Found: n"
        /// only when n is above zero.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int count = ctrlSearchDevices1.DevicesCount;
            if (count > 0)
            {
                labelFound.Text = string.Format(@"{0}: {1}", Quasaren.Common.Static.StaticTexts.text_found, count);
            }
            else labelFound.Text = "";

            UpdateScanningLabel();
        }

        /// <summary>
        /// Selects every row when ticked and clears the whole selection when unticked.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSelectAll.Checked)
                ctrlSearchDevices1.SelectAll();
            else
                ctrlSearchDevices1.ClearSelection();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nButtonRefresh = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlSearchDevices1 = new CtrlSearchDevices();
            this.labelFound = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBoxSelectAll = new NCheckBox();
            this.labelScanning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Click += new System.EventHandler(this.ctrlNPictureNext_Click);
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);

            // 
            // nButtonRefresh
            // 
            this.nButtonRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nButtonRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.nButtonRefresh.HideText = false;
            this.nButtonRefresh.Location = new System.Drawing.Point(525, 317);
            this.nButtonRefresh.Name = "nButtonRefresh";
            this.nButtonRefresh.Size = new System.Drawing.Size(95, 22);
            this.nButtonRefresh.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.nButtonRefresh.TabIndex = 12;
            this.nButtonRefresh.Text = "Refresh";
            this.nButtonRefresh.ToolTipString = "";
            this.nButtonRefresh.Click += new System.EventHandler(this.nButtonRefresh_Click);
            // 
            // ctrlSearchDevices1
            // 
            this.ctrlSearchDevices1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSearchDevices1.ButtonsVisible = false;
            this.ctrlSearchDevices1.Location = new System.Drawing.Point(12, 12);
            this.ctrlSearchDevices1.Name = "ctrlSearchDevices1";
            this.ctrlSearchDevices1.Size = new System.Drawing.Size(608, 279);
            this.ctrlSearchDevices1.TabIndex = 14;
            // 
            // labelFound
            // 
            this.labelFound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFound.BackColor = System.Drawing.Color.Transparent;
            this.labelFound.Location = new System.Drawing.Point(461, 295);
            this.labelFound.Name = "labelFound";
            this.labelFound.Size = new System.Drawing.Size(159, 13);
            this.labelFound.TabIndex = 15;
            this.labelFound.Text = "Found: 0";
            this.labelFound.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(12, 290);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(169, 25);
            this.checkBoxSelectAll.TabIndex = 16;
            this.checkBoxSelectAll.Text = "Select all";
            this.checkBoxSelectAll.UseVisualStyleBackColor = false;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // labelScanning
            // 
            this.labelScanning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelScanning.BackColor = System.Drawing.Color.Transparent;
            this.labelScanning.Location = new System.Drawing.Point(230, 295);
            this.labelScanning.Name = "labelScanning";
            this.labelScanning.Size = new System.Drawing.Size(159, 13);
            this.labelScanning.TabIndex = 15;
            this.labelScanning.Text = "Scanning...";
            this.labelScanning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelScanning.Visible = false;
            // 
            // FormDevices
            // 
            this.ClientSize = new System.Drawing.Size(632, 557);
            this.Controls.Add(this.ctrlSearchDevices1);
            this.Controls.Add(this.checkBoxSelectAll);
            this.Controls.Add(this.labelScanning);
            this.Controls.Add(this.labelFound);

            this.Controls.Add(this.nButtonRefresh);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Name = "FormDevices";
            this.Text = "FormDevices";
            this.Shown += new System.EventHandler(this.FormDevices_Shown);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureCancel, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureNext, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureBack, 0);
            this.Controls.SetChildIndex(this.nButtonRefresh, 0);
            this.Controls.SetChildIndex(this.labelFound, 0);
            this.Controls.SetChildIndex(this.labelScanning, 0);
            this.Controls.SetChildIndex(this.checkBoxSelectAll, 0);
            this.Controls.SetChildIndex(this.ctrlSearchDevices1, 0);
            this.ResumeLayout(false);


        }
        #endregion
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture nButtonRefresh;
        private CtrlSearchDevices ctrlSearchDevices1;
        private System.Windows.Forms.Label labelFound;
        private System.Windows.Forms.Timer timer1;
        private NCheckBox checkBoxSelectAll;
        private System.Windows.Forms.Label labelScanning;
    }
}
