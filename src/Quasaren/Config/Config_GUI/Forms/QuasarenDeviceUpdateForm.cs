/*
 * Lets the user bring a device's local streams and remote inputs/outputs in line with what its
 * server reports. Loading the form triggers the refresh handler, which connects the device if
 * needed and sends a channel-list request. If the request goes out, a one-second timer polls the
 * device until both the stream list and the I/O list have arrived, and fills two grids for each:
 * entries the server offers, and local entries the server no longer lists. Buttons then add the
 * checked server entries to the device or remove the checked local ones. The two I/O grids are
 * backed by lists matched to rows by index, so row order and list order must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Quasaren.Common.Net;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Config.Config_GUI.Row;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.Common.Static; 



namespace Quasaren.Config.Config_GUI.Forms
{
    public partial class QuasarenDeviceUpdateForm : Form, ISetTexts {
        /// <summary>
        /// TranslateStrings runs before InitializeComponent. TranslateControls and
        /// TranslateTableHeader run last, so their texts replace the ones InitializeComponent
        /// assigns.
        /// </summary>
        public QuasarenDeviceUpdateForm() {
            Globalizator.Globalizator.TranslateStrings(this);

            this.InitializeComponent();

            // These palette assignments repeat the colours InitializeComponent already set.
            // Because they run afterwards, a colour changed only in the designer is overwritten
            // here.
            ctrlNPicture_useSize.BackColor = BasePalette.DimGray;

            // Each style is checked for null before its colours are set, so a grid without a style
            // object is skipped instead of throwing.
            if(dataGridView_deleteList.ColumnHeadersDefaultCellStyle != null) {
                dataGridView_deleteList.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridView_deleteList.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if(dataGridView_deleteList.DefaultCellStyle != null) {
                dataGridView_deleteList.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridView_deleteList.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridView_deleteList.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            checkBox1.ForeColor = BasePalette.Gainsboro;

            ctrlNPicture_selectAllRemove.BackColor = BasePalette.DimGray;
            ctrlNPicture_removeSelected.BackColor = BasePalette.DimGray;
            ctrlNPicture_DeselectAllRemove.BackColor = BasePalette.DimGray;

            label_NoAvaiableStream.ForeColor = BasePalette.Gainsboro;


            if(dataGridViewSerwerList.ColumnHeadersDefaultCellStyle != null) {
                dataGridViewSerwerList.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridViewSerwerList.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if(dataGridViewSerwerList.DefaultCellStyle != null) {
                dataGridViewSerwerList.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridViewSerwerList.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridViewSerwerList.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }


            ctrlNPicture_selectAll.BackColor = BasePalette.DimGray;
            ctrlNPicture_AddSelected.BackColor = BasePalette.DimGray;
            ctrlNPicture_deselectAll.BackColor = BasePalette.DimGray;

            label_actualServerList.ForeColor = BasePalette.Gainsboro;

            if (dataGridViewDeletedIO.ColumnHeadersDefaultCellStyle != null)
            {
                dataGridViewDeletedIO.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridViewDeletedIO.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if (dataGridViewDeletedIO.DefaultCellStyle != null)
            {
                dataGridViewDeletedIO.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridViewDeletedIO.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridViewDeletedIO.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            ctrlNPicture4.BackColor = BasePalette.DimGray;
            ctrlNPictureRemoveSelectedIO.BackColor = BasePalette.DimGray;
            ctrlNPicture6.BackColor = BasePalette.DimGray;
            labelNotAvaliableRemoteIO.ForeColor = BasePalette.Gainsboro;

            if (dataGridViewIO.ColumnHeadersDefaultCellStyle != null)
            {
                dataGridViewIO.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                dataGridViewIO.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if (dataGridViewIO.DefaultCellStyle != null)
            {
                dataGridViewIO.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                dataGridViewIO.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                dataGridViewIO.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            ctrlNPicture1.BackColor = BasePalette.DimGray;
            ctrlNPictureAddIO.BackColor = BasePalette.DimGray;
            ctrlNPicture3.BackColor = BasePalette.DimGray;
            labelActualRemoteIO.ForeColor = BasePalette.Gainsboro;

            ctrlNPicture_Close.BackColor = BasePalette.DimGray;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;

            // Runs after all colours are set, so only texts are affected from here on.
            Globalizator.Globalizator.TranslateControls(this);

            TranslateTableHeader();
        }



        /// <summary>
        /// Localises the column headers of all four grids. The Lp columns of the two I/O grids are
        /// not assigned here and keep the designer text "Lp". Column_Records is assigned twice with
        /// the same value.
        /// </summary>
        private void TranslateTableHeader() {
            Column_Description.HeaderText = StaticTexts.text_name;
            Column_ExistRecord.HeaderText = StaticTexts.text_record;
            Column_Info.HeaderText = StaticTexts.text_status;
            Column_Lp.HeaderText = StaticTexts.text_lp;
            Column_Path.HeaderText = StaticTexts.text_path;
            Column_Select.HeaderText = StaticTexts.text_select;

            Column_Records.HeaderText = StaticTexts.text_recordsExists;

            dataGridViewTextBoxColumn_description.HeaderText = StaticTexts.text_description;
            dataGridViewTextBoxColumn_LP.HeaderText = StaticTexts.text_lp;
            dataGridViewTextBoxColumn_Path.HeaderText = StaticTexts.text_path;
            dataGridViewTextBoxColumn_Select.HeaderText = StaticTexts.text_select;
            Column_Records.HeaderText = StaticTexts.text_recordsExists;

            dGVColumnIOPath.HeaderText = StaticTexts.text_path;
            dGVColumnIOInfo.HeaderText = StaticTexts.text_status;
            dGVColumnIODesc.HeaderText = StaticTexts.text_description;
            dGVColumnIOSelect.HeaderText = StaticTexts.text_select;

            dGVColumnIORemPath.HeaderText = StaticTexts.text_path;
            dGVColumnIORemDesc.HeaderText = StaticTexts.text_description;
            dGVColumnIORemSelect.HeaderText = StaticTexts.text_select;
        }


        /// <summary>
        /// Sets button, label and tab texts from StaticTexts. The I/O tab caption joins the input
        /// and output texts with " / ". The stream-removal buttons, the "Delete record" checkbox
        /// and the stream-list labels are not set here.
        /// </summary>
        public void SetTexts()
        {
            ctrlNPicture_AddSelected.Text = StaticTexts.text_addSelected;
            ctrlNPicture_Close.Text = StaticTexts.text_Close;
            ctrlNPicture_deselectAll.Text = StaticTexts.text_DeselectAll;
            ctrlNPicture_removeSelected.Text = StaticTexts.text_removeSelected;
            ctrlNPicture_selectAll.Text = StaticTexts.text_SelectAll;
            labelActualRemoteIO.Text = StaticTexts.text_ActualRemoteIOList;
            labelNotAvaliableRemoteIO.Text = StaticTexts.text_NotAvaliableRemoteIO;
            ctrlNPictureAddIO.Text = StaticTexts.text_addSelected;
            ctrlNPictureRemoveSelectedIO.Text = StaticTexts.text_removeSelected;
            ctrlNPicture1.Text = StaticTexts.text_SelectAll;
            ctrlNPicture3.Text = StaticTexts.text_DeselectAll;
            ctrlNPicture4.Text = StaticTexts.text_SelectAll;
            ctrlNPicture6.Text = StaticTexts.text_DeselectAll;
            tPStreams.Text = StaticTexts.text_streams;
            tPIO.Text = StaticTexts.text_inputs + " / " + StaticTexts.text_outputs;
        }

        private string text_quasarenStreamUpdate = "Stream list update";

        /// <summary>
        /// The device this form works on. It must be assigned before the form loads, because Load
        /// starts the refresh. If it is null, the refresh and the timer do nothing and the panels
        /// stay disabled.
        /// </summary>
        private IQuasarenDevice quasarenDevice;

        /// <summary>
        /// Set once the stream grids have been filled for the current request, and reset on each
        /// refresh. The timer stops only when this flag and ioListShown are both true.
        /// </summary>
        private bool streamListShown;
        private bool ioListShown;

        public IQuasarenDevice QuasarenDevice
        {
            get { return quasarenDevice; }
            set { quasarenDevice = value; }
        }

        /// <summary>
        /// Refresh handler. It disables the two stream panels so old rows can't be used while a new
        /// list is awaited; the I/O panels are left as they are. It reconnects the device if
        /// needed, then asks for the channel list. The timer starts only if SendAskChannellList
        /// returns true; otherwise the user sees a no-connection message.
        /// </summary>
        private void ctrlNPicture_useSize_Click(object sender, EventArgs e)
        {
            panel2.Enabled = false;
            panel3.Enabled = false;

            if (quasarenDevice != null)
            {
                // The same object, seen as IDeviceIP for its connection members.
                IDeviceIP device = quasarenDevice;
                if (device != null)
                {
                    if(!device.IsConnected)
                    {
                        // Enabled is set before Connect so that a disconnected device is brought
                        // back up before the request is sent.
                        device.Enabled = true;
                        device.Connect();
                    }
                }
                if(quasarenDevice.SendAskChannellList())
                {
                    // Both flags are cleared before the timer starts, so the next ticks fill the
                    // grids again from the new replies.
                    streamListShown = false;
                    ioListShown = false;
                    timer1.Start();
                }
                else
                {
                    NMessageBox.ShowF(StaticTexts.text_noConnection);
                }
            }
        }

        /// <summary>
        /// Rebuilds the server stream grid from scratch, one ServerStreamInfoRow per StreamsInfo
        /// entry. CreateCells is called with the grid before values are set, so the row gets cells
        /// matching the grid's columns. If a row throws, the exception is shown and that row is
        /// skipped. licz is not incremented for a skipped row, so numbering stays continuous: three
        /// entries with the second failing show as 1 and 2.
        /// </summary>
        private void FillGridServerList(ServerDeviceList list)
        {
            int licz = 1;
            dataGridViewSerwerList.Rows.Clear();
            foreach (ServerStreamInfo info in list.StreamsInfo)
            {
                try
                {
                    ServerStreamInfoRow serverStreamInfoRow = new ServerStreamInfoRow();
                    serverStreamInfoRow.CreateCells(dataGridViewSerwerList);
                    serverStreamInfoRow.StreamInfo = info;
                    serverStreamInfoRow.Cells[0].Value = licz;
                    // The device decides from the path whether the stream is already configured
                    // locally.
                    serverStreamInfoRow.IsStreamExist = quasarenDevice.IsStreamExist(info.Path);
                    
                    ICameraStream cameraStream =  quasarenDevice.GetStreamByPath(info.Path);

                    dataGridViewSerwerList.Rows.Add(serverStreamInfoRow);
                    licz++;
                   
                }
                catch (System.Exception exception)
                {
                    NMessageBox.ShowF(exception.ToString());
                }
            }
            dataGridViewSerwerList.Refresh();
            dataGridViewSerwerList.Invalidate();
            // Changing Height raises a resize, which forces the grid to lay out and repaint after
            // the bulk fill.
            dataGridViewSerwerList.Height++; 
        }

        /// <summary>
        /// Lists local channels that are RtspCamera instances and whose Path the server list does
        /// not contain; these are candidates for removal. Channels of other types are ignored. If
        /// the device is null, the grid is only cleared.
        /// </summary>
        private void FillGridRemoveList(ServerDeviceList list)
        {
            dataGridView_deleteList.Rows.Clear();
            IDeviceIP device = quasarenDevice;
            int licz = 1;
            if (device != null)
            {
                for (int ii = 0; ii < device.Channels.Count; ii++)
                {
                    RtspCamera camera = device.Channels[ii] as RtspCamera;
                    if (camera != null)
                    {
                        if (!list.IsExistPath(camera.Path))
                        {
                            try
                            {
                                ClientStreamInfoRow serverStreamInfoRow = new ClientStreamInfoRow();

                                serverStreamInfoRow.CreateCells(dataGridView_deleteList);
                                serverStreamInfoRow.CameraInfo = camera;
                                serverStreamInfoRow.Cells[0].Value = licz;

                                dataGridView_deleteList.Rows.Add(serverStreamInfoRow);
                                licz++;

                            }
                            catch (System.Exception exception)
                            {
                                NMessageBox.ShowF(exception.ToString());
                            }
                        }
                    }
                }
                dataGridView_deleteList.Height++;
                dataGridView_deleteList.Refresh(); 
            }

            

        }

        /// <summary>
        /// Polls for the server replies. The stream list is handled once per refresh, guarded by
        /// streamListShown. The timer is stopped while the grids fill, because a message box runs
        /// its own message loop and would otherwise let further ticks re-enter. It restarts
        /// afterwards so the I/O check below keeps running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(quasarenDevice != null)
            {
                if (!streamListShown && quasarenDevice.StreamListFromServer != null)
                {
                    timer1.Stop();
                    streamListShown = true;
                    FillGridServerList(quasarenDevice.StreamListFromServer);
                    FillGridRemoveList(quasarenDevice.StreamListFromServer);
                    // The three server numbers form a System.Version, for example 3, 1 and 12 give
                    // 3.1.12. The System.Version constructor throws if any of them is negative.
                    int ver = quasarenDevice.StreamListFromServer.QuasarenVersion;
                    int subver = quasarenDevice.StreamListFromServer.QuasarenSubVersion;
                    int rev = quasarenDevice.StreamListFromServer.RevisionNr;
                    System.Version quasarenVer = new System.Version(ver, subver, rev);

                    label_quasarenServerVersionValue.Text = Common.Static.Version.GetVersionFormatted(quasarenVer);

                    // System.Version equality compares every component, including how many were
                    // given. This value has three components and must match QuasarenVersion exactly, or
                    // the warning appears.
                    if (quasarenVer != Common.Static.Version.QuasarenVersion)
                        NMessageBox.ShowF(
                            text: StaticTexts.text_IncompatibileVersion + " - " + StaticTexts.text_ApplicationMayNotWork, 
                            caption: StaticTexts.text_IncompatibileVersion,
                            buttons: NMessageBoxButtons.OK, 
                            icon: NMessageBoxIcons.Warning);

                    // The stream panels are enabled only after both grids hold the new rows.
                    panel2.Enabled = true;
                    panel3.Enabled = true;
                    timer1.Start();
                }

                // This is checked on every tick, independently of the stream list. The timer keeps
                // running until both the stream list and the I/O list have been shown.
                if (quasarenDevice.RecivedServerIOList != null)
                {
                    // The I/O list is consumed: it is cleared right after filling, so each reply
                    // fills the grids exactly once. A later reply fills them again.
                    FillGrids(quasarenDevice.RecivedServerIOList.ListIOInfo);
                    quasarenDevice.RecivedServerIOList = null;
                    panel6.Enabled = true;
                    panel8.Enabled = true;
                    ioListShown = true;
                }

                // Stops polling only when both lists have been shown during this refresh; until
                // then the timer keeps ticking every second.
                if (streamListShown && ioListShown)
                    timer1.Stop();

                
            }   

        }

        /// <summary>
        /// Holds the data behind dataGridViewIO. Entry i describes row i, and
        /// ctrlNPictureAddIO_Click relies on that match.
        /// </summary>
        private List<ServerIOInfo> serverIOInfoList = new List<ServerIOInfo>();
        /// <summary>
        /// Fills the server I/O grid. A path the device already has gets the "added" info text, an
        /// unchecked Select cell and a read-only row. A new path gets the "new" text and is
        /// pre-checked. Each row's info is added to serverIOInfoList just before the row itself,
        /// keeping indices aligned.
        /// </summary>
        private void FillGrids(List<ServerIOInfo> list)
        {
            int licz = 1;
            dataGridViewIO.Rows.Clear();
            serverIOInfoList.Clear();
            foreach (ServerIOInfo info in list)
            {
                try
                {
                    bool exist =  quasarenDevice.IsIOExist(info.Path);
                    serverIOInfoList.Add(info);
                    dataGridViewIO.Rows.Add(new object[] { licz, info.Path, info.Description, exist ? StaticTexts.text_added : StaticTexts.text_new, !exist });
                    dataGridViewIO.Rows[dataGridViewIO.Rows.Count - 1].ReadOnly = exist;
                    licz++;


                }
                catch (System.Exception exception)
                {
                    NMessageBox.ShowF(exception.ToString());
                }
            }
            // Passes the whole server list so that local I/O missing from it can be listed for
            // removal.
            FillRemowedIO(serverIOInfoList);
            dataGridViewIO.Refresh();
            dataGridViewIO.Invalidate();
            dataGridViewIO.Height++;
        }

        /// <summary>
        /// Holds the local I/O objects behind dataGridViewDeletedIO, index for index with its rows.
        /// </summary>
        List<DIO> ioToRemoweList = new List<DIO>();
        /// <summary>
        /// Lists local remote inputs first, then outputs, whose RemotePath matches no server path
        /// in a case-sensitive comparison. Each such row starts checked. The typed foreach casts
        /// every element, so Inputs must hold only RemoteDI and Outputs only RemoteDO, or the loop
        /// throws.
        /// </summary>
        private void FillRemowedIO(List<ServerIOInfo> serverIOInfoList)
        {
            dataGridViewDeletedIO.Rows.Clear();
            ioToRemoweList.Clear();
            int licz = 1;
            foreach(RemoteDI io in quasarenDevice.DIO.Inputs)
            {
                // A count below one means no server entry has this path.
                if(serverIOInfoList.Cast<ServerIOInfo>().Where(info => string.Compare(io.RemotePath, info.Path) == 0 ).Count() < 1)
                {
                    ioToRemoweList.Add(io);
                    dataGridViewDeletedIO.Rows.Add(new object[] { licz, io.RemotePath, io.RtspDescription, true });
                    licz++;
                }
            }
            foreach (RemoteDO io in quasarenDevice.DIO.Outputs)
            {
                if (serverIOInfoList.Cast<ServerIOInfo>().Where(info => string.Compare(io.RemotePath, info.Path) == 0).Count() < 1)
                {
                    ioToRemoweList.Add(io);
                    dataGridViewDeletedIO.Rows.Add(new object[] { licz, io.RemotePath, io.RtspDescription, true });
                    licz++;
                }
            }
        }

       

        /// <summary>
        /// Column positions in dataGridViewIO: 0 Lp, 1 Path, 2 Description, 3 Info, 4 Select. If
        /// the designer's column order changes, these must change with it.
        /// </summary>
        int selectedColIdx = 4;
        int infoColIdx = 3;
        /// <summary>
        /// Adds every checked server stream to the device and marks its row as existing. Rows that
        /// are not ServerStreamInfoRow are skipped.
        /// </summary>
        private void ctrlNPicture_AddSelected_Click(object sender, EventArgs e)
        {
            foreach(DataGridViewRow row in dataGridViewSerwerList.Rows)
            {
                ServerStreamInfoRow serverStream = row as ServerStreamInfoRow;
                if(serverStream != null)
                {
                    if(serverStream.Checked)
                    {
                        quasarenDevice.AddNewStream(serverStream.StreamInfo);
                        serverStream.IsStreamExist = true;
                    }
                }
            }
            dataGridViewSerwerList.Refresh();
        }

        private void dataGridViewSerwerList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        private void dataGridViewSerwerList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Sends a removal for every checked local stream row. A row is marked deleted only if
        /// RemoveStream reports success; rows stay in the grid either way.
        /// </summary>
        private void ctrlNPicture_removeSelected_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView_deleteList.Rows)
            {
                ClientStreamInfoRow serverStreamInfoRow = row as ClientStreamInfoRow;
                if (serverStreamInfoRow != null)
                {
                    if (serverStreamInfoRow.Checked)
                    {
                        // With "Delete record" ticked, RemoveSpace runs on every ticked row before
                        // RemoveStream, whatever RemoveStream returns.
                        if (checkBox1.Checked)
                            serverStreamInfoRow.CameraInfo.Record.RemoveSpace();
                        if (quasarenDevice.RemoveStream(serverStreamInfoRow.CameraInfo.Path, checkBox1.Checked))
                        {
                            serverStreamInfoRow.IsStreamDelete = true;
                        }
                    }
                }
            }
           

            dataGridView_deleteList.Refresh();
            
        }

        /// <summary>
        /// Starts a refresh as soon as the form loads. The handler ignores its null sender and
        /// arguments.
        /// </summary>
        private void QuasarenDeviceUpdateForm_Load(object sender, EventArgs e)
        {
            ctrlNPicture_useSize_Click(null, null);
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Position of the Select column in dataGridViewDeletedIO, whose columns are Lp, Path,
        /// Description and Select.
        /// </summary>
        int selectedColIdxRemove = 3;
        /// <summary>
        /// Sets the check state of every row in the server stream grid. Only ServerStreamInfoRow
        /// rows are touched.
        /// </summary>
        private void SetCheckBoxServerList(bool val)
        {
            foreach (DataGridViewRow row in dataGridViewSerwerList.Rows)
            {
                ServerStreamInfoRow serverStreamInfoRow = row as ServerStreamInfoRow;
                if (serverStreamInfoRow != null)
                {
                    serverStreamInfoRow.Checked = val;
                }
            }
        }

        /// <summary>
        /// Same as SetCheckBoxServerList, for the ClientStreamInfoRow rows of the removal grid.
        /// </summary>
        private void SetCheckBoxRemoveList(bool val)
        {
            foreach (DataGridViewRow row in dataGridView_deleteList.Rows)
            {
                ClientStreamInfoRow serverStreamInfoRow = row as ClientStreamInfoRow;
                if (serverStreamInfoRow != null)
                {
                    serverStreamInfoRow.Checked = val;
                }
            }
        }


        private void ctrlNPicture_selectAll_Click(object sender, EventArgs e)
        {
            SetCheckBoxServerList(true);
        }

        private void ctrlNPicture_deselectAll_Click(object sender, EventArgs e)
        {
            SetCheckBoxServerList(false);
        }

        private void ctrlNPicture_DeselectAllRemove_Click(object sender, EventArgs e)
        {
            SetCheckBoxRemoveList(false);
        }

        private void ctrlNPicture_selectAllRemove_Click(object sender, EventArgs e)
        {
            SetCheckBoxRemoveList(true);
        }

        //IO
        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            // Checks only rows whose info text is not the "added" text, compared ignoring case. A
            // "new" row becomes true and an "added" row false, so existing I/O can't be re-added.
            // The info cell must not be null, since ToString is called on it.
            foreach (DataGridViewRow row in dataGridViewIO.Rows)
                row.Cells[selectedColIdx].Value = string.Compare(row.Cells[infoColIdx].Value.ToString(), StaticTexts.text_added, true) != 0;
        }

        private void ctrlNPicture3_Click(object sender, EventArgs e)
        {
            // Unchecks every row, read-only ones included.
            foreach (DataGridViewRow row in dataGridViewIO.Rows)
                row.Cells[selectedColIdx].Value =  false;
        }

        /// <summary>
        /// Walks the rows by index and uses the same index into serverIOInfoList. A DI_INPUT entry
        /// becomes a RemoteDI; any other type becomes a RemoteDO. The new object's index is the
        /// current count, so with two inputs the new one gets 2. Each added row is then marked
        /// "added", unchecked and made read-only, so a second click won't add it again.
        /// </summary>
        private void ctrlNPictureAddIO_Click(object sender, EventArgs e)
        {
            for(int idx = 0; idx <dataGridViewIO.Rows.Count; idx++)
            {
                DataGridViewRow row = dataGridViewIO.Rows[idx];
                // The Select cell is unboxed, so it must hold a bool. FillGrids and the select
                // buttons always store one.
                if ((bool)row.Cells[selectedColIdx].Value)
                {
                    ServerIOInfo info = serverIOInfoList[idx];
                    if(info.Type == DIOType.DI_INPUT)
                    {
                        RemoteDI rdi = new RemoteDI(quasarenDevice, quasarenDevice.DIO.Inputs.Count);
                        rdi.RemotePath = info.Path;
                        rdi.RemoteOwnerId = info.OwnerQUASARENId;
                        rdi.RtspDescription = info.Description;
                        rdi.Value= info.Value;
                        quasarenDevice.DIO.Inputs.Add(rdi);
                    }
                    else
                    {
                        RemoteDO rdo = new RemoteDO(quasarenDevice, quasarenDevice.DIO.Outputs.Count);
                        rdo.RemotePath = info.Path;
                        rdo.RemoteOwnerId = info.OwnerQUASARENId;
                        rdo.RtspDescription = info.Description;
                        rdo.Value = info.Value;
                        quasarenDevice.DIO.Outputs.Add(rdo);
                    }
                    row.Cells[infoColIdx].Value = StaticTexts.text_added;
                    row.Cells[selectedColIdx].Value = false;
                    row.ReadOnly = true;
                }
            }
            // Asks the device to repaint after its I/O collections changed.
            quasarenDevice.OrderToRepaint();
            dataGridViewSerwerList.Refresh();

        }

        /// <summary>
        /// Checks every row of the removal grid.
        /// </summary>
        private void ctrlNPicture4_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewDeletedIO.Rows)
                row.Cells[selectedColIdxRemove].Value = true;
        }

        /// <summary>
        /// Unchecks every row of the removal grid.
        /// </summary>
        private void ctrlNPicture6_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewDeletedIO.Rows)
                row.Cells[selectedColIdxRemove].Value =  false;
        }

        /// <summary>
        /// Removal runs in two passes. The first removes the device's I/O for each checked row
        /// while indices still match ioToRemoweList. The second deletes rows and list entries
        /// together, in step.
        /// </summary>
        private void ctrlNPictureRemoveSelectedIO_Click(object sender, EventArgs e)
        {
            for (int idx = 0; idx < dataGridViewDeletedIO.Rows.Count; idx++)
            {
                
                if ((bool)dataGridViewDeletedIO.Rows[idx].Cells[selectedColIdxRemove].Value)
                {
                    if(ioToRemoweList[idx].IOType == DIOType.DI_INPUT)
                        quasarenDevice.DIO.Inputs.Remove(ioToRemoweList[idx]);
                    else
                        quasarenDevice.DIO.Outputs.Remove(ioToRemoweList[idx]);
                }
            }
            // idx advances only past kept rows, because removing a row shifts the next one into
            // idx. With rows A(checked), B, C(checked): A is removed at 0, B is kept at 0, then C
            // is removed at 1, leaving only B.
            for (int idx = 0; idx < dataGridViewDeletedIO.Rows.Count; )
            {

                if ((bool)dataGridViewDeletedIO.Rows[idx].Cells[selectedColIdxRemove].Value)
                {
                    ioToRemoweList.RemoveAt(idx);
                    dataGridViewDeletedIO.Rows.Remove(dataGridViewDeletedIO.Rows[idx]);
                }
                else
                    idx++;
            }
            quasarenDevice.OrderToRepaint();
        }
    }
}
