/*
 * Handles the scenario part of the input/output editor: the scenario grid (input blocks), the
 * signals grid and the actions grid, driven by clicks, keys, drag and drop and context-menu items.
 * Row selection in the scenario grid flows through InputBlockRowSelection, InputCellClickReaction
 * and SetInputBlock, which make a row's block current through the InputBlock property. Shared
 * state includes the inputBlock field, lastSelectedInputIndex, newInputRowAdded and the last
 * selected signal and action indexes. Many handlers call CheckAndSave on panel_controls first so
 * pending panel edits are stored before the model changes. They then rebuild grid nodes and log
 * the change through AddToLogApplication. Removing scenarios also strips their conditions from the
 * Pos entries held by Pos_engine.
 */
using System;
using System.Text;
using System.Windows.Forms;


using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
using Quasaren.InputOutputModule.InputOutputEngine;

using Quasaren.Pos;
using Quasaren.VssCommon;


namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {
        /// <summary>
        /// Asks for confirmation, then handles each selected scenario row in turn. Its name is
        /// added to a log line, conditions that reference its id are removed from every Pos, and
        /// the engine drops the scenario. Afterwards the last remaining scenario becomes current,
        /// and the grids are rebuilt whenever the user answered Yes, even if ioEngine is null.
        /// </summary>
        private void DeleteScenario()
        {
            // Runs before the empty-selection check, so pending panel edits are stored even when
            // nothing ends up deleted.
            CheckAndSave(panel_controls, true);

            if (treeGridView_inputBlocks.SelectedRows.Count == 0) return;

            if (NMessageBox.ShowF(StaticTexts.text_removeSelectedQuestion, StaticTexts.text_CaptionWarning, NMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (ioEngine != null)
                {
                    // The builder starts with a singular or plural header line, and block names
                    // are appended after it separated by commas, e.g. "A, B, ".
                    StringBuilder logNode = BuildLogNodePrefix();

                    foreach (object o in treeGridView_inputBlocks.SelectedRows)
                    {
                        IOInputBlockNode ioInputBlockNode = o as IOInputBlockNode;

                        if (ioInputBlockNode != null)
                        {
                            logNode.Append(ioInputBlockNode.InputBlock.BlockName + ", ");
                            // Conditions in every Pos that name this scenario id are removed
                            // together with the scenario itself.
                            DeleteEvent(ioInputBlockNode.InputBlock.BlockId);
                            ioEngine.Ior.InputEngine.RemoveScenario(ioInputBlockNode.InputBlock.BlockId);
                        }
                    }
                    AddToLogApplication(logNode.ToString());

                    // The current block is cleared before re-selection; the last remaining
                    // scenario is then assigned through the InputBlock property.
                    inputBlock = null;

                    // With no scenarios left, no block is current; otherwise the one with the
                    // highest index is chosen.
                    if (ioEngine.Ior.InputEngine.ScenarioList.Count < 1)
                    {
                        inputBlock = null;
                    }
                    else
                    {
                        // With 3 scenarios remaining the index becomes 2. ClearAllSelectOneRow
                        // only changes the grid selection if every row is currently selected.
                        lastSelectedInputIndex = ioEngine.Ior.InputEngine.ScenarioList.Count - 1;
                        InputBlock = ioEngine.Ior.InputEngine.ScenarioList[lastSelectedInputIndex] as InputBlock;
                        ClearAllSelectOneRow(treeGridView_inputBlocks, lastSelectedInputIndex);
                    }
                }
                // Refreshes the grids from the model after the removals.
                RebuildNodes();
            }
        }

        /// <summary>
        /// Chooses the header from the selection count before anything is removed. More than one
        /// row gives the plural text, exactly one gives the singular text, and zero returns an
        /// empty builder.
        /// </summary>
        private StringBuilder BuildLogNodePrefix()
        {
            StringBuilder logNode = new StringBuilder();

            if (treeGridView_inputBlocks.SelectedRows.Count > 1)
                logNode.AppendLine(StaticTexts.text_scenariosRemoved);
            else if (treeGridView_inputBlocks.SelectedRows.Count == 1)
                logNode.AppendLine(StaticTexts.text_scenarioRemoved);

            return logNode;
        }

        /// <summary>
        /// Any exception from AddScenario is written to the system log with its TargetSite and full
        /// text instead of reaching the UI.
        /// </summary>
        private void ctrlNPicture_addInputBlock_Click(object sender, EventArgs e)
        {
            try
            {
                AddScenario(true);
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException("CtrlInputOutput: function " + ex.TargetSite + "\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Confirmation and saving happen inside DeleteScenario.
        /// </summary>
        private void ctrlNPicture_removeInputBlock_Click(object sender, EventArgs e)
        {
            DeleteScenario();
        }

        /// <summary>
        /// Walks each Pos in the singleton engine's list and, in every non-null LCondition list,
        /// removes each Condition whose ScenarioId equals scenarioId. A null PosList leaves
        /// everything untouched.
        /// </summary>
        private void DeleteEvent(int scenarioId)
        {
            if (Pos.Pos_engine.Instance.PosList != null)
                foreach (Pos.Pos p in Pos.Pos_engine.Instance.PosList)
                {
                    if (p.LCondition != null) p.LCondition.RemoveAll((Condition e) => { return e.ScenarioId == scenarioId; });
                }
        }

        /// <summary>
        /// Opens the add-signals control modally for the current inputBlock. Only an OK result logs
        /// the change and rebuilds the input and signal nodes, and that step reads
        /// inputBlock.BlockName.
        /// </summary>
        private void ctrlNPicture_addSignal_Click(object sender, EventArgs e)
        {
            CheckAndSave(panel_controls, true);
            CtrlAddSignals ctrlAddSignals = new CtrlAddSignals();
            ctrlAddSignals.InputBlock = inputBlock;
            using (FormControlDisplay formAddSignals = new FormControlDisplay(ctrlAddSignals, StaticTexts.text_addAction, FormControlDisplay.Buttons.OkCancel))
                if (formAddSignals.ShowDialog() == DialogResult.OK)
                {
                    AddToLogApplication(StaticTexts.text_scenarioChanged + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName);

                    RebuildInputNodes();

                    RebuildSignalNodes();
                }
        }
        /// <summary>
        /// Saves pending edits first, then ignores the click when no signal row is selected.
        /// </summary>
        private void ctrlNPicture_removeSignal_Click(object sender, EventArgs e)
        {
            CheckAndSave(panel_controls, true);
            if (treeGridView_signals.SelectedRows.Count == 0) return;

            DeleteSignal();
        }

        /// <summary>
        /// Logging and rebuilding run whatever the dialog result was. lastSelectedActionIndex is
        /// set to the last action, e.g. 4 actions give 3, or -1 when the list is empty.
        /// </summary>
        private void ctrlNPicture_addAction_Click(object sender, EventArgs e)
        {
            CheckAndSave(panel_controls, true);
            CtrlAddAction ctrlAddAction = new CtrlAddAction();
            ctrlAddAction.InputBlock = inputBlock;
            using (FormControlDisplay formAddAction = new FormControlDisplay(ctrlAddAction, StaticTexts.text_addReaction, FormControlDisplay.Buttons.OkCancel))
            {
                formAddAction.ShowInTaskbar = false;
                formAddAction.ShowDialog();
            }
            lastSelectedActionIndex = inputBlock.OutputActions.OutputActionList.Count - 1;
            RebuildInputNodes();
            RebuildActionNodes();
            AddToLogApplication(StaticTexts.text_scenarioChanged + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
        }
        /// <summary>
        /// Unlike the add handler, this does not call CheckAndSave before deleting.
        /// </summary>
        private void ctrlNPicture_removeAction_Click(object sender, EventArgs e)
        {
            if (treeGridView_actions.SelectedRows.Count == 0) return;
            DeleteAction();
        }

        /// <summary>
        /// Sets Enabled on both the model InputBlock and its grid node so that the two agree. Only
        /// the nodes in the given collection are visited, and nodes that are not IOInputBlockNode
        /// are skipped.
        /// </summary>
        private void EnableDisableScenarios(TreeGridNodeCollection _nodes, bool _enable)
        {
            foreach (TreeGridNode node in _nodes)
            {
                IOInputBlockNode ioInputBlockNode = node as IOInputBlockNode;

                if (ioInputBlockNode != null)
                {
                    ioInputBlockNode.InputBlock.Enabled = _enable;
                    ioInputBlockNode.Enabled = _enable;
                }
            }
        }

        /// <summary>
        /// Same rule as the node-collection overload, applied to the selected rows by index.
        /// </summary>
        private void EnableDisableScenarios(DataGridViewSelectedRowCollection _selectedRows, bool _enable)
        {
            for (int i = 0; i < _selectedRows.Count; i++)
            {
                IOInputBlockNode ioInputBlockNode = _selectedRows[i] as IOInputBlockNode;

                if (ioInputBlockNode != null)
                {
                    ioInputBlockNode.InputBlock.Enabled = _enable;
                    ioInputBlockNode.Enabled = _enable;
                }
            }
        }
        /// <summary>
        /// Enables the current inputBlock in the model and marks the first selected grid row as
        /// enabled. The model change targets inputBlock, not the block held by that row.
        /// </summary>
        private void enableInputnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inputBlock != null)
            {
                inputBlock.Enabled = true;
                TreeGridNode tgn = treeGridView_inputBlocks.SelectedRows[0] as TreeGridNode;
                if (tgn != null)
                {
                    tgn.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Mirror of the enable handler: disables the current inputBlock and the first selected
        /// row.
        /// </summary>
        private void disableInputnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inputBlock != null)
            {
                inputBlock.Enabled = false;
                TreeGridNode tgn = treeGridView_inputBlocks.SelectedRows[0] as TreeGridNode;
                if (tgn != null)
                {
                    tgn.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Runs only when the current block and the whole engine chain down to ScenarioList are
        /// non-null. The clone returned by the engine becomes current. newInputRowAdded is raised
        /// only while RebuildInputNodes runs; while it is set, SetInputBlock rebuilds action and
        /// signal nodes even when the row holds the current block.
        /// </summary>
        private void cloneScenarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inputBlock != null && ioEngine != null && ioEngine.Ior != null && ioEngine.Ior.InputEngine != null && ioEngine.Ior.InputEngine.ScenarioList != null)
            {
                CheckAndSave(panel_controls, true);
                InputBlock cloneInputBlock = ioEngine.Ior.InputEngine.AddCloneOfInputBlock(inputBlock);
                inputBlock = cloneInputBlock;
                newInputRowAdded = true;
                RebuildInputNodes();
                newInputRowAdded = false;
            }
        }
        /// <summary>
        /// Empties the scenario grid and the engine's scenario list, and clears every Pos's whole
        /// condition list, not just the entries for one scenario. It then drops the current block
        /// and rebuilds.
        /// </summary>
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView_inputBlocks.Rows.Clear();
            ioEngine.Ior.InputEngine.ScenarioList.Clear();

            foreach (Pos.Pos p in Pos.Pos_engine.Instance.PosList)
            {
                if (p.LCondition != null) p.LCondition.Clear();
            }
            inputBlock = null;
            RebuildNodes();
        }
        /// <summary>
        /// Puts the current cell on column 1, the name column, of the first selected row and opens
        /// it for editing. The committed text is handled in CellValueChanged, which renames the
        /// block.
        /// </summary>
        private void changeNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeGridView_inputBlocks.Rows.Count > 0 && treeGridView_inputBlocks.SelectedRows.Count > 0)
            {
                treeGridView_inputBlocks.CurrentCell = treeGridView_inputBlocks[1, treeGridView_inputBlocks.SelectedRows[0].Index];
                treeGridView_inputBlocks.BeginEdit(false);
            }
        }
        /// <summary>
        /// The two all-scenarios items toggle each other: after enabling all, the enable item is
        /// greyed out and the disable item is made available.
        /// </summary>
        private void enableAllScenariosnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableScenarios(treeGridView_inputBlocks.Nodes, true);
            enableAllScenariosnToolStripMenuItem.Enabled = false;
            disableAllScenariosnToolStripMenuItem.Enabled = true;
        }
        private void disableAllScenariosnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableScenarios(treeGridView_inputBlocks.Nodes, false);
            enableAllScenariosnToolStripMenuItem.Enabled = true;
            disableAllScenariosnToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// The selected-rows variants leave the enabled state of the all-scenarios items unchanged.
        /// </summary>
        private void enableSelectedScenariosnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableScenarios(treeGridView_inputBlocks.SelectedRows, true);
        }

        private void disableSelectedScenariosnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableScenarios(treeGridView_inputBlocks.SelectedRows, false);
        }

        /// <summary>
        /// Uses the first selected signal row as the root and checks its sub-nodes with the type
        /// filter t. No selection means nothing happens.
        /// </summary>
        private void CheckNodes(Type t)
        {
            if (treeGridView_signals.SelectedRows.Count <= 0) return;
            TreeGridNode tgRootNode = treeGridView_signals.SelectedRows[0] as TreeGridNode;
            if (tgRootNode != null)
                CheckSubNodes(tgRootNode, true, t);
        }

        private void deleteSelectednToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DeleteSignal();
        }

        /// <summary>
        /// Expand and collapse act on the signals tree only.
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView_signals.ExpandAll(treeGridView_signals.Nodes);
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView_signals.CollapseAll(treeGridView_signals.Nodes);
        }

        private void checkAllZonesOpennToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllZonesTampernToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllZonesAlarmnToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllPartitionsFaultnToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllPartitionsDisarmednToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllPartitionsArmednToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllPartitionsTampernToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void checkAllPartitionsAlarmnToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void deleteSelectedActionnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteAction();
        }

        /// <summary>
        /// The scenario grid starts editing on a keystroke. Row 0 is passed through
        /// InputBlockRowSelection, which loads its schedule and timer lists and makes it current
        /// unless lastSelectedInputIndex is already 0. Signal column 2, the check-mark column, is
        /// moved to the first display position.
        /// </summary>
        private void SetTreeGrids()
        {
            treeGridView_inputBlocks.EditMode = DataGridViewEditMode.EditOnKeystroke;

            if (treeGridView_inputBlocks.Rows.Count > 0)
            {
                InputBlockRowSelection(0);
            }
            treeGridView_signals.Columns[2].DisplayIndex = 0;

            if (treeGridView_actions.Rows.Count > 0)
                treeGridView_actions.Rows[0].Selected = true;
        }

        /// <summary>
        /// Acts only when the index is not -1 and every row is selected, e.g. 5 of 5 after a
        /// select-all. The selection is then reduced to the given row, while a partial selection is
        /// left as it is.
        /// </summary>
        private void ClearAllSelectOneRow(TreeGridView treeGridView, int selectionIndex)
        {
            if (selectionIndex != -1)
            {
                if (treeGridView.SelectedRows.Count == treeGridView.Rows.Count)
                {
                    treeGridView.DeselectAll();
                    treeGridView.Rows[selectionIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Reads the first selected row. It switches through the InputBlock property when no block
        /// is current or the row's block id differs. When the ids match it does nothing, unless
        /// newInputRowAdded is set, in which case only the action and signal nodes are rebuilt. An
        /// empty scenario list returns at once.
        /// </summary>
        private void SetInputBlock()
        {
            if (ioEngine.Ior.InputEngine.ScenarioList.Count < 1) return;

            if (treeGridView_inputBlocks.SelectedRows.Count > 0)
            {
                IOInputBlockNode ioInputBlockNode = treeGridView_inputBlocks.SelectedRows[0] as IOInputBlockNode;
                if (ioInputBlockNode != null && ioInputBlockNode.InputBlock != null)
                {
                    if (inputBlock != null)
                    {
                        if (inputBlock.BlockId != ioInputBlockNode.InputBlock.BlockId)
                        {
                            InputBlock = ioInputBlockNode.InputBlock;
                        }
                        else
                        {
                            if (newInputRowAdded)
                            {
                                RebuildActionNodes();
                                RebuildSignalNodes();
                            }
                        }
                    }
                    else
                    {
                        InputBlock = ioInputBlockNode.InputBlock;
                    }
                }
            }
        }

        /// <summary>
        /// Same decision as the parameterless overload, but it reads the row at _index, which must
        /// be a valid row index whenever rows exist.
        /// </summary>
        private void SetInputBlock(int _index)
        {
            if (ioEngine.Ior.InputEngine.ScenarioList.Count < 1) return;

            if (treeGridView_inputBlocks.Rows.Count > 0)
            {
                IOInputBlockNode ioInputBlockNode = treeGridView_inputBlocks.Rows[_index] as IOInputBlockNode;
                if (ioInputBlockNode != null && ioInputBlockNode.InputBlock != null)
                {
                    if (inputBlock != null)
                    {
                        if (inputBlock.BlockId != ioInputBlockNode.InputBlock.BlockId)
                        {
                            InputBlock = ioInputBlockNode.InputBlock;
                        }
                        else
                        {
                            if (newInputRowAdded)
                            {
                                RebuildActionNodes();
                                RebuildSignalNodes();
                            }
                        }
                    }
                    else
                    {
                        InputBlock = ioInputBlockNode.InputBlock;
                    }
                }
            }
        }

        /// <summary>
        /// Steps one row up or down from the first selected row and ignores steps that leave the
        /// grid. At row 0, Up gives -1 and nothing happens; at the last row, Down gives Rows.Count
        /// and is ignored.
        /// </summary>
        private void ChangeRowSelection(bool _up)
        {
            if (treeGridView_inputBlocks.RowCount < 1) return;
            int currentSelection = treeGridView_inputBlocks.SelectedRows[0].Index;
            if (_up)
                --currentSelection;
            else
                ++currentSelection;
            if (currentSelection >= 0 && currentSelection < treeGridView_inputBlocks.Rows.Count)
            {
                InputBlockRowSelection(currentSelection);
            }
        }

        /// <summary>
        /// Records the click and the row index, makes that row's block current, then collapses a
        /// full selection to that row.
        /// </summary>
        private void InputCellClickReaction(int rowIndex)
        {
            inputCellClicked = true;
            lastSelectedInputIndex = rowIndex;
            SetInputBlock(rowIndex);
            ClearAllSelectOneRow(treeGridView_inputBlocks, lastSelectedInputIndex);

        }

        /// <summary>
        /// Rebinds the schedule and timer combo lists for the row on every call, even for the row
        /// already selected. It returns before saving and switching when the index equals
        /// lastSelectedInputIndex. CheckAndSave runs before the switch so the panel's edits go to
        /// the block being left. An index of -1, as from a header click, is ignored.
        /// </summary>
        private void InputBlockRowSelection(int _index)
        {
            if (_index != -1)
            {
                UpdateScheduleList(_index);
                UpdateTimerList(_index);
                if (_index == lastSelectedInputIndex)
                {
                    return;
                }
                CheckAndSave(panel_controls, true);
                InputCellClickReaction(_index);
            }
        }
        private void treeGridView_inputBlocks_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            InputBlockRowSelection(e.RowIndex);
        }

        /// <summary>
        /// Only column 1, the name, is handled. The text is written to the current inputBlock
        /// rather than to the block of the edited row, and the rename is logged as "old -&gt; new".
        /// </summary>
        private void treeGridView_inputBlocks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 && inputBlock != null && treeGridView_inputBlocks.Rows.Count > 0)
            {
                string previousName = inputBlock.BlockName;
                inputBlock.BlockName = (string)this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                AddToLogApplication(previousName + " -> " + inputBlock.BlockName);
            }
        }
        /// <summary>
        /// Masking with Keys.KeyCode drops modifier bits, so Shift+Up moves the selection just like
        /// Up.
        /// </summary>
        private void treeGridView_inputBlocks_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData & Keys.KeyCode)
            {
                case Keys.Up:
                    ChangeRowSelection(true);           // Move to the Cell above the current one.
                    break;
                case Keys.Down:
                    ChangeRowSelection(false);           // Move to the Cell below the current one.
                    break;
                case Keys.Delete:
                    DeleteScenario();
                    break;
                case Keys.Enter:
                    {
                        base.OnKeyDown(e);                  // Allow grid control processing to handle the key as well.
                        ChangeRowSelection(false);           // Move to the Cell below the current one.
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the text of cell 3 (schedule) and cell 4 (timer) into the current block's
        /// SelectedSchedule and SelectedTimer. Each combo is then set to the Schedule or
        /// ScenarioTimer object whose name matches; if several share a name, the last match wins.
        /// The names are looked up in ScheduleList and TimerList, while the combos are bound to the
        /// lists with the extra events field.
        /// </summary>
        private void treeGridView_inputBlocks_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[3].Value != null)
                InputBlock.SelectedSchedule = this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[3].Value.ToString();
            if (this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[4].Value != null)
                InputBlock.SelectedTimer = this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[4].Value.ToString();

            foreach (Schedule item in ioEngine.Ior.ScheduleList.ScheduleList)
            {
                if (item.Name == InputBlock.SelectedSchedule)
                {
                    ((DataGridViewComboBoxCell)(this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[3])).Value = item;
                }
            }

            foreach (ScenarioTimer item in ioEngine.Ior.TimersList.TimerList)
            {
                if (item.TimerName == InputBlock.SelectedTimer)
                {
                    ((DataGridViewComboBoxCell)(this.treeGridView_inputBlocks.Rows[e.RowIndex].Cells[4])).Value = item;
                }
            }

            // Row 0 does not move the selection. For other rows the selection advances one row,
            // and ChangeRowSelection ignores a step past the end.
            if (e.RowIndex > 0 && e.RowIndex < this.treeGridView_inputBlocks.Rows.Count)
                ChangeRowSelection(false);           // Move to the Cell below the current one.
        }

        /// <summary>
        /// Binds the row's schedule combo to the engine's schedule list that carries the extra
        /// events field, read through a cast of Root.InputOutputEngine.
        /// </summary>
        private void UpdateScheduleList(int selected)
        {
            if (selected != -1)
            {
                ((DataGridViewComboBoxCell)(this.treeGridView_inputBlocks.Rows[selected].Cells[3])).DataSource = ((InputOutputEngine.InputOutputEngine)Root.InputOutputEngine).Ior.ScheduleListWithExtraFieldForEvents.ScheduleList;
            }
        }

        /// <summary>
        /// Binds the row's timer combo the same way, to the timer list that carries the extra
        /// events field.
        /// </summary>
        private void UpdateTimerList(int selected)
        {
            if (selected != -1)
            {
                ((DataGridViewComboBoxCell)(this.treeGridView_inputBlocks.Rows[selected].Cells[4])).DataSource = ((InputOutputEngine.InputOutputEngine)Root.InputOutputEngine).Ior.TimersListWithExtraFieldForEvents.TimerList;
            }
        }
        /// <summary>
        /// Offers a Copy effect only for camera or device drag boxes, and only while a scenario is
        /// current. With no current block the effect is not set here.
        /// </summary>
        private void treeGridView_signals_DragEnter(object sender, DragEventArgs e)
        {
            if (inputBlock != null)
            {
                if (e.Data.GetDataPresent(typeof(CameraDragBox)) || e.Data.GetDataPresent(typeof(DeviceDragBox)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }
        /// <summary>
        /// The camera payload is checked first and returns after being added, so a device box in
        /// the same data is not added as well. Each successful add is logged against the current
        /// block's name.
        /// </summary>
        private void treeGridView_signals_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(CameraDragBox)))
            {
                CameraDragBox cameraDragBox = e.Data.GetData(typeof(CameraDragBox)) as CameraDragBox;
                if (cameraDragBox != null)
                {
                    AddDragNode(cameraDragBox);
                    AddToLogApplication(StaticTexts.text_scenarioChanged + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
                    return;
                }
            }
            if (e.Data.GetDataPresent(typeof(DeviceDragBox)))
            {
                DeviceDragBox deviceDragBox = e.Data.GetData(typeof(DeviceDragBox)) as DeviceDragBox;
                if (deviceDragBox != null)
                {
                    AddDragNode(deviceDragBox);
                    AddToLogApplication(StaticTexts.text_scenarioChanged + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
                }
            }
        }
        /// <summary>
        /// Column 2 is the check mark. The new state is the inverse of the cell's current value. A
        /// node that supports INodeClick is flagged as clicked, its Check is set, and the state is
        /// pushed down to its sub-nodes. Clicking a device node in any column records its row in
        /// lastSelectedSignalIndex.
        /// </summary>
        private void treeGridView_signals_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 2) //Check Mark
            {
                bool enabled = !((bool)treeGridView_signals.Rows[e.RowIndex].Cells[2].Value);
                INodeCheck nodeCheck = treeGridView_signals.Rows[e.RowIndex] as INodeCheck;
                if (nodeCheck != null)
                {
                    INodeClick nodeClick = treeGridView_signals.Rows[e.RowIndex] as INodeClick;
                    if (nodeClick != null)
                    {
                        nodeClick.Clicked = true;
                    }
                    nodeCheck.Check = enabled;
                    CheckSubNodes(treeGridView_signals.Rows[e.RowIndex] as TreeGridNode, enabled);

                }
            }
            if (treeGridView_signals.Rows[e.RowIndex] is IODeviceNode)
            {
                lastSelectedSignalIndex = e.RowIndex;
            }
        }
        /// <summary>
        /// Double-clicking a row toggles its expansion; header clicks (row -1) are ignored.
        /// </summary>
        private void treeGridView_signals_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            TreeGridNode tgn = treeGridView_signals.Rows[e.RowIndex] as TreeGridNode;
            if (tgn != null)
            {
                if (!tgn.IsNodeExpanded)
                {
                    tgn.Expand();
                }
                else
                {
                    tgn.Collapse();
                }
            }
        }
        /// <summary>
        /// A right-button press selects the row under the pointer, then the partition and zone menu
        /// items are adjusted for that node.
        /// </summary>
        private void treeGridView_signals_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                treeGridView_signals.Rows[e.RowIndex].Selected = true;
                EnableDisablePartitionAndZoneNodesMenu(treeGridView_signals.Rows[e.RowIndex] as TreeGridNode);
            }
        }
    }
}
