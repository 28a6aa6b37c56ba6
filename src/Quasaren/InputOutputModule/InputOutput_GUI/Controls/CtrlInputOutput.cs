/*
 * Edits the scenarios of the input/output engine in three tree grids: the input blocks
 * (scenarios), the signals of the selected block, and the output actions of that block. The
 * constructor takes the engine from Root, adds a first scenario when the list is empty, and then
 * rebuilds all three grids. Setting InputBlock rebuilds the action and signal grids. Building the
 * action grid also replaces outputBlock with the selected block's OutputActions. The static
 * CreateSignal and CreateInputSignal methods turn devices, cameras and other engine objects into
 * InputsSignal entries on a block, and dragged boxes reach the same path through AddDragNode. The
 * lastSelected*Index fields carry the selected row index across rebuilds, and each rebuild uses it
 * to reselect a row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {

        #region Fields
        private InputBlock inputBlock;

        [ToolboxItem(false)]
        public InputBlock InputBlock
        {
            get { return inputBlock; }
            set
            {
                inputBlock = value;
                // Assigning null stores the null but leaves both grids as they were. Actions are
                // rebuilt before signals, and that action rebuild also overwrites outputBlock from
                // the new block.
                if (inputBlock != null)
                {
                    RebuildActionNodes();
                    RebuildSignalNodes();
                }
            }
        }

        /// <summary>
        /// BuildActionNodes overwrites this field whenever the current inputBlock has
        /// OutputActions, so a value set through OutputBlock lasts only until the next action
        /// rebuild.
        /// </summary>
        private OutputBlock outputBlock;

        [ToolboxItem(false)]
        public OutputBlock OutputBlock
        {
            get { return outputBlock; }
            set
            {
                outputBlock = value;
            }
        }

        private Config.CtrlAttachFile ctrlAttachFile;
        private Config.CtrlCfgAvi ctrlCfgAvi;
        private global::Quasaren.Forms.FenvaZa.Controls.IO.CtrlCfgCamWithWindows ctrlCfgCam_PopupCam;
        private global::Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream ctrlCfgCam_RecordChannels;
        private global::Quasaren.Forms.FenvaZa.Controls.IO.CtrlDevices ctrlDevice_ConnectOrDisconnect;
        private Config.CtrlCfgDevOut2 ctrlCfgDevOut;
        private Config.CtrlCfgCameraScreen ctrlCfgCameraScreen;
        private Config.CtrlCfgFTP ctrlCfgFtp;
        private Config.CtrlCfgMessage ctrlCfgMessage;
        private Config.CtrlSaveRecordingsReport ctrlSaveRecordingsReport;
        private Config.CtrlCfgPTZ ctrlCfgPTZ;
        private Config.CtrlSetAudio ctrlSetAudio;
        private Config.CtrlCfgQUASARENClose ctrlSetQUASARENClose;
        private Config.CtrlCfgVcaReport ctrlVcaReport;
        private global::Quasaren.Forms.FenvaZa.Controls.ControlBase ctrlBase;
        private Config.CtrlUserSelect ctrlUserSelect;
        private Config.CtrlCfgQUASARENRestart ctrlSetQuasarenRestart;
        private Config.CtrlHighlightAndSoundCfg ctrlHighLightAndSound;
        private Config.CtrlCfgCounterOutputEvent ctrlCfgCounterOutputEvent;
        private Config.CtrlAdvancedNotificator ctrlAdvancedNotificator;

        /// <summary>
        /// Filled in the constructor with an 'as' cast, so it is null when Root.InputOutputEngine
        /// is of another type; BuildInputNodes checks for that null before reading it.
        /// </summary>
        private InputOutputEngine.InputOutputEngine ioEngine;

        /// <summary>
        /// When true, BuildInputNodes selects the last input row instead of restoring
        /// lastSelectedInputIndex.
        /// </summary>
        private bool newInputRowAdded;
        private bool inputCellClicked;
        
       

        private bool leftMouseButtonDown;
        #endregion

        #region Controls

        private IContainer components = null;

        private Panel panel_outputTop;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addAction;

        private SplitContainer splitCont_bottom;

        private Panel panel_inputTop;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addSignal;
        private global::Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;

        private Panel panel_addRemoveInputsButton;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeInputBlock;

        private Label label1;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addInputBlock;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeAction;

        private Label label3;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeSignal;

        private Label label2;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_signals;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_actions;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_inputBlocks;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem deleteSelectednToolStripMenuItem1;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator1;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;

        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu_actions;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu_inputs;

        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem enableInputnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem disableInputnToolStripMenuItem;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex ColId;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn ColActionName;
        private Label label_actionName;
        private Label label_signalName;
        private Label label_inputListName;
        private SplitContainer splitCont_IO;
        private Panel panel_actionParameters;
        private Label label_actionParameters;
        private Panel panel_controls;
        private ToolStripMenuItem cloneScenarioToolStripMenuItem;
        private ToolStripMenuItem clearListToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator2;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllPartitionsAlarmnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllPartitionsTampernToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllPartitionsArmednToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllPartitionsDisarmednToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllPartitionsFaultnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllZonesAlarmnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllZonesTampernToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem checkAllZonesOpennToolStripMenuItem;
        private ToolStripMenuItem changeNameToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator3;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator4;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem disableAllScenariosnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem disableSelectedScenariosnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem enableAllScenariosnToolStripMenuItem;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex colIndex;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private DataGridViewCheckBoxColumn colCheckBox;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn colState;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex ColumnId;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn ColumnName;
        private global::Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn ColumnDescription;
        private DataGridViewComboBoxColumn Schedules;
        private DataGridViewComboBoxColumn Timers;
        private global::Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem deleteSelectedActionnToolStripMenuItem;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureScheduleEditor;
        private global::Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureTimer;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_CounterEditor;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnPeriod;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnSupervisor;
        private SplitContainer splitCont_main;
        #endregion

        public CtrlInputOutput()
        {
            // The designer controls must exist before the colour and text setup below touches
            // them.
            InitializeComponent();

            InitializeControlsColor();
            SetTexts();

            try
            {
                ioEngine = Root.InputOutputEngine as InputOutputEngine.InputOutputEngine;

                // An empty scenario list gets one scenario here, so the input grid built later has
                // a row to select.
                if (ioEngine.Ior.InputEngine.ScenarioList.Count == 0)
                {
                    AddScenario(false);
                }

                // In test mode the period button shows the analysis period with a unit, for
                // example a period of 5 gives "5 [s]", and the clone and clear menu items are
                // shown; otherwise the period button is hidden.
                if (global::Quasaren.Common.Static.Version.TestMode)
                {
                    btnPeriod.Text = ioEngine.SignalAnalysisPeriod.ToString() + " [s]";
                    cloneScenarioToolStripMenuItem.Visible = true;
                    clearListToolStripMenuItem.Visible = true;
                }
                else
                {
                    btnPeriod.Visible = false;
                }
                ctrlNPictureScheduleEditor.Visible = true;
                SetTreeGrids();
                // The Save and OK handlers are attached only when every step above has succeeded,
                // because an exception jumps straight to the catch.
                okCanceSave1.SaveClick += okCanceSave1_SaveClick;
                okCanceSave1.OkClick += okCanceSave1_OkClick;

                // The parameter panel scrolls once it is smaller than 300 by 350 pixels.
                panel_controls.AutoScrollMinSize = new Size(300, 350);

                // Runs last, after the engine is known and a first scenario may have been added.
                RebuildNodes();


            }
            catch (Exception e)
            {
                // The exception is read and dropped, so a failure at any step above skips the
                // remaining steps with no log entry, unlike RebuildInputNodes, which logs.
                _ = e.Message;

            }
        }
        /// <summary>
        /// Only the input block grid gets palette colours here; the null checks skip a style object
        /// that is missing.
        /// </summary>
        private void InitializeControlsColor()
        {
            if (treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
                treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle.SelectionBackColor = BasePalette.BlackLight;
                treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle.SelectionForeColor = BasePalette.TextLight;
            }
            if (treeGridView_inputBlocks.DefaultCellStyle != null)
            {
                treeGridView_inputBlocks.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView_inputBlocks.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                treeGridView_inputBlocks.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
                treeGridView_inputBlocks.DefaultCellStyle.ForeColor = BasePalette.TextDark;
            }

        }

        /// <summary>
        /// Saves the settings control in the parameter panel, writes the engine configuration to
        /// file, then closes the hosting form if there is one.
        /// </summary>
        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            Save();
            Root.InputOutputEngine.SaveToFile();
            // ParentForm is null when the control is not placed on a form, and then nothing is
            // closed.
            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// Saves every control in the parameter panel that implements IClose, writes the engine to
        /// file, and rebuilds the action grid from the saved block. Unlike OK, it does not call
        /// this control's own Save and does not close the form.
        /// </summary>
        private void okCanceSave1_SaveClick(object sender, EventArgs e)
        {
            foreach (Control c in panel_controls.Controls)
            {
                var control = c as IClose;
                if (control != null)
                {
                    control.Save();
                }
            }
            Root.InputOutputEngine.SaveToFile();
            RebuildActionNodes();
        }


        /// <summary>
        /// Adds to inputBlock the signals for quasarenObject in one of two modes. In the direct
        /// mode the object is added together with its immediate owner or device. In the expanded
        /// mode a device pulls in related objects: a system adds all its centrals, a central adds
        /// its owner and all of that owner's centrals, another device adds its channels, and a
        /// camera adds its device and all that device's streams. The block is sorted and described
        /// once at the end.
        /// </summary>
        public static void CreateSignal(InputBlock inputBlock, IQuasarenObject quasarenObject, bool addedFromControl)
        {

            // The modifier test is an exact equality, so Alt+Shift selects direct mode, but
            // Alt+Shift+Ctrl does not match and falls to expanded mode unless addedFromControl is
            // true. The single '|' evaluates both operands.
            if ((Control.ModifierKeys == (Keys.Alt | Keys.Shift)) | addedFromControl)
            {
                if (quasarenObject is IDevice)
                {
                    if (quasarenObject is IDeviceSystem)
                    {
                        CreateInputSignal(inputBlock, quasarenObject);
                    }
                    else
                    {
                        if (quasarenObject is IDeviceCentral)
                        {
                            var central = (IDeviceCentral)quasarenObject;
                            // The central's owner is added before the central, so a central never
                            // appears without its owning object's signal.
                            CreateInputSignal(inputBlock, central.Owner);
                            CreateInputSignal(inputBlock, (IQuasarenObject)central);
                        }
                        else
                        {
                            CreateInputSignal(inputBlock, quasarenObject);

                        }
                    }
                }


                if (quasarenObject is ICamera)
                {
                    var c = (ICamera)quasarenObject;
                    // A camera brings its parent device's signal along, added first.
                    CreateInputSignal(inputBlock, (IQuasarenObject)c.Device);
                    CreateInputSignal(inputBlock, quasarenObject);

                }

                // These type checks are repeated after the if/else, so in direct mode these
                // objects reach CreateInputSignal twice; whether the second call adds anything
                // depends on AddSignalIfNotExist.
                if (quasarenObject is IQuasarenRoot)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }

                if (quasarenObject is IPosEngineList)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }
                if (quasarenObject is IPosEngine)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }

                if (quasarenObject is ISleeper)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }
                if (quasarenObject is IRecordingsEvents)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }

                if (quasarenObject is IActionCounterNodeEngine)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }

                // Both the interface and the concrete ActionRecordInfo type are required; another
                // IRecorderInfo implementation adds no signal.
                if (quasarenObject is IRecorderInfo && quasarenObject is ActionRecordInfo)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }

                if (quasarenObject is IStreamSupervisorsNodeEngine)
                {
                    CreateInputSignal(inputBlock, quasarenObject);
                }
            }
            else
            {
                // Expanded mode, which is also the path taken for dropped drag boxes unless
                // Alt+Shift is held.
                if (quasarenObject is IDevice)
                {
                    if (quasarenObject is IDeviceSystem)
                    {
                        CreateInputSignal(inputBlock, quasarenObject);
                        foreach (IDeviceCentral o in ((IDeviceSystem)quasarenObject).CentralList)
                        {
                            CreateInputSignal(inputBlock, (IQuasarenObject)o);
                        }
                    }
                    else
                    {
                        if (quasarenObject is IDeviceCentral)
                        {
                            var central = (IDeviceCentral)quasarenObject;
                            CreateInputSignal(inputBlock, central.Owner);
                            // The owner is cast to IDeviceSystem here. The first branch uses it
                            // only as an IQuasarenObject.
                            foreach (IDeviceCentral o in ((IDeviceSystem)central.Owner).CentralList)
                            {
                                CreateInputSignal(inputBlock, (IQuasarenObject)o);
                            }
                        }
                        else
                        {
                            CreateInputSignal(inputBlock, quasarenObject);
                            // A device that is neither a system nor a central adds one signal for
                            // each of its channels after its own signal.
                            foreach (ICamera o in ((IDevice)quasarenObject).Channels)
                            {
                                CreateInputSignal(inputBlock, o);
                            }
                        }
                    }
                }



                if (quasarenObject is ICamera)
                {
                    var c = (ICamera)quasarenObject;
                    CreateInputSignal(inputBlock, (IQuasarenObject)c.Device);
                    // Iterates the streams of the camera's device, so dropping one camera also
                    // adds the device's other streams.
                    foreach (ICamera o in c.Device.Streams)
                    {
                        CreateInputSignal(inputBlock, o);
                    }

                }
            }
            // These checks run in both modes, after the device and camera handling.
            if (quasarenObject is IQuasarenRoot)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            if (quasarenObject is IPosEngineList)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }
            if (quasarenObject is IPosEngine)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            if (quasarenObject is ISleeper)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }
            if (quasarenObject is IRecordingsEvents)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            if (quasarenObject is IActionCounterNodeEngine)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            if (quasarenObject is IRecorderInfo && quasarenObject is ActionRecordInfo)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            if (quasarenObject is IStreamSupervisorsNodeEngine)
            {
                CreateInputSignal(inputBlock, quasarenObject);
            }

            // Sorting and the description update run once, after all signals of this call have
            // been added, whatever mode was taken.
            SortSignals(inputBlock);
            inputBlock.AddDescription();
        }


        /// <summary>
        /// Wraps quasarenObject in a new signal joined with AND and not negated, and hands it to
        /// AddSignalIfNotExist. A null block makes the call do nothing.
        /// </summary>
        public static void CreateInputSignal(InputBlock inputBlock, IQuasarenObject quasarenObject)
        {

            if (inputBlock != null)
            {
                var sig = new InputsSignal(quasarenObject);
                sig.LogOperation = InputOutputEngine.Enums.LogicalOperation.AND;
                sig.SignalIsNegation = false;
                inputBlock.AddSignalIfNotExist(inputBlock, sig);
            }
        }

        #region TreeGrid
        /// <summary>
        /// -1 means no remembered row. The indexes are row positions, not objects, so after rows
        /// are added, removed or reordered the same index can point at a different item.
        /// </summary>
        private int lastSelectedInputIndex = -1;
        private int lastSelectedSignalIndex = -1;
        private int lastSelectedActionIndex = -1;

        /// <summary>
        /// Inputs are rebuilt first, and BuildInputNodes may call SetInputBlock for the selected
        /// row before the signal and action grids are rebuilt from the current block.
        /// </summary>
        private void RebuildNodes()
        {
            RebuildInputNodes();
            RebuildSignalNodes();
            RebuildActionNodes();
        }
        /// <summary>
        /// The node's enabled state copies the block's Enabled flag. A null root places the node at
        /// the top level of the input grid.
        /// </summary>
        private void AddInputNode(InputBlock inputBlock, TreeGridNode root)
        {
            var n = new IOInputBlockNode(inputBlock, treeGridView_inputBlocks);
            n.Enabled = inputBlock.Enabled;
            if (root != null)
            {
                root.Nodes.Add(n);
            }
            else
            {
                treeGridView_inputBlocks.Nodes.Add(n);
            }
        }
        /// <summary>
        /// Fills the input grid from the engine's scenario list and then selects a row. When
        /// newInputRowAdded is set, the last row is chosen, for example index 3 of four rows.
        /// Otherwise a first build picks row 0 and later builds reuse lastSelectedInputIndex. If
        /// that index is past the end, for example 5 with three rows, no row is selected and
        /// SetInputBlock is not called.
        /// </summary>
        private void BuildInputNodes()
        {
            if (ioEngine != null)
            {
                if (ioEngine.Ior != null && ioEngine.Ior.InputEngine != null)
                {
                    lock (treeGridView_inputBlocks)
                    {
                        foreach (InputBlock c in ioEngine.Ior.InputEngine.ScenarioList)
                        {
                            AddInputNode(c, null);
                        }
                        // Input-related elements are enabled only when the grid has at least one
                        // row.
                        EnableDisableElements(treeGridView_inputBlocks.Rows.Count > 0);
                    }
                }

                // This selection step is outside the Ior null check, so it runs even when no
                // scenario rows were added.
                if (newInputRowAdded)
                {
                    treeGridView_inputBlocks.DeselectAll();
                    lastSelectedInputIndex = treeGridView_inputBlocks.Rows.Count - 1;
                    treeGridView_inputBlocks.Rows[lastSelectedInputIndex].Selected = true;
                    SetInputBlock();
                }
                else
                {

                    if (treeGridView_inputBlocks.Rows.Count >= 1 && lastSelectedInputIndex == -1)
                    {
                        lastSelectedInputIndex = 0;
                    }


                    if (lastSelectedInputIndex != -1)
                    {
                        if (treeGridView_inputBlocks.Rows.Count > lastSelectedInputIndex)
                        {
                            if (treeGridView_inputBlocks.Rows[lastSelectedInputIndex] != null)
                            {
                                treeGridView_inputBlocks.DeselectAll();
                                treeGridView_inputBlocks.Rows[lastSelectedInputIndex].Selected = true;
                                SetInputBlock();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears and refills the input grid. Any exception is logged through Root.LogException,
        /// and the grid keeps whatever rows were added before the failure.
        /// </summary>
        private void RebuildInputNodes()
        {
            try
            {
                treeGridView_inputBlocks.Nodes.Clear();
                BuildInputNodes();
            }
            catch (Exception ex) { Root.LogException(ex); }
        }
        /// <summary>
        /// The row text is the translated name of the action's OutAction value. A null root places
        /// the node at the top level of the action grid.
        /// </summary>
        private void AddActionNode(OutputAction outputAction, TreeGridNode root)
        {
            lock (treeGridView_actions)
            {
                string data = global::Quasaren.Common.Static.EnumsTranslator.Translate_QUASARENEventOutput(outputAction.OutAction);

                var n = new IOOutputActionNode(outputAction, data, treeGridView_actions, false);
                if (root != null)
                {
                    root.Nodes.Add(n);
                }
                else
                {
                    treeGridView_actions.Nodes.Add(n);
                }
            }
        }
        /// <summary>
        /// Takes outputBlock from the current block, with a cast that throws when OutputActions is
        /// not an OutputBlock, and adds one row per action. It then restores the selection. A
        /// remembered -1 becomes 0 when rows exist, and an index in range is reselected. An index
        /// past the end, for example 4 with two rows left after a delete, falls back to row 0. With
        /// no rows at all, the parameter panel is cleaned. SetActionRow receives the chosen index
        /// each time a row is selected.
        /// </summary>
        private void BuildActionNodes()
        {
            if (inputBlock != null && inputBlock.OutputActions != null)
            {
                outputBlock = (OutputBlock)inputBlock.OutputActions;

                foreach (var outAction in outputBlock.OutputActionList)
                {
                    AddActionNode((OutputAction)outAction, null);
                }

                if ((treeGridView_actions.Rows.Count >= 1) && (lastSelectedActionIndex == -1))
                {
                    lastSelectedActionIndex = 0;
                }

                if (lastSelectedActionIndex != -1)
                {

                    if (treeGridView_actions.Rows.Count > lastSelectedActionIndex)
                    {
                        treeGridView_actions.DeselectAll();
                        treeGridView_actions.Rows[lastSelectedActionIndex].Selected = true;
                        SetActionRow(lastSelectedActionIndex);
                    }
                    else
                    {
                        if (treeGridView_actions.Rows.Count > 0)
                        {
                            if (lastSelectedActionIndex >= treeGridView_actions.Rows.Count) lastSelectedActionIndex = 0;
                            treeGridView_actions.DeselectAll();
                            treeGridView_actions.Rows[lastSelectedActionIndex].Selected = true;
                            SetActionRow(lastSelectedActionIndex);
                        }
                        else
                        {
                            CleanActionParametersControl();
                        }
                    }
                }
            }
            // Runs even when there is no current block, so an empty action grid always leaves the
            // action elements disabled.
            EnableDisableActionElements(treeGridView_actions.Rows.Count > 0);
        }
        private void RebuildActionNodes()
        {
            // Unlike RebuildInputNodes, there is no try/catch here, so exceptions from building
            // reach the caller.
            treeGridView_actions.Nodes.Clear();
            BuildActionNodes();

        }

        /// <summary>
        /// Turns the items of a device or camera drag box into signals of the current block through
        /// CreateSignal in expanded mode (addedFromControl false). Then it rebuilds the input and
        /// signal grids; the action grid is not rebuilt.
        /// </summary>
        private void AddDragNode(DragBox dragBox, TreeGridNode root = null)
        {
            var _dbox = dragBox as DeviceDragBox;
            if (_dbox != null)
            {
                foreach (IDevice o in _dbox.Items)
                {
                    CreateSignal(inputBlock, o, false);
                }
            }
            var cbox = dragBox as CameraDragBox;
            if (cbox != null)
            {
                foreach (ICamera o in cbox.Items)
                {
                    CreateSignal(inputBlock, o, false);
                }
            }

            RebuildInputNodes();
            RebuildSignalNodes();

        }

        /// <summary>
        /// Recursively adds the mask entries of keyList under _parent. Leaf elements become element
        /// nodes, and element lists become list nodes filled by recursion. A list node is attached
        /// only if it ended up with children, so a list holding only empty lists adds nothing.
        /// Entries of any other type are skipped.
        /// </summary>
        private void AddSubNodes(Dictionary<int, IMaskInputBase> keyList, TreeGridNode _parent)
        {
            foreach (KeyValuePair<int, IMaskInputBase> k in keyList)
            {
                var element = k.Value as MaskElementInputElement;
                if (element != null)
                {
                    // A leaf inherits the QuasarenId of its parent node when the parent implements
                    // INodeCheck. Otherwise the id is left unset.
                    var ctrl = _parent as INodeCheck;
                    var n = new IOInputElementNode(element, treeGridView_signals);
                    if (ctrl != null)
                    {
                        n.QuasarenId = ctrl.QuasarenId;
                    }
                    _parent.Nodes.Add(n);
                }

                var elementList = k.Value as MaskElementInputElementList;
                if (elementList != null)
                {
                    // The child nodes are added before the node is attached, because the child
                    // count decides whether it is attached at all.
                    var newNode = new IOInputsElementNode(elementList, treeGridView_signals);
                    AddSubNodes(elementList.KeyList, newNode);
                    if (newNode.Nodes.Count > 0)
                    {
                        _parent.Nodes.Add(newNode);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the device node for _signal at the top level or under root, fills it from the
        /// signal's KeyList through AddSubNodes, and returns it.
        /// </summary>
        private TreeGridNode AddDeviceNode(InputsSignal _signal, TreeGridNode root)
        {
            IODeviceNode n = new IODeviceNode(_signal, treeGridView_signals);
            if (n != null)
            {
                if (root != null)
                {
                    root.Nodes.Add(n);
                }
                else
                {
                    treeGridView_signals.Nodes.Add(n);
                }
                AddSubNodes(_signal.KeyList, n);
            }
            return n;
        }
        #endregion
    }
}
