/*
 * Builds the action-parameters side of the scenario editor. When the user picks an output action
 * row in treeGridView_actions, by click or arrow key, SetActionRow creates an editor control for
 * that action's output type. CleanAndAdd then swaps the editor into panel_controls, first asking
 * the editor already shown to save any changes. The field lastSelectedActionIndex stops a repeated
 * selection from rebuilding the editor, and it is reset to -1 when the user cancels the save
 * prompt. Zone and partition context-menu items are shown or hidden according to the kind of input
 * node. SortSignals reorders an input block so each parent signal is followed by its children, and
 * the save helpers walk panel_controls to find or save unsaved edits.
 */
using Quasaren.Common.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.IO.Presenter;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
using Quasaren.InputOutputModule.InputOutput_GUI.Forms;
using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    /// <summary>
    /// Control for management for the Scenario characteristics.
    /// </summary>
    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {
        /// <summary>
        /// Only IOOutputActionNode rows get an editor, so other node kinds leave the panel as it
        /// is. Each case creates a new editor and passes it to CleanAndAdd. It initializes the
        /// editor from node.OutputAction only when CleanAndAdd returns true. A false result means
        /// the user cancelled the save prompt of the editor already shown, so the new editor is
        /// neither shown nor initialized and the old one stays.
        /// </summary>
        private void SetActionRow(int rowIndex)
        {
            if (treeGridView_actions.Rows[rowIndex] is IOOutputActionNode)
            {
                IOOutputActionNode node = (IOOutputActionNode)treeGridView_actions.Rows[rowIndex];
                switch (node.OutputAction.OutAction)
                {
                    case QUASARENEventOutput.AttachFileToRecording:
                        ctrlCfgAvi = new CtrlCfgAvi() ;
                        if (CleanAndAdd(ctrlCfgAvi, node))
                        {
                            ctrlCfgAvi.Init(node.OutputAction);
                        }
                        break;

                    case QUASARENEventOutput.StreamAudioToMediaPlayer:
                        ctrlSetAudio = new CtrlSetAudio();
                        if (CleanAndAdd(ctrlSetAudio, node))
                        {
                            ctrlSetAudio.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.CloseQuasarenConfigDialog:
                        ctrlSetQUASARENClose = new CtrlCfgQUASARENClose();
                        if (CleanAndAdd(ctrlSetQUASARENClose, node))
                        {
                            ctrlSetQUASARENClose.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.SaveVcaReport:
                        ctrlVcaReport = new CtrlCfgVcaReport();
                        if (CleanAndAdd(ctrlVcaReport, node))
                        {
                            // This editor takes the action through its OutputAction property
                            // instead of an Init call, as the SelectCamera case does.
                            ctrlVcaReport.OutputAction = node.OutputAction;
                        }
                        break;
                    case QUASARENEventOutput.SetClearDeviceOutputState:
                        ctrlCfgDevOut = new CtrlCfgDevOut2();
                        if (CleanAndAdd(ctrlCfgDevOut,node))
                        {
                            ctrlCfgDevOut.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.SendNotificationEMpty:
                        ctrlAttachFile = new CtrlAttachFile();
                        if (CleanAndAdd(ctrlAttachFile, node))
                        {
                            ctrlAttachFile.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.OpenUserSelect:
                        ctrlUserSelect = new CtrlUserSelect();
                        if (CleanAndAdd(ctrlUserSelect, node))
                        {
                            
                            ctrlUserSelect.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.SetPreRun_PreAlarmAndPostAlarmTime:

                        // This panel holds no per-action data, so it is built once and reused.
                        // When it is already shown, CleanAndAdd finds the same instance at
                        // Controls[0] and returns before clearing the panel.
                        if (ctrlBase == null)
                        {
                            ctrlBase = new ControlBase();
                            ctrlBase.SuspendLayout();
                            // The 20-pixel top padding moves the label, docked at the top, down
                            // from the panel's top edge.
                            ctrlBase.Padding = new Padding(0, 20, 0, 0);

                            Label label = new Label();
                            label.Dock = DockStyle.Top;
                            label.Text = StaticTexts.text_cameraMustHaveSpaceForRecordingsReserved;
                            label.ForeColor = BasePalette.Gainsboro;
                            ctrlBase.Controls.Add(label);

                            // The size is set before ResumeLayout(true), so the pending layout
                            // runs once with the final size.
                            ctrlBase.Size = new System.Drawing.Size(300, 500);
                            ctrlBase.ResumeLayout(true);

                        }

                        // The result is ignored because nothing needs to be initialized after the
                        // swap.
                        CleanAndAdd(ctrlBase, node);
                        break;
                    case QUASARENEventOutput.PopupCamera:
                        {
                            ctrlCfgCam_PopupCam = new CtrlCfgCamWithWindows();
                            if (CleanAndAdd(ctrlCfgCam_PopupCam, node) )
                            {
                                // A checkedCameraLimit of int.MaxValue puts no practical cap on
                                // how many cameras can be checked. The limit message and autosave
                                // are both turned off.
                                CtrlCfgCamera.CfgCamera_Paramiters paramiters = new CtrlCfgCamera.CfgCamera_Paramiters()
                                {
                                    checkedCameraLimit = int.MaxValue,
                                    isAutoSaveOn = false,
                                    showLimitMessage = false,
                                    Mode = TreeDeviceMode.NONE
                                };
                                // The parameters are applied first, then the action's camera id
                                // list is loaded, and last the whole action is passed to
                                // InitializeVideoWindow, in that order.
                                ctrlCfgCam_PopupCam.InitializeParameter(paramiters);

                                ctrlCfgCam_PopupCam.Initialize(node.OutputAction.Config.CameraIdList);

                                ctrlCfgCam_PopupCam.InitializeVideoWindow(node.OutputAction);
                            }
                        }
                        break;

                    case QUASARENEventOutput.SelectCamera:
                        ctrlCfgCameraScreen = new CtrlCfgCameraScreen();
                        if (CleanAndAdd(ctrlCfgCameraScreen, node))
                        {
                            ctrlCfgCameraScreen.OutputAction = node.OutputAction;
                        }
                        break;
                    case QUASARENEventOutput.PopupMessage:
                        ctrlCfgMessage = new CtrlCfgMessage();
                        if (CleanAndAdd(ctrlCfgMessage, node))
                        {
                            ctrlCfgMessage.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.SaveRecordingsReport:
                        ctrlSaveRecordingsReport = new CtrlSaveRecordingsReport();
                        if (CleanAndAdd(ctrlSaveRecordingsReport, node))
                        {
                            ctrlSaveRecordingsReport.Init(node.OutputAction);
                        }
                        break;

                    case QUASARENEventOutput.PTZControl:
                        ctrlCfgPTZ = new CtrlCfgPTZ();
                        if (CleanAndAdd(ctrlCfgPTZ, node))
                        {
                            ctrlCfgPTZ.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.CloseStartQuasarenCore:
                        ctrlSetQuasarenRestart = new CtrlCfgQUASARENRestart();
                        if (CleanAndAdd(ctrlSetQuasarenRestart, node))
                        {
                            ctrlSetQuasarenRestart.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.BeginIgnoCamRecordingsBasedOnCameraWindows:
                        {
                            ctrlCfgCam_RecordChannels = new CtrlCameraStream();
                            if (CleanAndAdd(ctrlCfgCam_RecordChannels, node))
                            {
                                CtrlCameraStream.Settings p = new CtrlCameraStream.Settings()
                                {
                                    isAutoSaveOn = false,
                                    mode = TreeDeviceMode.VIDEO,
                                };
                                ctrlCfgCam_RecordChannels.InitializeParameter(p);
                                // This editor is filled through a presenter. The presenter is
                                // connected to the control first, and only then is it given the
                                // action's camera id list.
                                CtrlCameraPresenter presenter = new CtrlCameraPresenter();
                                ctrlCfgCam_RecordChannels.ConnectPresenter(presenter);
                                presenter.Inicialize(node.OutputAction.Config.CameraIdList);
                            }
                        }
                        break;
                    case QUASARENEventOutput.ConnectDisconnectDeviceOutput:
                        {
                            ctrlDevice_ConnectOrDisconnect = new CtrlDevices();
                            if (CleanAndAdd(ctrlDevice_ConnectOrDisconnect, node))
                            {
                                CtrlDevices.Settings dSett = new CtrlDevices.Settings()
                                {
                                    isAutoSaveOn = false,
                                    mode = TreeDeviceMode.CONNECT_DISCONNECT,
                                    checkedDeviceEnable = true
                                };
                                ctrlDevice_ConnectOrDisconnect.InitializeParameter(dSett);
                                // This presenter receives the whole Config object, not only a
                                // camera id list as in the camera-stream case.
                                CtrlDevicesPresenter dPresenter = new CtrlDevicesPresenter();
                                ctrlDevice_ConnectOrDisconnect.ConnectPresenter(dPresenter);
                                dPresenter.Inicialize(node.OutputAction.Config);
                            }
                        }
                        break;
                    case QUASARENEventOutput.ConfigureHighlightAndSoundSystem:
                        ctrlHighLightAndSound = new CtrlHighlightAndSoundCfg();
                        if (CleanAndAdd(ctrlHighLightAndSound, node))
                        {
                            ctrlHighLightAndSound.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.IncreaseOrDecreaseCounter:
                        ctrlCfgCounterOutputEvent = new CtrlCfgCounterOutputEvent();
                        if (CleanAndAdd(ctrlCfgCounterOutputEvent, node))
                        {
                            ctrlCfgCounterOutputEvent.Init(node.OutputAction);
                        }
                        break;
                    case QUASARENEventOutput.SendNotificationV2:
                        // This editor receives the action's Config in its constructor. It receives
                        // the full action again in Init once it has been shown.
                        ctrlAdvancedNotificator = new CtrlAdvancedNotificator(node.OutputAction.Config);
                        if (CleanAndAdd(ctrlAdvancedNotificator, node))
                        {
                            ctrlAdvancedNotificator.Init(node.OutputAction);
                        }
                        break;
                    // Output types that have no editor leave panel_controls unchanged, so the
                    // previous editor stays visible.
                    default:
                        break;
                }
            }
        }

        private void ActionRowSelection(int _index)
        {
            // Selecting the row that is already selected is ignored. This stops a repeated click
            // from closing and rebuilding the open editor, which would also bring up the save
            // prompt again. The index is stored before SetActionRow runs; if the user cancels the
            // close prompt, CleanAndAdd clears it so the row can be selected again.
            if (lastSelectedActionIndex == _index)
            {
                return;
            }
            lastSelectedActionIndex = _index;
            SetActionRow(_index);
            // This call reads lastSelectedActionIndex, not _index. After a cancelled save prompt
            // it therefore receives -1.
            ClearAllSelectOneRow(treeGridView_actions, lastSelectedActionIndex);
        }

        private void ChangeActionSelection(bool _up)
        {
            // Arrow keys on an empty grid, or on a grid with no selected row, do nothing.
            if (treeGridView_actions.RowCount < 1 || treeGridView_actions.SelectedRows.Count < 1)
            {
                return;
            }
            // When several rows are selected, only the first one counts. Example: with five rows
            // and row 4 selected, Down gives 5, which fails the bound check below, so nothing
            // changes. Up from row 0 gives -1 and is ignored in the same way.
            int i = treeGridView_actions.SelectedRows[0].Index;
            if (_up)
            {
                i--;
            }
            else
            {
                i++;
            }
            if ((i >= 0) && (i < treeGridView_actions.Rows.Count))
            {
                // Going through ActionRowSelection gives arrow keys the same repeated-selection
                // guard and save prompt as a mouse click.
                ActionRowSelection(i);
            }
        }

        #region TREE Actions

        private void treeGridView_actions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a click on the column header, and that selects no action.
            if (e.RowIndex < 0)
            {
                return;
            }
            ActionRowSelection(e.RowIndex);
        }

        private void treeGridView_actions_SelectionChanged(object sender, EventArgs e)
        {
            // Having every row selected, or having an empty grid, leaves no single action to edit.
            // Example: three rows all selected clears the panel, and zero rows gives 0 == 0 and
            // clears it too. One row selected out of one also equals all rows, but it is a normal
            // single selection, so the editor is kept. Two rows with one selected do not match, so
            // nothing happens.
            if (treeGridView_actions.SelectedRows.Count == treeGridView_actions.Rows.Count)
            { // Deselect or Select All selected
                if ((treeGridView_actions.Rows.Count > 1) || (treeGridView_actions.Rows.Count == 0))
                {
                    CleanActionParametersControl();
                }
            }
        }

        private void treeGridView_actions_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button changes the flag. MouseUp clears it in the same way, so the
            // flag is true between a left press and its release on this grid.
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButtonDown = true;
            }
        }

        private void treeGridView_actions_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                leftMouseButtonDown = false;
            }
        }

        private void treeGridView_actions_KeyDown(object sender, KeyEventArgs e)
        {
            // Masking with Keys.KeyCode drops the modifier bits, so Shift+Up or Ctrl+Down are
            // handled like plain Up and Down.
            switch (e.KeyData & Keys.KeyCode)
            {
                case Keys.Up:
                    ChangeActionSelection(true);
                    break;
                case Keys.Down:
                    ChangeActionSelection(false);
                    break;
                case Keys.Delete:
                    DeleteAction();
                    break;
                case Keys.Return:
                    // Return first raises this control's own KeyDown event with the same
                    // arguments, then moves to the next row as Down does.
                    base.OnKeyDown(e);
                    ChangeActionSelection(false);
                    break;
                default:
                    break;
            }
        }

        #endregion // TREE Actions

        #region Zones and partitions

        /// <summary>
        /// Shows right menu for zones/partitions
        /// </summary>
        /// <param name="_node"></param>
        private void EnableDisablePartitionAndZoneNodesMenu(TreeGridNode _node)
        {
            if (_node == null)
            {
                return;
            }
            // kind is a local code: 100 for a partition node, 200 for a zones node and -1 for
            // anything else. It only picks the branch of the switch below.
            int kind = -1;
            if ((_node is IOInputsElementNode node) && (node.BaseRef != null) && (node.BaseRef.RefElement != null) && (node.BaseRef != null))
            {
                // The element is recognized by comparing its NameElement with the texts in
                // StaticTexts, so a match needs both to hold the same string.
                if (node.BaseRef.RefElement.NameElement == StaticTexts.text_partition)
                {
                    kind = 100;
                }
                else if (node.BaseRef.RefElement.NameElement == StaticTexts.text_zones)
                {
                    kind = 200;
                }
            }

            // A partition node shows the five partition items and hides the three zone items, and
            // a zones node does the reverse. Any other node, including one that is not an
            // IOInputsElementNode, hides all eight items.
            switch (kind)
            {
                case 100:
                    SetZonesAndPartitions(false, true);
                    break;
                case 200:
                    SetZonesAndPartitions(true, false);
                    break;
                case -1:
                default:
                    SetZonesAndPartitions(false, false);
                    break;
            }
        }

        /// <summary>
        /// Set visibility for ZP control menu
        /// </summary>
		private void SetZonesAndPartitions(bool enableZones, bool enablePartitions)
        {
            //zones
            checkAllZonesAlarmnToolStripMenuItem.Visible = enableZones;
            checkAllZonesOpennToolStripMenuItem.Visible = enableZones;
            checkAllZonesTampernToolStripMenuItem.Visible = enableZones;
            //partitions
            checkAllPartitionsAlarmnToolStripMenuItem.Visible = enablePartitions;
            checkAllPartitionsArmednToolStripMenuItem.Visible = enablePartitions;
            checkAllPartitionsDisarmednToolStripMenuItem.Visible = enablePartitions;
            checkAllPartitionsFaultnToolStripMenuItem.Visible = enablePartitions;
            checkAllPartitionsTampernToolStripMenuItem.Visible = enablePartitions;
        }

        #endregion //Zones and partitions

        #region Other

        private void CleanActionParametersControl()
        {
            // Layout is suspended while the children are removed and resumed with an immediate
            // layout pass. Refresh then repaints the now empty panel. Controls.Clear removes the
            // editor without disposing it.
            panel_controls.SuspendLayout();
            panel_controls.Controls.Clear();
            panel_controls.ResumeLayout(true);
            panel_controls.Refresh();
        }

        /// <summary>
        /// Return true if OK
        /// </summary>
        public bool TryClose(IClose controlClose)
        {
            // An unchanged editor closes without a prompt. For a changed editor, Yes saves and
            // allows the close, No discards the changes and allows it, and Cancel blocks it. Any
            // other dialog result allows the close without saving.
            if (controlClose.IsChanged())
            {//need to save or not?
                switch (NMessageBox.ShowF(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        controlClose.Save();
                        return true;
                    case DialogResult.No:
                        return true;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Return false if TryClose return false
        /// </summary>
        private bool CleanAndAdd(UserControl uc, TreeGridNode node)
        {
            // Only Controls[0] is inspected, since this method keeps a single editor in the panel.
            if (panel_controls.Controls.Count > 0)
            {//close current control
                if (panel_controls.Controls[0] is IClose)
                {
                    IClose controlClose = panel_controls.Controls[0] as IClose;
                    // On Cancel the stored selection index is reset to -1, so ActionRowSelection
                    // will not ignore a later click on the same row. The caller then skips
                    // initializing its new editor.
                    if (!TryClose(controlClose)) { lastSelectedActionIndex = -1; return false; }
                }
                // If the requested control is already shown, it stays in place without being
                // cleared or added again. This check comes after the save prompt, so a changed
                // editor may still have been saved first.
                if (panel_controls.Controls[0] == uc)
                { //The same control
                    return true;
                }
            }

            panel_controls.SuspendLayout();
            panel_controls.Controls.Clear();
            // The scroll position is reset so the new editor starts at the top. Docking it at Top
            // makes it span the panel's width while it keeps its own height.
            panel_controls.AutoScrollPosition = new Point(0, 0);
            uc.Dock = DockStyle.Top;
            uc.Location = new Point(0, 0);
            panel_controls.Controls.Add(uc);
            panel_controls.ResumeLayout(true);
            return true;
        }

        #endregion Other

        #region ISetTexts

        public TreeNode Node { get; set; }
    
        #region Sorts

          public static void SortSignals(InputBlock inputBlock)
        {
            // The list is rebuilt in grouped order. Each device-level signal is followed by its
            // children, sorted by QUASARENId: central signals after a system device, camera-stream
            // signals after any other parent whose QUASARENId matches the stream device's QuasarenId. A null
            // block is ignored.
            if (inputBlock != null)
            {
                // Three buckets sort signals by the type of their RefElement. allInputs keeps the
                // original order, and placedInputs records what the grouping pass has written
                // back, so the leftovers can be found at the end.
                List<InputsSignal> devicesInputs = new List<InputsSignal>();
                List<InputsSignal> camerasInputs = new List<InputsSignal>();
                List<InputsSignal> deviceCentralInputs = new List<InputsSignal>();
                List<InputsSignal> allInputs = new List<InputsSignal>();
                List<InputsSignal> placedInputs = new List<InputsSignal>();

                foreach (InputsSignal input in inputBlock.InputActionList)
                {
                    allInputs.Add(input);
                    // Signals with a null RefElement, and types not tested below, fall into no
                    // bucket. They are added back after the grouped signals.
                    if (input.RefElement != null)
                    {
                        // Device signals are split into central ones, which later become children,
                        // and all others, which become parents.
                        if (input.RefElement is IDevice)
                        {
                            if (input.RefElement is IDeviceCentral)
                            {
                                deviceCentralInputs.Add(input);
                            }
                            else
                            {
                                devicesInputs.Add(input);
                            }
                        }
                        else
                        {
                            // Among non-device elements, cameras become children and the listed
                            // engine and node types become parents. An element that matches none
                            // of these types stays ungrouped.
                            if (input.RefElement is ICamera)
                            {
                                camerasInputs.Add(input);
                            }

                            if (input.RefElement is IQuasarenRoot)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is IPosEngineList)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is IPosEngine)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is ISleeper)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is IRecordingsEvents)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is ActionRecordInfo)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is IActionCounterNodeEngine)
                            {
                                devicesInputs.Add(input);
                            }
                            if (input.RefElement is IStreamSupervisorsNodeEngine)
                            {
                                devicesInputs.Add(input);
                            }
                        }
                    }
                }

                // Clearing the list is safe at this point because every signal is also held
                // in allInputs.
                inputBlock.InputActionList.Clear();

                // Parents are written back in their original relative order, each followed at once
                // by its sorted children. Example: a parent with QUASARENId 7, plus camera-stream
                // signals with ids 12 and 9 whose device QuasarenId is 7, are written as 7, 9, 12.
                foreach (InputsSignal input in devicesInputs)
                {
                    inputBlock.InputActionList.Add(input);
                    placedInputs.Add(input);

                    if (input.RefElement != null)
                    {
                        // A fresh list for each parent holds only that parent's children.
                        List<InputsSignal> devices = new List<InputsSignal>();
                        // Central signals are matched on their owner's QuasarenId. A central signal
                        // whose owner matches no system signal is added back at the end.
                        if (input.RefElement is IDeviceSystem)
                        {
                            for (int d = 0; d < deviceCentralInputs.Count; d++) 
                            {
                                InputsSignal item = deviceCentralInputs[d];
                                if (item.RefElement != null)
                                {
                                    if (input.QUASARENId == ((IDeviceCentral)item.RefElement).Owner.QuasarenId)
                                    {
                                        devices.Add(item);
                                    }
                                }
                            }

                            // The children are sorted with CompareSignals before being appended
                            // right after their parent.
                            devices.Sort(CompareSignals);

                            inputBlock.InputActionList.AddRange(devices);
                            placedInputs.AddRange(devices);
                        }
                        else
                        {
                            devices.Clear();
                            for (int d = 0; d < camerasInputs.Count; d++)
                            {
                                // A camera signal with a null RefElement is never matched here, so
                                // it ends up in the leftover pass.
                                InputsSignal item = camerasInputs[d];
                                if (item.RefElement != null)
                                {
                                    if (input.QUASARENId == (((ICameraStream)item.RefElement).Device as IDevice).QuasarenId)
                                    {
                                        devices.Add(item);
                                    }
                                }
                            }

                            devices.Sort(CompareSignals);

                            inputBlock.InputActionList.AddRange(devices);
                            placedInputs.AddRange(devices);
                        }
                    }
                }

                // Leftovers are appended in their original order: ungrouped signals and children
                // whose parent was never found. Because of the check against placedInputs, a
                // signal already written is not added a second time.
                foreach (InputsSignal input in allInputs)
                {
                    if (!placedInputs.Contains(input))
                    {
                        inputBlock.InputActionList.Add(input);
                    }
                }
            }
        }

        /// <summary>
        /// List.Sort in SortSignals uses this comparison, and a negative result puts x first.
        /// </summary>
        private static int CompareSignals(IInputsSignal x, IInputsSignal y)
        {
            // Nulls sort before any non-null signal, and two nulls count as equal. Example: (null,
            // s) gives -1 and (s, null) gives 1.
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }

            if (y == null)
            {
                return 1;
            }

            // Only QUASARENId is compared. Signals with equal ids keep no guaranteed order, because
            // List.Sort is not stable.
            return x.QUASARENId.CompareTo(y.QUASARENId) ;
        }
        #endregion

        public void SetTexts()
        {
            // Every caption is read from StaticTexts at call time, so calling this again relabels
            // the control with the current texts. Partition and zone items join a prefix text and
            // a state text with ": ".
            ctrlNPictureTimer.Text = StaticTexts.text_timer;

            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;

            label_actionName.Text = StaticTexts.text_outputEvents;
            label_inputListName.Text = StaticTexts.text_eventsList;
            label_signalName.Text = StaticTexts.text_inputEvents;
            label_actionParameters.Text = StaticTexts.text_actionParameters;
            enableInputnToolStripMenuItem.Text = StaticTexts.text_enableScenario;
            disableInputnToolStripMenuItem.Text = StaticTexts.text_disableScenario;
            deleteSelectednToolStripMenuItem1.Text = StaticTexts.text_deleteSelected;
            changeNameToolStripMenuItem.Text = StaticTexts.text_changeName;
            enableAllScenariosnToolStripMenuItem.Text = StaticTexts.text_enableAllScenarios;
            disableAllScenariosnToolStripMenuItem.Text = StaticTexts.text_disableAllScenarios;
            disableSelectedScenariosnToolStripMenuItem.Text = StaticTexts.text_disableSelectedScenarios;
            deleteSelectedActionnToolStripMenuItem.Text = StaticTexts.text_deleteSelected;

            checkAllPartitionsAlarmnToolStripMenuItem.Text = StaticTexts.text_selectAllPartitions + ": " + StaticTexts.text_alarm;
            checkAllPartitionsArmednToolStripMenuItem.Text = StaticTexts.text_selectAllPartitions + ": " + StaticTexts.text_arm;
            checkAllPartitionsDisarmednToolStripMenuItem.Text = StaticTexts.text_selectAllPartitions + ": " + StaticTexts.text_disarm;
            checkAllPartitionsFaultnToolStripMenuItem.Text = StaticTexts.text_selectAllPartitions + ": " + StaticTexts.text_fault;
            checkAllPartitionsTampernToolStripMenuItem.Text = StaticTexts.text_selectAllPartitions + ": " + StaticTexts.text_tamper;
            checkAllZonesAlarmnToolStripMenuItem.Text = StaticTexts.text_selectAllZones + ": " + StaticTexts.text_alarm;
            checkAllZonesOpennToolStripMenuItem.Text = StaticTexts.text_selectAllZones + ": " + StaticTexts.text_zoneOpened;
            checkAllZonesTampernToolStripMenuItem.Text = StaticTexts.text_selectAllZones + ": " + StaticTexts.text_tamper;
            ctrlNPictureScheduleEditor.Text = StaticTexts.text_scheduleEditor;
            ctrlNPicture_CounterEditor.Text = StaticTexts.text_countersConfiguration;
            ColumnId.HeaderText = StaticTexts.text_ID;
            ColumnName.HeaderText = StaticTexts.text_name;
            ColumnDescription.HeaderText = StaticTexts.text_description;
            Schedules.HeaderText = StaticTexts.text_schedule;
            Timers.HeaderText = StaticTexts.text_timer;
            cloneScenarioToolStripMenuItem.Text = StaticTexts.text_cloneScenario;
            clearListToolStripMenuItem.Text = StaticTexts.text_clearScenarioList;
            btnSupervisor.Text = StaticTexts.text_Supervisors;
        }
        #endregion //ISetTexts

        #region ICApply

        public bool IsChanged()
        {
            // Only the first child that implements IClose is asked, and its answer is returned at
            // once. Later children are not checked, and a panel with no IClose child reports no
            // changes.
            if (panel_controls.Controls.Count > 0)
            {
                foreach (Control c in panel_controls.Controls)
                {
                    if (c is IClose close)
                    {
                        return close.IsChanged();
                    }
                }
            }
            return false;
        }

        public bool Reset()
        {
            // No state is reset, and true is returned in every case.
            return true;

        }

        #endregion//ICApply

        #region ISave

        public string GetInfoChange()
        {
            // No description of changes is built.
            return "";
        }

        #endregion//ISave

        #region Seach&Save

        private bool CheckAndSave(Control ctrl, bool _ask)
        {
            // Walks the whole control tree depth-first. When _ask is false, each changed IClose
            // control is saved directly. When _ask is true, each one gets its own prompt and only
            // Yes saves; No and Cancel both skip the save, and the walk continues either way.
            bool _had_changes = false;
            foreach (Control item in ctrl.Controls)
            {
                if (item is IClose iclose && iclose.IsChanged())
                {
                    _had_changes = true;
                    if (_ask)
                    {
                        if (NMessageBox.ShowF(StaticTexts.text_CloseText, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                        {
                            iclose.Save();
                        }
                    }
                    else
                    {
                        iclose.Save();
                    }
                }
                // The result combines the results of all the children's subtrees.
                if (CheckAndSave(item, _ask))
                {
                    _had_changes = true;
                }
            }

            // The result is true if any changed control was found anywhere below ctrl, whether or
            // not it was saved. Example: a changed editor that holds a changed child gives two
            // prompts and returns true even if both are declined.
            return _had_changes;
        }

        public bool CheckPanelControls(bool _ask)
        {
            // Only the editor tree inside panel_controls is examined, not the grids or the rest of
            // this control.
            return CheckAndSave(panel_controls, _ask);
        }

   

        #endregion Seach&Save
    }
}
