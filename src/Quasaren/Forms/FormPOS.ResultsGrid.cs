/*
 * Drives the results side of a POS search form. It shows or hides filter controls by POS type and
 * loads search replies into the grid, labelling columns by how many the result has. It also acts
 * on small background lookups made from grid clicks: a detail popup, recorded playback, live view
 * or export. It builds a LIKE fragment for raw-line text filters and fills the POS combo box.
 * State is shared through Pos_engine.Instance (dtable_search, DatagridSearchingChanged,
 * IsDiscreet, UpdatePosListOnClient) and the form fields mouseAction, mouseLocation and
 * operationType. A client-mode right click sets mouseAction and sends a query, and
 * UpdateDataGridOnClient later dispatches on mouseAction once the reply has set
 * DatagridSearchingChanged.
 */
using WeifenLuo.WinFormsUI.Docking;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Schema;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Globalizator;
using Quasaren.Pos.Nodes;
using Quasaren.Pos;

namespace Quasaren.Forms
{
    public partial class FormPOS : DockContent
    {
        /// <summary>
        /// Returns true only when the combo box holds more than two items and every item from index
        /// 1 onward has the same PosType as item 1. Index 0 is skipped, which fits the all-devices
        /// text entry that comboBoxPosList_Click inserts at index 0. For example, [all, A:POSNET,
        /// B:POSNET] gives true, [all, A:POSNET, B:THERMAL] gives false, and any list of two or
        /// fewer items gives false.
        /// </summary>
        private bool SelectAllButOnlyOnePosType()
        {
            bool toReturn = true;
            if (comboBoxPosList.Items.Count >2)
            {
                // Items from index 1 on are cast to Pos, so they must all be Pos objects, or the
                // cast throws.
                string PosType = ((Quasaren.Pos.Pos)comboBoxPosList.Items[1]).PosType;
                for (int i = 2; i < comboBoxPosList.Items.Count; i++)
                {
                    if ((((Quasaren.Pos.Pos)comboBoxPosList.Items[i]).PosType) != PosType)
                        toReturn = false;
                }
            }
            else
                return false;
            return toReturn;
        }

        /// <summary>
        /// The type is matched by exact, case-sensitive string comparison. Any unmatched value,
        /// including the empty default, falls back to the default layout.
        /// </summary>
        private void SetUI(string PosType="")
        {
            if (PosType == "POSNET")   SetUIForPOSNET();
            else if (PosType == "THERMAL") SetUIForTHERMAL();
            else if (PosType == "ANPR-2" || PosType == "NUMBER-OK") SetUIForANPR();
            else SetUIToDefault();
        }

        /// <summary>
        /// The default layout is applied first so every POSNET and THERMAL filter is hidden before
        /// the ANPR controls are shown. The order matters because SetUIToDefault also hides
        /// panelANPR.
        /// </summary>
        private void SetUIForANPR()
        {
            SetUIToDefault();
            this.ctrlNPictureCSV.Visible = true;
            this.panelANPR.Visible = true;
        }
        /// <summary>
        /// Hides every type-specific filter and the THERMAL controls, leaving only the free-text
        /// word filter visible. The ANPR layout uses it as its base.
        /// </summary>
        private void SetUIToDefault()
        {
            this.flowLayoutPanel1.Visible = false;
            this.panelANPR.Visible = false;
            this.labelSearchKwotaParag.Visible = false;
            this.textBoxSearchKwotaParag.Visible = false;
            this.flowLayoutFormaPlatnosci.Visible = false;
            this.labelSearchFormaPlatnosci.Visible = false;
            this.textBoxSearchFormaPlatnosci.Visible = false;
            this.comboBoxSearchRodzajOperacji.Visible = false;
            this.labelSearchRodzajOperacji.Visible = false;
            this.labelSearchCena.Visible = false;
            this.labelSearchKasjer.Visible = false;
            this.labelSearchNazwaTowaru.Visible = false;
            this.labelSearchRabat.Visible = false;
            this.labelSearchNrPLU.Visible = false;
            this.labelSearchWartosc.Visible = false;
            this.textBoxSearchCena.Visible = false;
            this.textBoxSearchKasjer.Visible = false;
            this.textBoxSearchNazwaTorwaru.Visible = false;
            this.textBoxSearchRabat.Visible = false;
            this.textBoxSearchNrPLU.Visible = false;
            this.textBoxSearchWartosc.Visible = false;
            this.checkBoxSearchStornowanie.Visible = false;
            this.checkBoxSearchAnulowanie.Visible = false;
            this.checkBoxSearchLogowanie.Visible = false;
            this.checkBoxSearchWylogowanie.Visible = false;
            this.checkBoxSearchWplata.Visible = false;
            this.checkBoxSearchWyplata.Visible = false;
            this.radioButtonSearchZakonczone.Visible = false;
            this.radioButtonSearchAnulowane.Visible = false;
            this.comboBoxSearchTypRabatu.Visible = false;
            this.checkBoxSearchZakonczone.Visible = false;
            this.checkBoxSearchAnulowanie.Visible = false;
            this.textBoxWithThisWord.Visible = true;
            this.labelWithThisWord.Visible = true;
            this.comboBoxThermalActionType.Visible = false;
            this.flowLayoutPanelTHERMAL.Visible = false;
        }

        /// <summary>
        /// Unlike the ANPR layout, this does not reset to the default first. Controls not listed
        /// here, such as the individual POSNET labels and text boxes, keep whatever visibility they
        /// already had.
        /// </summary>
        private void SetUIForTHERMAL()
        {
            this.comboBoxSearchRodzajOperacji.Visible = false;
            this.textBoxWithThisWord.Visible = false;
            this.flowLayoutPanel1.Visible = false;
            this.comboBoxThermalActionType.Visible = true;
            this.labelSearchRodzajOperacji.Visible = true;
            this.flowLayoutPanelTHERMAL.Visible = true;
            this.labelWithThisWord.Visible = false;
            this.panelANPR.Visible = false;
        }

        /// <summary>
        /// Shows the POSNET filter panel and the operation-type selector, and hides the free-text,
        /// ANPR and THERMAL controls.
        /// </summary>
        private void SetUIForPOSNET()
        {
            this.flowLayoutPanel1.Visible = true;
            this.comboBoxSearchRodzajOperacji.Visible = true;
            this.labelSearchRodzajOperacji.Visible = true;
            // Setting index 1 and then 0 makes sure the selection really changes, so
            // SelectedIndexChanged fires even when 0 was already selected. The combo box needs at
            // least two items, or setting index 1 throws.
            this.comboBoxSearchRodzajOperacji.SelectedIndex = 1;
            this.comboBoxSearchRodzajOperacji.SelectedIndex = 0;
            this.textBoxWithThisWord.Visible = false;
            this.labelWithThisWord.Visible = false;

            this.panelANPR.Visible = false;
            this.comboBoxThermalActionType.Visible = false;
            this.flowLayoutPanelTHERMAL.Visible = false;
        }

        /// <summary>
        /// Acts on what the latest reply left in Pos_engine.Instance. It first rebuilds the POS
        /// combo box if a list refresh was flagged. Then, for discreet client-mode replies, it
        /// dispatches on mouseAction: 1 shows a receipt detail popup, 2 starts recorded playback, 4
        /// opens live view and 3 opens export. Each branch clears DatagridSearchingChanged so one
        /// reply is handled only once. Any exception is written to the console and the method
        /// returns.
        /// </summary>
        private void UpdateDataGridOnClient() 
        {
            try
            {
                // Both conditions must hold: a refresh was requested (FormPOS_Load sets the flag)
                // and the form runs in client mode.
                if (Pos_engine.Instance.UpdatePosListOnClient)
                if (Quasaren.Common.Root.IsClientMode)
                {
                    // The current selection is remembered by Name so it can be restored after the
                    // list is cleared and refilled. If no item has that name, the selection stays
                    // at index 0.
                    string val = "";
                    if (comboBoxPosList.SelectedItem is Quasaren.Pos.Pos)
                        val = ((Quasaren.Pos.Pos)comboBoxPosList.SelectedItem).Name;

                    comboBoxPosList.Items.Clear();
                    foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                        comboBoxPosList.Items.Add(posAux);

                    if (comboBoxPosList.Items.Count > 0)
                    {
                        comboBoxPosList.SelectedIndex = 0;
                    }

                    foreach (object posAux in comboBoxPosList.Items)
                    {
                        Quasaren.Pos.Pos pos = (Quasaren.Pos.Pos)posAux;
                        if (pos.Name == val)
                        {
                            comboBoxPosList.SelectedItem = pos;
                            break;
                        }
                    }
                    // Clearing the flag makes the rebuild happen once per request.
                    Pos_engine.Instance.UpdatePosListOnClient = false;
                }

                if (Pos_engine.Instance.dtable_search != null && Pos_engine.Instance.DatagridSearchingChanged && Pos_engine.Instance.dtable_search.Tables.Count > 0)
                {
                    // Replies not flagged IsDiscreet are the user's own searches, which
                    // handleSearchingResponse loads into the grid. Only discreet replies are
                    // dispatched here.
                    if (Quasaren.Common.Root.IsClientMode && Pos_engine.Instance.DatagridSearchingChanged && Pos_engine.Instance.IsDiscreet)
                    {
                        if (mouseAction == 1)
                        {
                            Pos_engine.Instance.DatagridSearchingChanged = false;
                            if (Pos_engine.Instance.dtable_search != null && Pos_engine.Instance.dtable_search.Tables.Count > 0)
                            {
                                DataTable recepitDetail = Pos_engine.Instance.dtable_search.Tables[0].Copy();
                                string toShow = "";
                                for (int i = 0; i < recepitDetail.Rows.Count; i++)
                                    toShow += "\n" + recepitDetail.Rows[i].ItemArray[2].ToString();
                                // For operationType 33 nothing is shown. DatagridSearchingChanged
                                // is already cleared, so this reply is not processed again.
                                if (operationType == 33) return;
                                // The popup needs a non-empty table and an operation type other
                                // than 6. Either way mouseAction returns to 0.
                                if (recepitDetail.Columns.Count > 0 && recepitDetail.Rows.Count > 0 && operationType != 6)
                                {
                                    iw = new InfoTransaction("title", recepitDetail, operationType);
                                    iw.Location = Cursor.Position;
                                    // ShowDialog is modal, so mouseAction is reset only after the
                                    // popup is closed.
                                    iw.ShowDialog();
                                    mouseAction = 0;
                                }
                                else { mouseAction = 0; }
                            }
                        }

                        // mouseAction 2 is set by a right click in client mode
                        // (dataGridView1_MouseClick), which sends a query for the receipt's POS.
                        // The reply's first row supplies the POS id in column 3 and the time in
                        // column 5.
                        if (mouseAction == 2)
                        {
                            Pos_engine.Instance.DatagridSearchingChanged = false;
                            List<ICamera> posCameras = new List<ICamera>();

                            DataTable dataAux = Pos_engine.Instance.dtable_search.Tables[0].Copy();
                            int posId = 0;
                            for (int f = 0; f < dataAux.Rows.Count; f++)
                                posId = int.Parse(dataAux.Rows[0].ItemArray[3].ToString());
                            foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                            {
                                if (posAux.Id == posId)
                                {
                                    // On-screen text of the matched POS is cleared before its
                                    // cameras are resolved for playback.
                                    posAux.ClearOSD();
                                    if (posAux.StreamId != null)
                                    {
                                        foreach (long streamid in posAux.StreamId)
                                        {
                                            int codificator = (int)streamid;
                                            // Looks up the local camera by stream id and server
                                            // address, then takes the registered instance by its
                                            // QuasarenId.
                                            ICamera camLocal = CameraAndPos.FindaLocalCam(codificator, posAux.ServerIp);
                                            if (camLocal != null)
                                                posCameras.Add(Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById(camLocal.QuasarenId));
                                        }
                                    }
                                }
                            }

                            // Playback needs a logged-in user and at least one resolved camera.
                            // Only posCameras[0] is played.
                            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin != null)
                                if (posCameras != null && posCameras.Count > 0)
                                {
                                    // When no Video2Log window exists, ShowVideo2 creates it
                                    // first. Both branches then start playback the same way.
                                    if (Quasaren.Common.Root.Windows.Video2Log == null)
                                    {
                                        Quasaren.Common.Root.Windows.ShowVideo2();
                                        // Column 5 must hold a DateTime, or the cast throws and
                                        // the outer catch logs it. The start is that time plus
                                        // PlaybackOffset seconds, so 12:00:00 with an offset of -5
                                        // starts at 11:59:55.
                                        DateTime timeaux = (DateTime)dataAux.Rows[0].ItemArray[5];
                                        timeaux = timeaux.AddSeconds(PlaybackOffset);
                                        Quasaren.Common.Root.Windows.Video2Log.SetPlaybackIcamera(posCameras[0], timeaux, playbackKiller);
                                    }
                                    else
                                    {
                                        DateTime timeaux2 = (DateTime)dataAux.Rows[0].ItemArray[5];
                                        timeaux2 = timeaux2.AddSeconds(PlaybackOffset);
                                        Quasaren.Common.Root.Windows.Video2Log.SetPlaybackIcamera(posCameras[0], timeaux2, playbackKiller);
                                    }
                                }
                            mouseAction = 0;
                        }

                        // mouseAction 4 opens live view for the POS named in the reply. Cameras
                        // are matched against the full device list instead of the POS server
                        // address used by playback.
                        if (mouseAction == 4)
                        {
                            Pos_engine.Instance.DatagridSearchingChanged = false;
                            List<ICamera> posCameras = new List<ICamera>();
                            DataTable dataAux = Pos_engine.Instance.dtable_search.Tables[0].Copy();
                            int posId = 0;
                            for (int f = 0; f < dataAux.Rows.Count; f++)
                                posId = int.Parse(dataAux.Rows[f].ItemArray[0].ToString());
                            foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                            {
                                if (posAux.Id == posId)
                                {
                                    posAux.ClearOSD();
                                    if (posAux.StreamId != null)
                                    {
                                        foreach (long streamid in posAux.StreamId)
                                        {
                                            int codificator = (int)streamid;
                                            List<Quasaren.Common.Interfaces.Devices.IDevice> devices=Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices;
                                            ICamera camLocal = CameraAndPos.FindaLocalCam(codificator, devices);
                                            if (camLocal != null)
                                                posCameras.Add(Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById(camLocal.QuasarenId));
                                        }
                                    }
                                }
                            }
                            
                            if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin != null)
                            {
                                if (posCameras != null && posCameras.Count>0)
                                    {
                                    // Afterwards posCameras is a one-element list holding the
                                    // first camera.
                                    if (posCameras.Count > 1)//solo admite 1 al mismo tiempo
                                    {
                                        List<ICamera> cameraaux = new List<ICamera>();
                                        cameraaux.Add(posCameras[0]);
                                        posCameras = new List<ICamera>();
                                        posCameras.Add(cameraaux[0]);
                                    }
                                    // CreateFormVideo2 is called in both branches. Only the first
                                    // branch checks for null before handing over the cameras.
                                    if (Quasaren.Common.Root.Windows.Video2Log == null)
                                    {
                                        Quasaren.Common.Root.Windows.CreateFormVideo2();
                                        if (Quasaren.Common.Root.Windows.Video2Log!=null)Quasaren.Common.Root.Windows.Video2Log.SetICamera(posCameras);
                                    }
                                    else { 
                                        Quasaren.Common.Root.Windows.CreateFormVideo2();
                                        Quasaren.Common.Root.Windows.Video2Log.SetICamera(posCameras);
                                    }
                                }
                                    
                            }
                            mouseAction = 0;
                        }

                        // mouseAction 3 opens the export window for the row under the mouse.
                        // mouseAction and the change flag are reset first, so an exception below
                        // does not cause the export to be retried.
                        if (mouseAction == 3)
                        {
                            mouseAction = 0;
                            Pos_engine.Instance.DatagridSearchingChanged = false;
                            Pos_engine.Instance.ExportIsTransactionExport = true;
                            int posId = 0;
                            string type = "";
                            // The row under the pointer, recorded by the CellMouseEnter handler,
                            // is reselected so SelectedRows[0] is the row the user acted on.
                            dataGridView1.ClearSelection();
                            if (mouseLocation != null)
                                if (mouseLocation.RowIndex != -1) dataGridView1.Rows[mouseLocation.RowIndex].Selected = true;
                            try
                            {
                                DataGridViewSelectedRowCollection rows = dataGridView1.SelectedRows;
                                int recepitId = int.Parse(rows[0].Cells[0].Value.ToString());
                                // Cells hold the receipt id (0), operation type (1 is the visible
                                // text, 2 the code) and POS id (3). operationType is kept in a
                                // field and read later by the popup branch.
                                operationType = int.Parse(rows[0].Cells[2].Value.ToString());
                                try
                                {
                                    posId = int.Parse(rows[0].Cells[3].Value.ToString());
                                    foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                                        if (posAux.Id == posId) type = posAux.PosType;
                                    // Maps PosType to the export code: POSNET 1, Default 0,
                                    // THERMAL 2, NUMBER-OK or ANPR-2 3, videoAnalyticsName 4. Any
                                    // other type, or an exception in this inner block, leaves
                                    // isPosnet at its previous value and the export still
                                    // continues.
                                    if (type == "POSNET") isPosnet = 1; else if (type == "Default") isPosnet = 0; else if(type == "THERMAL") isPosnet = 2; else if (type == "NUMBER-OK" || type == "ANPR-2") isPosnet = 3; else if (type == videoAnalyticsName) isPosnet = 4;
                                }
                                catch { }
                                if (Quasaren.Common.Root.IsClientMode)
                                {
                                    List<ICamera> exportCameras = new List<ICamera>();
                                    // Export cameras come from the stream ids of the POS in the
                                    // selected row, each matched against the local device list.
                                    foreach (long auxeport in findPosById(Pos_engine.Instance.PosList, Convert.ToInt64(dataGridView1.SelectedRows[0].Cells[3].Value)).StreamId)exportCameras.Add(CameraAndPos.FindaLocalCam((int)auxeport, Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices));


                                    //fill input variables...
                                    DataTable posxLineTable = new DataTable();
                                    posxLineTable = Pos_engine.Instance.dtable_search.Tables[0].Copy();
                                    string timeStart = "";
                                    string timeEnd = "";
                                    int refNo = 1;

                                    TimeSpan posxLineTimeLenght = new TimeSpan(0);
                                    DateTime posxLastLineTime = DateTime.MinValue;
                                    DateTime posxCurrentLineTime = DateTime.MinValue;
                                    List<string> fichConten = new List<string>();


                                    // The export window runs from 10 s before the first line's
                                    // time (column 3) to 10 s after the last line's. For example,
                                    // lines at 10:00:05 and 10:02:40 give 09:59:55 to 10:02:50. An
                                    // empty table throws here, and the catch below logs it.
                                    Common.PlaybackVariables.StartStamp = ((DateTime)posxLineTable.Rows[0][3]).AddSeconds(-10f);
                                    Common.PlaybackVariables.StopStamp = ((DateTime)posxLineTable.Rows[posxLineTable.Rows.Count - 1][3]).AddSeconds(10f);
                                    PlaybackVariables.Cameras = exportCameras;
                                    Pos_engine.Instance.ExportIsPosnet = isPosnet;
                                    // Unlike the copies used elsewhere, the subtitle list is the
                                    // engine's table itself.
                                    Pos_engine.Instance.exportSubtitleList = Pos_engine.Instance.dtable_search.Tables[0];

                                    // PlaybackVariables and the engine export fields are all set
                                    // before the export window opens.
                                    Quasaren.Common.Root.Windows.ShowAviExport();
                                }
                            }
                            catch(Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }
                        }
                    }
                }                                           
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Search replies can arrive off the UI thread. BeginInvoke queues the handler on the UI
        /// thread without waiting for it to finish.
        /// </summary>
        private void handleSearchingResponseAsync()
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new UpdateDataGridDelegate(handleSearchingResponse));
            else
                handleSearchingResponse();
        }

        /// <summary>
        /// Marks a reply as pending. For non-discreet client-mode replies, it loads the grid, sets
        /// up columns by column count, re-enables the search controls and clears the flag. Discreet
        /// replies leave the flag set for UpdateDataGridOnClient to consume.
        /// </summary>
        private void handleSearchingResponse()
        {
            Pos_engine.Instance.DatagridSearchingChanged = true;
            if (Pos_engine.Instance.dtable_search != null && Pos_engine.Instance.DatagridSearchingChanged && Pos_engine.Instance.dtable_search.Tables.Count > 0)
            {
                if (Quasaren.Common.Root.IsClientMode && Pos_engine.Instance.DatagridSearchingChanged && !Pos_engine.Instance.IsDiscreet)
                {
                    updateSearchingResultsOnDataGrid();
                    if (dataGridView1.Columns.Count > 5)
                        dataGridView1.Columns[5].DefaultCellStyle.Format = "dd/MM/yyyy HH\\:mm:ss";
                    // The layout is chosen by column count. 6 gets the transaction layout. 7 also
                    // hides column 6 and relabels column 1 for Default POS, and only this case
                    // updates the count label. Exactly 10 adds video analytics headers and 15 or
                    // more adds plate headers, while 9 or 11 to 14 get only the transaction
                    // layout.
                    if (dataGridView1.ColumnCount == 6) prepareDataGridViewLayoutForTransactions();
                    else if (dataGridView1.Columns.Count == 7)
                    {
                        prepareDataGridViewLayoutForTransactions();
                        string type = "";
                        if (comboBoxPosList.SelectedItem is Quasaren.Pos.Pos)
                            type = ((Quasaren.Pos.Pos)comboBoxPosList.SelectedItem).PosType;
                        if (type == "Default") { dataGridView1.Columns[1].HeaderText = StaticTexts.text_PosContent; dataGridView1.Columns[6].Visible = false; }
                        if (dataGridView1.Rows != null) labelSearchCount.Text = dataGridView1.Rows.Count.ToString();
                        else labelSearchCount.Text = "-";
                    }
                    else if (dataGridView1.ColumnCount >= 9)
                    {
                        prepareDataGridViewLayoutForTransactions();
                        if (dataGridView1.Columns.Count == 10) prepareDataGridViewForVideoAnalytics();
                        if (dataGridView1.Columns.Count >= 15) prepareDataGridViewLayoutForPlateRecognition();
                    }

                    unlockLayout();
                    Pos_engine.Instance.DatagridSearchingChanged = false;
                }
            }
        }

        /// <summary>
        /// Undoes the lock placed on the search inputs while a search runs, then restores the
        /// search button's caption.
        /// </summary>
        private void unlockLayout()
        {
            this.dataGridView1.Refresh();
            this.comboBoxPosList.Enabled = true;
            this.dateTimePicker1.Enabled = true;
            this.dateTimePicker2.Enabled = true;
            this.comboBoxSearchRodzajOperacji.Enabled = true;
            this.comboBoxThermalActionType.Enabled = true;
            this.textBoxWithThisWord.Enabled = true;
            this.Refresh();
            SaerchButtonSetText(StaticTexts.text_PosButtonSearch);
        }

        /// <summary>
        /// Uses column indexes up to 14, so it needs at least 15 columns. Column 8 is hidden and
        /// column 9 carries the same access header.
        /// </summary>
        private void prepareDataGridViewLayoutForPlateRecognition()
        {
            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[6].HeaderText = StaticTexts.text_plate;
            dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[7].HeaderText = StaticTexts.text_country;
            dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[8].HeaderText = StaticTexts.text_access;
            dataGridView1.Columns[8].Visible = false;
            dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[9].HeaderText = StaticTexts.text_access;
            dataGridView1.Columns[10].HeaderText = StaticTexts.text_direction;
            dataGridView1.Columns[11].HeaderText = StaticTexts.text_confidence;
            dataGridView1.Columns[12].HeaderText = StaticTexts.text_Zone;

            dataGridView1.Columns[13].HeaderText = StaticTexts.text_note;

            dataGridView1.Columns[14].HeaderText = StaticTexts.text_note;
        }

        /// <summary>
        /// Uses columns 6 to 9, so it applies only when the result has at least 10 columns.
        /// </summary>
        private void prepareDataGridViewForVideoAnalytics()
        {
            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[6].HeaderText = StaticTexts.text_videoAnalyticsObjectIDString;
            dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[7].HeaderText = StaticTexts.text_videoAnalyticsTypeString;
            dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[8].HeaderText = StaticTexts.text_videoAnalyticsChannelNumberString;
            dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridView1.Columns[9].HeaderText = StaticTexts.text_videoAnalyticsValueString;
        }

        /// <summary>
        /// Columns 0, 2 and 3 (receipt id, operation code, POS id) are hidden from view but stay in
        /// the data, so UpdateDataGridOnClient and the click handler can still read them through
        /// Cells.
        /// </summary>
        private void prepareDataGridViewLayoutForTransactions()
        {
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[1].HeaderText = StaticTexts.text_PosOperationType;
                dataGridView1.Columns[2].Visible = false;
                dataGridView1.Columns[3].Visible = false;
                dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[4].HeaderText = StaticTexts.text_PosGridDevice;
                dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[5].HeaderText = StaticTexts.text_PosGridTransactionDate;
        }
            
    

        /// <summary>
        /// A copy is bound so the grid does not share the engine's table. DataSource is set to null
        /// first so the grid rebinds and rebuilds its columns. An empty result leaves the previous
        /// rows on screen.
        /// </summary>
        private void updateSearchingResultsOnDataGrid()
        {            
            if (Pos_engine.Instance.dtable_search != null && Pos_engine.Instance.dtable_search.Tables.Count > 0)
            {
                if (Pos_engine.Instance.dtable_search.Tables[0].Rows.Count > 0)
                {
                    datatableActual = Pos_engine.Instance.dtable_search.Tables[0].Copy();
                    dataGridView1.DataSource = null;
                    dataGridView1.DataSource = datatableActual;
                    Pos_engine.WriteTableInOutput(datatableActual);
                }
            }
        }

        /// <summary>
        /// In client mode the POS list is requested from the server and UpdatePosListOnClient is
        /// set, so UpdateDataGridOnClient fills the combo box when the reply arrives. Otherwise the
        /// combo box is filled from the local list at once and its first item is selected.
        /// </summary>
        private void FormPOS_Load(object sender, EventArgs e)
        {
            if (Quasaren.Common.Root.IsClientMode)
            {
                PosQuestionPackage packageaux = new PosQuestionPackage();
                packageaux.GetPos = true;
                packageaux.GetDataTable = false;
                packageaux.GetRecordingExists = false;
                packageaux.Sql = "";
                Pos_engine.Instance.PosQuestion(packageaux);
            }
            else
            {
                comboBoxPosList.Items.Clear();
                foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                    comboBoxPosList.Items.Add(posAux);
            }
            if (Quasaren.Common.Root.IsClientMode) Pos_engine.Instance.UpdatePosListOnClient = true; else
            {
                if (comboBoxPosList.Items.Count > 0)
                {
                    comboBoxPosList.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Builds an SQL condition on raw_line.line that matches case-insensitively through upper.
        /// Star turns into percent, and each term is wrapped in percent signs. For example, "ab*c"
        /// gives " and upper(raw_line.line) like '%AB%C%' ". The command must not be null, since
        /// Contains is called on it first. An empty command gives " and upper(raw_line.line) like
        /// '' ".
        /// </summary>
        private string Syntax_default(string command)
        {
            string syntax = "";
            String auxWord = "";

            if (command.Contains(';') && command.Length > 2)
            {
                String[] AuxParams = command.Split(';');
                // Semicolons split the input into alternatives, so "14;23" becomes " and
                // upper(raw_line.line) like '%14%' or upper(raw_line.line) like '%23%'".
                syntax = " and ";

                //There is a new case with ";" as a parameter filter in order to have more than one condition
                //?ejemplo: 14;23
                foreach (string auxparam in AuxParams)
                {
                    // " or " goes before each term after the first, once an earlier term has
                    // produced a word. The check compares values, not positions.
                    if (auxparam != AuxParams[0] && auxWord.Length > 0) syntax += " or ";
                    if (auxparam != null && auxparam.Length > 0)
                    {
                        auxWord = auxparam.Replace("*", "%");

                        if (auxWord[0] != '%')
                            auxWord = "%" + auxWord;

                        if (auxWord[auxWord.Length-1] != '%')
                            auxWord = auxWord + "%";
                    }
                    if (auxWord.Length > 0)
                        syntax += "upper(raw_line.line) like '" + auxWord.ToUpper().Replace("'", "''") + "'";                    
                }
                // A length of 5 means only " and " was written and no term had text, as with
                // ";;;". The single-term path below then handles the whole command.
                if (syntax.Length == 5) syntax = "";
            }

            if (syntax == "")
            {
                if (command != null && command.Length > 0)
                {
                    command = command.Replace("*", "%");

                    if (command[0] != '%')
                        command = "%" + command;

                    if (command[command.Length - 1] != '%')
                        command = command + "%";
                }
                syntax = " and upper(raw_line.line) like '" + command.ToUpper().Replace("'", "''") + "' ";
            }
            return syntax;
        }

        /// <summary>
        /// The list is rebuilt on every click. In client mode, a pending reply is dropped first so
        /// it is not acted on against the new list. The all-devices text entry is inserted at index
        /// 0 only when every POS shares one type.
        /// </summary>
        private void comboBoxPosList_Click(object sender, EventArgs e)
        {
            if (Quasaren.Common.Root.IsClientMode)
            {
                Pos_engine.Instance.DatagridSearchingChanged = false;
            }
            comboBoxPosList.Items.Clear();            
            foreach (Quasaren.Pos.Pos pos in Pos_engine.Instance.PosList)
                comboBoxPosList.Items.Add(pos);

            int numPos = comboBoxPosList.Items.Count;
            if (comboBoxPosList.Items.Count > 0)
            {
                if (AllPosIsThisSameType())
                    comboBoxPosList.Items.Insert(0, StaticTexts.text_posAllDevices);
                comboBoxPosList.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Returns true for an empty list, or when every item has the first item's PosType. Each
        /// item is cast to Pos, so this must run before the all-devices text entry is inserted.
        /// </summary>
        public bool AllPosIsThisSameType()
        {
            string firstValue = "";
            if (comboBoxPosList.Items != null && comboBoxPosList.Items.Count > 0)
            {
                firstValue = ((Quasaren.Pos.Pos)comboBoxPosList.Items[0]).PosType;
                for (int i = 0; i < comboBoxPosList.Items.Count; i++)
                {
                    if (((Quasaren.Pos.Pos)comboBoxPosList.Items[i]).PosType == firstValue)
                        firstValue = firstValue;
                    else
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Keeps the arguments of the last cell the pointer entered, so click handlers can select
        /// the row under the pointer. Each call adds one more handler.
        /// </summary>
        private void AddMouseEnterEvent()
        {
            dataGridView1.CellMouseEnter += (s, e) =>
            {
                mouseLocation = e;
            };
        }

        /// <summary>
        /// Selects the row under the pointer. On a right click over an entry with video, it plays
        /// that entry back: locally it resolves the POS and opens its cameras at once. In client
        /// mode it only sets mouseAction to 2 and sends a query, and UpdateDataGridOnClient
        /// finishes the job when the reply arrives.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            dataGridView1.ClearSelection();
            // A row index out of range is ignored, and the selection stays empty.
            try
            {
                if (mouseLocation != null)
                    if (mouseLocation.RowIndex != -1) dataGridView1.Rows[mouseLocation.RowIndex].Selected = true;
            }
            catch { }
            if (dataGridView1.SelectedRows.Count != 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridViewSelectedRowCollection rows = dataGridView1.SelectedRows;
                    if (!CheckIfVideoForPOSEntryExists(rows)) return;
                    
                    
                    int recepitId = int.Parse(rows[0].Cells[0].Value.ToString());
                    
                    // Column 5 must hold a DateTime. It is used as both bounds of the date search
                    // below.
                    DateTime goTime = (DateTime)rows[0].Cells[5].Value;

                    //LocalPlayback
                    if (!Quasaren.Common.Root.IsClientMode)
                    {
                        List<ICamera> posCameras = new List<ICamera>();
                        // Locally the POS id is read straight from the receipt table. posId ends
                        // as the last row's value, or 0 if there are no rows.
                        DataTable dataAux = Pos_engine.Instance.SearchingByDate("select pos_id from receipt where id=" + recepitId.ToString(), goTime, goTime).Tables[0];
                        int posId = 0;
                        for (int f = 0; f < dataAux.Rows.Count; f++)
                            posId = int.Parse(dataAux.Rows[f].ItemArray[0].ToString());
                        foreach (Quasaren.Pos.Pos posAux in Pos_engine.Instance.PosList)
                        {
                            if (posAux.Id == posId)
                            {
                                foreach (long streamid in posAux.StreamId)
                                {
                                    int codificator = (int)streamid;
                                    // Locally each stream id is used directly as the camera id,
                                    // without the FindaLocalCam lookup that the client path uses.
                                    posCameras.Add( Quasaren.Common.Root.BaseQuasarenRoot.Devices.GetCameraById(codificator));
                                }
                            }
                        }
                        
                        if (Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin != null)
                        {
                            if (posCameras != null && posCameras.Count > 0)
                            {
                                Division division2 = posCameras.Count > 1 ? Division.divi2x2 : Division.divi1x1;

                                if (Quasaren.Common.Root.Windows.Video2Log == null)
                                {
                                    Quasaren.Common.Root.Windows.CreateFormVideo2();
                                    if (Quasaren.Common.Root.Windows.Video2Log != null)Quasaren.Common.Root.Windows.Video2Log.SetICamera(posCameras);
                                }
                                else Quasaren.Common.Root.Windows.Video2Log.SetICamera(posCameras);
                            }
                        }
                    }
                    //ClientPlayback
                    else
                    {
                        // mouseAction is set before the query is sent, so it is already in place
                        // when the reply is processed.
                        mouseAction = 2;
                        PosQuestionPackage aux = new PosQuestionPackage();
                        aux.GetPos = false;
                        // Only a data table is requested. The POS list, playback and
                        // recording-exists checks are all turned off.
                        aux.GetDataTable = true;
                        aux.GetDiscreet = true;
                        aux.GetPlayback = false;
                        aux.GetRecordingExists = false;
                        aux.Sql= "select pos_id from receipt where id=" + recepitId.ToString();
                        Pos_engine.Instance.PosQuestion(aux);
                    }
                }
            }
        }



    }
}
