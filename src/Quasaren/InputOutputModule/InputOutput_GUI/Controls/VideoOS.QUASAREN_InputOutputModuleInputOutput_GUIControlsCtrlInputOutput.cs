/*
 * Builds and edits the signal side of a scenario editor. The input block's signal list is turned
 * into tree-grid nodes, and the node kind is chosen from the type of each signal's referenced
 * element. Checking a node can open configuration dialogs for certain element kinds and write the
 * chosen values back into the signal's mask element. Deleting signals or actions, or adding a
 * scenario, changes the shared inputBlock and then rebuilds the affected trees and logs the
 * change. Button and menu availability follows the row counts of the two grids.
 */
#pragma warning disable 1591
namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Quasaren.Common;
    using Quasaren.Common.Enums.InputOutput;
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Interfaces.Devices;
    using Quasaren.Common.Interfaces.Devices.Alarm;
    using Quasaren.Common.Interfaces.InputOutput;
    using Quasaren.Forms;
    using Quasaren.Forms.NBase_GUI.Forms;
    using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
    using Quasaren.InputOutputModule.InputOutput_GUI.Forms;
    using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
    using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
    using Quasaren.OutputManagement.AlvoLor;

    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {
        /// <summary>
        /// Wraps the signal in an IOSystemNode and attaches it under root, or at the grid's top
        /// level when root is null. It then fills the node's children from the signal's KeyList and
        /// returns the node so the caller can reuse it as a parent.
        /// </summary>
        private TreeGridNode AddSystemEventNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new IOSystemNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern as AddSystemEventNode, but with a SleeperEventsNode.
        /// </summary>
        private TreeGridNode AddSleeperEventNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new SleeperEventsNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing a RecordingsEventsNode for recordings-related
        /// signals.
        /// </summary>
        private TreeGridNode AddRecordingsEventsNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new RecordingsEventsNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing an ActionRecordStatusInfoNode.
        /// </summary>
        private TreeGridNode AddRecordInfoStatusNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new ActionRecordStatusInfoNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing an ActionCounterEventNode.
        /// </summary>
        private TreeGridNode AddCounterEventNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new ActionCounterEventNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing a StreamSupervisorEventNode.
        /// </summary>
        private TreeGridNode AddStreamSupervisorEventNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new StreamSupervisorEventNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing a PosSystemNode for a POS engine list signal.
        /// </summary>
        private TreeGridNode AddPosNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new PosSystemNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Same attach-then-fill pattern, producing a PosSystemEngineNode for a single POS engine
        /// signal.
        /// </summary>
        private TreeGridNode AddPosEngineNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new PosSystemEngineNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }

            return node;
        }

        /// <summary>
        /// Unlike its siblings, this returns nothing, because camera nodes are only ever children.
        /// BuildSignalNodes2 passes the most recent top-level source node as root.
        /// </summary>
        private void AddCameraNode(InputOutputEngine.InputsSignal _signal, TreeGridNode root)
        {
            var node = new IOCameraNode(_signal, treeGridView_signals);
            if (null != node)
            {
                if (null != root)
                {
                    root.Nodes.Add(node);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(node);
                }

                AddSubNodes(_signal.KeyList, node);
            }
        }

        /// <summary>
        /// Walks the input block's signals in list order and picks one node builder for each signal
        /// by testing its RefElement against a chain of types. The first match wins, so the order
        /// of the tests decides the node kind when an element implements several interfaces; for
        /// example, IPosEngineList is tried before IPosEngine. Signals matching no test are
        /// skipped. Afterwards the last selected row is restored when it still exists, and the
        /// remove-signal controls follow the row count.
        /// </summary>
        private void BuildSignalNodes2()
        {
            if (inputBlock != null)
            {
                try
                {
                    // Holds the most recent top-level node, which later central-device and camera
                    // signals are attached beneath. Until a top-level node is built it is a fresh
                    // node that has not been added to the grid, so the list order (source before
                    // its cameras) decides where children land.
                    var newSystemSourceNode = new TreeGridNode();
                    for (int i = 0; i < inputBlock.InputActionList.Count; i++)
                    {
                        if (inputBlock.InputActionList[i].RefElement is IPosEngineList)
                        {
                            newSystemSourceNode = AddPosNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IPosEngine)
                        {
                            newSystemSourceNode = AddPosEngineNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IRecorderInfo && inputBlock.InputActionList[i].RefElement is InputOutputEngine.ActionRecordInfo)
                        {
                            newSystemSourceNode = AddRecordInfoStatusNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IActionCounterNodeEngine)
                        {
                            newSystemSourceNode = AddCounterEventNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IStreamSupervisorsNodeEngine)
                        {
                            newSystemSourceNode = AddStreamSupervisorEventNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is ISleeper)
                        {
                            newSystemSourceNode = AddSleeperEventNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IRecordingsEvents)
                        {
                            newSystemSourceNode = AddRecordingsEventsNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IQuasarenRoot)
                        {
                            newSystemSourceNode = AddSystemEventNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IDeviceSystem)
                        {
                            // System-level devices become top-level nodes and replace the current
                            // parent for the entries that follow.
                            newSystemSourceNode = AddDeviceNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IDeviceCentral)
                        {
                            // A central device goes under the current parent and does not replace
                            // it, so several centrals after one system device share that device as
                            // parent.
                            AddDeviceNode(inputBlock.InputActionList[i], newSystemSourceNode);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is IDevice)
                        {
                            newSystemSourceNode = AddDeviceNode(inputBlock.InputActionList[i], null);
                        }
                        else if (inputBlock.InputActionList[i].RefElement is ICamera)
                        {
                            // Cameras likewise attach under the current parent without becoming
                            // it. Consecutive cameras therefore all hang off the same source node.
                            AddCameraNode(inputBlock.InputActionList[i], newSystemSourceNode);
                        }
                    }
                    // -1 marks "no previous selection". The index is only reapplied when it is
                    // still within the rebuilt row count; for example, an index of 3 with only 2
                    // rows left is ignored.
                    if (lastSelectedSignalIndex != -1)
                    {
                        if (treeGridView_signals.Rows.Count > lastSelectedSignalIndex)
                        {
                            if (treeGridView_signals.Rows[lastSelectedSignalIndex] != null)
                            {
                                treeGridView_signals.DeselectAll();
                                // ReSharper disable once PossibleNullReferenceException
                                treeGridView_signals.Rows[lastSelectedSignalIndex].Selected = true;
                            }
                        }
                    }

                    // An empty grid leaves nothing to select, so the stored index is cleared for
                    // the next rebuild.
                    if (treeGridView_signals.Rows.Count < 1)
                    {
                        lastSelectedSignalIndex = -1;
                    }
                }
                catch (Exception e)
                {
                    // Any failure while building is logged and swallowed. The grid may keep
                    // whatever nodes were added before the exception.
                    Root.LogSystemObject.AddLogException("CtrlInputOutput: function " + e.TargetSite + "\n" + e);
                }
            }

            // Runs whether or not inputBlock is null or an exception occurred, so the
            // remove-signal button and menu item always match the actual rows.
            EnableDisableSignalElements((treeGridView_signals.Rows.Count > 0));
        }

        /// <summary>
        /// Clears first because BuildSignalNodes2 only appends nodes; without the clear every
        /// rebuild would duplicate the tree.
        /// </summary>
        private void RebuildSignalNodes()
        {
            treeGridView_signals.Nodes.Clear();

            BuildSignalNodes2();
        }

        /// <summary>
        /// Sets the check state of a node and all of its descendants, depth first. For each node
        /// the per-kind handlers run after the check is set, so a handler such as
        /// SetStreamSupervisorEvent can reset it. Most handlers only act when value is true, so
        /// checking a parent may open one modal dialog per matching descendant, one after another,
        /// while unchecking opens none. A null node is ignored.
        /// </summary>
        private void CheckSubNodes(TreeGridNode node, bool value)
        {
            if (null == node)
            {
                return;
            }

            var nodeCheckInterface = node as INodeCheck;
            if (nodeCheckInterface != null)
            {
                nodeCheckInterface.Check = value;
            }

            SetPosEvents(node, value);

            // Both of these handlers also return early on false themselves; this guard only skips
            // the calls.
            if (value)
            {
                SetActionCounterEvents(node, value);
                SetObjectCounterAndTrafficEvents(node, value);
            }

            SetRecordingsEvents(node, value);

            SetStreamSupervisorEvent(node, value);
            SetUserLoggedIn(node, value);
            SetUserLoggedOut(node, value);

            // Leaf nodes end the recursion here.
            if (node.Nodes.Count < 1)
            {
                return;
            }

            foreach (TreeGridNode subNode in node.Nodes)
            {
                CheckSubNodes(subNode, value);
            }
        }

        /// <summary>
        /// When a LoginOk signal is being checked, lets the user choose which user name the signal
        /// applies to. The dialog starts from the current name, and only OK stores the new one, so
        /// Cancel keeps the existing value. BaseRef must implement IMaskInputLoginOk whenever its
        /// RefElement is LoginOk, or the cast throws.
        /// </summary>
        private void SetUserLoggedIn(TreeGridNode node, bool value)
        {
            var ioInputElementNode = node as IOInputElementNode;
            if (ioInputElementNode != null)
            {
                // ReSharper disable once RedundantCast
                if (value && (ioInputElementNode.BaseRef.RefElement as Quasaren.Root.QuasarenRoot.LoginOk) != null)
                {
                    var maskElement = (InputOutputEngine.Interfaces.Mask.IMaskInputLoginOk)ioInputElementNode.BaseRef;
                    using (UserSelectForm fr = new UserSelectForm(maskElement.UserName))
                    {
                        if (fr.ShowDialog() == DialogResult.OK)
                        {
                            maskElement.UserName = fr.UserName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logged-out counterpart of SetUserLoggedIn. The same OK-only update applies, but BaseRef
        /// is cast to the concrete logged-out mask element type.
        /// </summary>
        private void SetUserLoggedOut(TreeGridNode node, bool value)
        {
            var ioInputElementNode = node as IOInputElementNode;
            if (ioInputElementNode != null)
            {
                // ReSharper disable once RedundantCast
                if (value && (ioInputElementNode.BaseRef.RefElement as Quasaren.Root.QuasarenRoot.UserLoggedOut) != null)
                {
                    var maskElement = (InputOutputEngine.Elements.MaskElement_InputSignal_UserLoggedOut)ioInputElementNode.BaseRef;
                    using (UserSelectForm fr = new UserSelectForm(maskElement.UserName))
                    {
                        if (fr.ShowDialog() == DialogResult.OK)
                        {
                            maskElement.UserName = fr.UserName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a checked node whose element is a Pos, builds a POS event configuration form for the
        /// current block. The form is only shown when the node's mask element is
        /// MaskElementInputPos, and its dialog result is not examined here.
        /// </summary>
        private void SetPosEvents(TreeGridNode node, bool value)
        {
            if (node is IOInputElementNode)
            {
                if (value)
                {
                    var ioInputElementNode = node as IOInputElementNode;

                    // ReSharper disable once RedundantCast
                    if ((ioInputElementNode.BaseRef.RefElement as Pos.Pos) != null)
                    {
                        PosEventConfig posEventConfig = new PosEventConfig((Pos.Pos)ioInputElementNode.BaseRef.RefElement, InputBlock.BlockId);
                        posEventConfig.Height += 17;

                        // ReSharper disable once RedundantCast
                        if ((ioInputElementNode.BaseRef as InputOutputEngine.Elements.MaskElementInputPos) != null)
                        {
                            posEventConfig.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a checked node whose element is an ActionCounter, builds its event configuration
        /// form for the current block. The form is shown only when the mask element is
        /// MaskElementInputActionCounter, and the dialog result is ignored.
        /// </summary>
        private void SetActionCounterEvents(TreeGridNode node, bool value)
        {
            if (!value)
            {
                return;
            }

            if (node is IOInputElementNode)
            {
                var ioInputElementNode = node as IOInputElementNode;
                IInputBaseElement actionCounterRefElement = ioInputElementNode.BaseRef.RefElement;

                // ReSharper disable once RedundantCast
                if ((actionCounterRefElement as InputOutputCommon.Counters.ActionCounter) != null)
                {
                    ActionCounterEventConfig actionCounterEventConfig = new ActionCounterEventConfig((InputOutputCommon.Counters.ActionCounter)actionCounterRefElement, InputBlock.BlockId);

                    // ReSharper disable once RedundantCast
                    if ((ioInputElementNode.BaseRef as InputOutputEngine.Elements.MaskElementInputActionCounter) != null)
                    {
                        actionCounterEventConfig.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Handles two recording alert kinds in separate, independent blocks: length alerts and gap
        /// alerts. Each opens a dialog seeded with the mask element's current Configuration and
        /// replaces it only when the dialog returns OK. A node matches at most one of the two
        /// element types.
        /// </summary>
        private void SetRecordingsEvents(TreeGridNode node, bool value)
        {
            if (node is IOInputElementNode)
            {
                var ioInputElementNode = node as IOInputElementNode;
                if (value)
                {
                    // ReSharper disable once RedundantCast
                    if ((ioInputElementNode.BaseRef.RefElement as Quasaren.Common.RecordingsEvents.RecordingsLengthAlert) != null)
                    {
                        var maskElement = (InputOutputEngine.Elements.MaskElementInputRecordingsLengthAlert)ioInputElementNode.BaseRef;

                        using (RecordingsLengthConfig config = new RecordingsLengthConfig(maskElement.Configuration))
                        {
                            if (DialogResult.OK == config.ShowDialog())
                            {
                                maskElement.Configuration = config.RecordingsLengthAlertConfiguration;
                            }
                        }
                    }
                }
            }

            if (node is IOInputElementNode)
            {
                var ioInputElementNode = node as IOInputElementNode;
                if (value)
                {
                    // ReSharper disable once RedundantCast
                    if ((ioInputElementNode.BaseRef.RefElement as Quasaren.Common.RecordingsEvents.RecordingsGapAlert) != null)
                    {
                        var maskElement = (InputOutputEngine.Elements.MaskElementInputRecordingsGapAlert)ioInputElementNode.BaseRef;

                        using (RecordingsGapConfig config = new RecordingsGapConfig(maskElement.Configuration))
                        {
                            if (DialogResult.OK == config.ShowDialog())
                            {
                                maskElement.Configuration = config.RecordingsGapAlertConfiguration;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For checked analytics signals, the data type reported by the element selects the dialog.
        /// Area object counters edit both the object type and the move direction, while region
        /// statistics edit only the object type. The null-conditional call gives a null type for
        /// non-analytics elements, which matches neither branch. The control's values are copied
        /// back after the dialog closes, whichever button closed it.
        /// </summary>
        private void SetObjectCounterAndTrafficEvents(TreeGridNode node, bool value)
        {
            if (!value)
            {
                return;
            }

            if (node is IOInputElementNode)
            {
                var ioInputElementNode = node as IOInputElementNode;

                // ReSharper disable once RedundantCast
                var mask = ioInputElementNode.BaseRef.RefElement as Quasaren.Common.Interfaces.InputOutput.IInput_Analytics;

                Type amType = mask?.GetTypeOfData();
                if (amType == typeof(Quasaren.Common.VssCommon.VideoEvents.Data.AreaObjectCounters))
                {
                    // ReSharper disable once RedundantCast
                    var maskElement = ioInputElementNode.BaseRef as InputOutputEngine.Elements.MaskElementInputAnalytics;
                    if (maskElement != null)
                    {
                        var stack = new Controls.Config.CtrlRegionStatisticsOrCountersVca(maskElement.VcaObjectType, maskElement.VcaMoveDirection);

                        // The dialog is modal, so the reads below see the values left in the
                        // control after the user closes it.
                        new global::Quasaren.Forms.FenvaZa.FormControlDisplay(stack, Quasaren.Common.Static.StaticTexts.text_configuration, global::Quasaren.Forms.FenvaZa.FormControlDisplay.Buttons.OkCancel).ShowDialog();

                        maskElement.VcaObjectType = stack.VcaObjectType;
                        maskElement.VcaMoveDirection = stack.VcaMoveDirection;

                        // Leaves immediately after the counters case; the region-statistics branch
                        // is an else-if, so it could not run anyway.
                        return;
                    }
                }
                else if (amType == typeof(Quasaren.VssCommon.VideoEvents.Data.RegionStatistics))
                {
                    // ReSharper disable once RedundantCast
                    var maskElement = ioInputElementNode.BaseRef as InputOutputEngine.Elements.MaskElementInputAnalytics;
                    if (maskElement != null)
                    {
                        var stack = new Controls.Config.CtrlRegionStatisticsOrCountersVca(maskElement.VcaObjectType);
                        new global::Quasaren.Forms.FenvaZa.FormControlDisplay(stack, Quasaren.Common.Static.StaticTexts.text_configuration, global::Quasaren.Forms.FenvaZa.FormControlDisplay.Buttons.OkCancel).ShowDialog();

                        maskElement.VcaObjectType = stack.VcaObjectType;
                    }
                }
            }
        }

        /// <summary>
        /// For a checked stream supervisor signal, opens its event configuration. If the dialog
        /// returns Abort, the node is unchecked again, undoing the check that CheckSubNodes set
        /// just before.
        /// </summary>
        private void SetStreamSupervisorEvent(TreeGridNode node, bool value)
        {
            if (node is IOInputElementNode)
            {
                if (value)
                {
                    var ioInputElementNode = node as IOInputElementNode;

                    // ReSharper disable once RedundantCast
                    if ((ioInputElementNode.BaseRef.RefElement as InputOutputCommon.Stream.StreamSupervisor) != null)
                    {
                        StreamSupervisorEventConfig streamSupervisorEventConfig = new StreamSupervisorEventConfig((InputOutputCommon.Stream.StreamSupervisor)ioInputElementNode.BaseRef.RefElement, InputBlock.BlockId);

                        // ReSharper disable once RedundantCast
                        if ((ioInputElementNode.BaseRef as InputOutputEngine.Elements.MaskElementInputStreamSupervisor) != null)
                        {
                            if (streamSupervisorEventConfig.ShowDialog() == DialogResult.Abort)
                            {
                                var nodeCheckInterface = node as INodeCheck;
                                if (nodeCheckInterface != null)
                                {
                                    nodeCheckInterface.Check = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check-state-only variant that opens no dialogs. Only nodes whose BaseRef runtime type is
        /// exactly type (subclasses do not match) receive value. The recursion still visits every
        /// child, so matching nodes deep under non-matching parents are updated too.
        /// </summary>
        private void CheckSubNodes(TreeGridNode node, bool value, Type type)
        {
            if (null == node)
            {
                return;
            }

            var isNodeOk = node as IOInputElementNode;
            if ((isNodeOk != null) && (isNodeOk.BaseRef != null) && (isNodeOk.BaseRef.GetType() == type))
            {
                var nodeCheckInterface = node as INodeCheck;
                if (nodeCheckInterface != null)
                {
                    nodeCheckInterface.Check = value;
                }
            }

            foreach (TreeGridNode subNode in node.Nodes)
            {
                CheckSubNodes(subNode, value, type);
            }
        }

        /// <summary>
        /// Enables the signal-removal controls; callers pass whether the signal grid has rows.
        /// </summary>
        private void EnableDisableSignalElements(bool enable)
        {
            ctrlNPicture_removeSignal.Enabled = enable;
            deleteSelectednToolStripMenuItem1.Enabled = enable;
        }

        /// <summary>
        /// Enables the action-removal controls; callers pass whether the action grid has rows.
        /// </summary>
        private void EnableDisableActionElements(bool enable)
        {
            ctrlNPicture_removeAction.Enabled = enable;
            deleteSelectedActionnToolStripMenuItem.Enabled = enable;
        }

        /// <summary>
        /// Toggles the scenario-level controls together. The signal and action removal controls
        /// ignore enable and follow their grids' row counts instead, so they stay disabled on empty
        /// grids even when enable is true.
        /// </summary>
        private void EnableDisableElements(bool enable)
        {
            ctrlNPicture_addAction.Enabled = enable;
            ctrlNPicture_addSignal.Enabled = enable;
            disableInputnToolStripMenuItem.Enabled = enable;
            enableInputnToolStripMenuItem.Enabled = enable;
            cloneScenarioToolStripMenuItem.Enabled = enable;
            clearListToolStripMenuItem.Enabled = enable;
            ctrlNPicture_removeInputBlock.Enabled = enable;

            EnableDisableSignalElements((treeGridView_signals.Rows.Count > 0));
            EnableDisableActionElements((treeGridView_actions.Rows.Count > 0));
        }

        /// <summary>
        /// Collects the QuasarenId of the node and of every descendant into the shared list. Only
        /// ids above 1000 are taken. If a row and one of its ancestors are both selected, the row's
        /// id is added once for each.
        /// </summary>
        private void AddIdToRemove(TreeGridNode node, List<int> nmsidToRemove)
        {
            // ReSharper disable once SuspiciousTypeConversion.Global
            var nodeIdentity = node as INodeCheck;
            if ((null != nodeIdentity) && (nodeIdentity.QuasarenId > 1000))
            {
                nmsidToRemove.Add(nodeIdentity.QuasarenId);
            }

            if (node.Nodes.Count > 0)
            {
                foreach (TreeGridNode subNodes in node.Nodes)
                {
                    AddIdToRemove(subNodes, nmsidToRemove);
                }
            }
        }

        /// <summary>
        /// After a Yes confirmation, gathers the ids under every selected signal row, including
        /// their children, and removes those signals from the block. DeleteEvent for the block runs
        /// first. The signal and input trees are then rebuilt and the change is logged.
        /// </summary>
        private void DeleteSignal()
        {
            DialogResult res = NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_removeSelectedQuestion, Quasaren.Common.Static.StaticTexts.text_CaptionWarning, global::Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                var nmsidToRemove = new List<int>();
                foreach (TreeGridNode treeGridRow in treeGridView_signals.SelectedRows)
                {
                    AddIdToRemove(treeGridRow, nmsidToRemove);
                }

                if (InputBlock != null)
                {
                    DeleteEvent(InputBlock.BlockId);
                    inputBlock.RemoveInputSignals(nmsidToRemove);
                }

                // Uses the row count from before the rebuild; BuildSignalNodes2 sets the same
                // controls again from the new rows.
                EnableDisableSignalElements((treeGridView_signals.Rows.Count > 0));

                RebuildSignalNodes();
                RebuildInputNodes();

                AddToLogApplication(Quasaren.Common.Static.StaticTexts.text_scenarioChanged + " " + Quasaren.Common.Static.StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
            }
        }

        /// <summary>
        /// Removes the selected output actions after a Yes confirmation and does nothing when the
        /// action grid is empty. Afterwards it refreshes the block description, points the action
        /// selection at the last remaining action, rebuilds the action and input trees and logs the
        /// change.
        /// </summary>
        private void DeleteAction()
        {
            if (treeGridView_actions.RowCount < 1)
            {
                return;
            }

            DialogResult res = NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_removeSelectedQuestion, Quasaren.Common.Static.StaticTexts.text_CaptionWarning, global::Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                foreach (var treeGridRowsAction in treeGridView_actions.SelectedRows)
                {
                    var ioOutputActionNode = treeGridRowsAction as TreeGridNode as IOOutputActionNode;
                    if (ioOutputActionNode != null)
                    {
                        // Each removed open-layout action lowers the shared count of windows to
                        // open. The count is clamped at zero, for example 0 becomes -1 and is then
                        // reset to 0.
                        if (ioOutputActionNode.OutputAction.OutAction == QUASARENEventOutput.OPEN_LAYOUT)//open layout
                        {
                            AlvoLor.WindowsToOpen--;
                            if (AlvoLor.WindowsToOpen < 0)
                            {
                                AlvoLor.WindowsToOpen = 0;
                            }
                        }
                        inputBlock.OutputActions.Remove((InputOutputEngine.OutputAction)ioOutputActionNode.OutputAction);
                    }
                }
                if (inputBlock.OutputActions.OutputActionList.Count == 0)
                {
                    // Once no actions remain, the editor panel of the removed action is cleared.
                    panel_controls.Controls.Clear();
                }

                inputBlock.AddDescription();

                // Selects the last remaining action; with no actions left this gives 0 - 1 = -1,
                // the "no selection" value.
                lastSelectedActionIndex = inputBlock.OutputActions.OutputActionList.Count - 1;
                RebuildActionNodes();
                RebuildInputNodes();

                AddToLogApplication(Quasaren.Common.Static.StaticTexts.text_scenarioChanged + " " + Quasaren.Common.Static.StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
            }
        }

        /// <summary>
        /// Creates a new scenario only when the whole engine chain down to ScenarioList exists;
        /// otherwise it does nothing. With rebuild requested, the current editor panel is saved
        /// before the new block replaces inputBlock, and the input tree is rebuilt afterwards.
        /// </summary>
        private void AddScenario(bool _isRebuildNeeded)
        {
            if ((ioEngine != null) && (ioEngine.Ior != null) && (ioEngine.Ior.InputEngine != null) && (ioEngine.Ior.InputEngine.ScenarioList != null))
            {
                if (_isRebuildNeeded)
                {
                    CheckAndSave(panel_controls, true);
                }

                inputBlock = ioEngine.Ior.InputEngine.CreateScenario();

                // The flag is true only while RebuildInputNodes runs for the new row and is reset
                // right after it.
                newInputRowAdded = true;

                if (_isRebuildNeeded)
                {
                    RebuildInputNodes();
                }

                newInputRowAdded = false;

                AddToLogApplication(Quasaren.Common.Static.StaticTexts.text_scenarioAdded + " " + Quasaren.Common.Static.StaticTexts.text_scenarioName + " " + inputBlock.BlockName);
            }
        }
    }
}
