/*
 * Lists the available output actions in a tree grid and adds the ones the user selects to an input
 * block. Assigning a non-null InputBlock fills the grid's top level with one node per action,
 * sorted by name. A double-click on a cell adds the selected rows and closes the parent form. Save
 * adds the selection only if no double-click has done so already; the doubleClick field is the
 * state these two paths share. Filling and adding both act only when Root.InputOutputEngine is the
 * concrete InputOutputEngine type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Nodes;
using Quasaren.OutputManagement.AlvoLor;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public class CtrlAddAction : NBaseControl, ISetTexts, IClose, ISave
    {
        #region Filds
        /// <summary>
        /// Target block for AddAction; while it is null, AddAction does nothing and the grid is not
        /// filled.
        /// </summary>
        InputBlock inputBlock;
        /// <summary>
        /// Replaced for each enum value in AddNode, so after filling it holds the last action
        /// created.
        /// </summary>
        IOutputAction outputAction;
        /// <summary>
        /// Set by the double-click handler and never cleared, so every later Save on this instance
        /// skips AddAction.
        /// </summary>
        bool doubleClick;

        private System.ComponentModel.IContainer components = null;
        private TreeGridView treeGridView1;
        private OKCanceSave okCanceSave1;
        private TreeGridColumnIndex colId;
        private TreeGridTextBoxColumn colName;
        private DataGridViewCheckBoxColumn colCheckBox;
        #endregion

        #region Constructors

        public CtrlAddAction()
        {
            InitializeComponent();
            // Restates the palette colours after InitializeComponent; the null checks guard the
            // two style objects before their colours are set.
            okCanceSave1.BackColor = BasePalette.Transparent;
            treeGridView1.BackgroundColor = BasePalette.GrayLight;
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                treeGridView1.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }
            // Index 2 is colCheckBox, the third column in InitializeComponent's AddRange order;
            // this shows it first, and changing the AddRange order changes which column moves.
            treeGridView1.Columns[2].DisplayIndex = 0;
        }
                
        #endregion

        #region Properties

        /// <summary>
        /// Input block
        /// </summary>
        public InputBlock InputBlock
        {
            get { return inputBlock; }
            // AddNode does not clear the grid first, so each non-null assignment adds a further
            // set of top-level nodes after any already there.
            set
            {
                this.inputBlock = value;

                //Fill input output tree
                if (inputBlock != null)
                {                    
                    AddNode(null);                    
                }
            }
        }

        /// <summary>
        /// Gives the host the button bar, which InitializeComponent makes invisible by default.
        /// </summary>
        public OKCanceSave OkCancelSave
        {
            get
            {
                return okCanceSave1;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Add output action nodes to tree grid view
        /// </summary>
        /// <param name="root">parent node, or null for the top level</param>
        void AddNode(TreeGridNode root)
        {
            
            // Locks on the grid instance, so AddNode calls that take the same lock run one at a
            // time.
            lock (treeGridView1)
            {
                Quasaren.Common.Interfaces.InputOutput.Engine.IInputOutputEngine inputOutputEngine = Root.InputOutputEngine;

                // For any other engine type no nodes are added, but the sort below still runs.
                if (inputOutputEngine is InputOutputEngine.InputOutputEngine)
                {                  
                    string translatingToken = "";                    
                    #region Add output scenario nodes

                    // Takes every action (each once: the enum holds other spellings of the same
                    // values) except RecClientScheduleEventAction; the list order
                    // does not matter, since the sort below reorders it.
                    List<QUASARENEventOutput> allActionsList = Enum.GetValues(typeof(QUASARENEventOutput)).Cast<QUASARENEventOutput>().Distinct().ToList<QUASARENEventOutput>();
                    allActionsList.Remove(QUASARENEventOutput.RecClientScheduleEventAction);
                    
                    foreach (var QUASARENEventOutput in allActionsList)
                    {
                        // In client mode ClientNotRespondEventAction is left out; otherwise every
                        // remaining value gets a node.
                        if (!Root.IsClientMode || QUASARENEventOutput != QUASARENEventOutput.ClientNotRespondEventAction)
                        {
                            translatingToken = EnumsTranslator.Translate_QUASARENEventOutput(QUASARENEventOutput);

                            // Each node gets its own new OutputAction, and AddAction later adds
                            // that same instance to the block.
                            outputAction = new OutputAction(QUASARENEventOutput);

                            // A null root puts the node at the grid's top level; otherwise it
                            // becomes a child of root. The setter only calls with null.
                            if (root != null)
                            {
                                IOOutputActionNode treeNode = new IOOutputActionNode(outputAction, translatingToken, treeGridView1, true);

                                root.Nodes.Add(treeNode);
                            }
                            else
                            {
                                IOOutputActionNode treeNode = new IOOutputActionNode(outputAction, translatingToken, treeGridView1, true);
                                treeGridView1.Nodes.Add(treeNode);
                            }
                        }
                    }
                    #endregion
                }
                // Orders the nodes ascending by the translated text in colName, looked up by its
                // Name.
                treeGridView1.Sort(treeGridView1.Columns["colName"], ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Add selected action
        /// </summary>
        private void AddAction()
        {
            if (inputBlock != null)
            {
                Quasaren.Common.Interfaces.InputOutput.Engine.IInputOutputEngine inputOutputEngine = Root.InputOutputEngine;

                if (inputOutputEngine is InputOutputEngine.InputOutputEngine)
                {
                    //Add all selected OutputAction Nodes in treeGridView1
                    foreach (TreeGridNode node in treeGridView1.SelectedRows)
                    {
                        IOOutputActionNode ioOutputActionNode = node as IOOutputActionNode;
                        if (ioOutputActionNode != null)
                        {
                            // A block holds at most one StartScenario. The return ends the whole
                            // loop, so selected rows not yet reached are not added either, e.g.
                            // with rows [StartScenario, X] and a StartScenario already present, X
                            // is skipped.
                            if (ioOutputActionNode.OutputAction.OutAction == QUASARENEventOutput.StartScenario 
                                && inputBlock.OutputActions.OutputActionList.Exists(IOutputAction => IOutputAction.OutAction == ioOutputActionNode.OutputAction.OutAction))
                            {
                                return;                                
                            }

                            // Same one-per-block rule and early return as for StartScenario,
                            // applied to StopScenario.
                            if (ioOutputActionNode.OutputAction.OutAction == QUASARENEventOutput.StopScenario 
                                && inputBlock.OutputActions.OutputActionList.Exists(IOutputAction => IOutputAction.OutAction == ioOutputActionNode.OutputAction.OutAction))
                            {
                                return;
                            }

                            if (ioOutputActionNode.OutputAction.OutAction == QUASARENEventOutput.OpenQUASAREN)
                            {
                                // The handler's count of windows to open is raised for each
                                // OpenQUASAREN added.
                                AlvoLor.WindowsToOpen++;
                            }

                            ((OutputAction)ioOutputActionNode.OutputAction).OwnerScenario = inputBlock;
                            // Adds the node's own action instance, so adding the same node again
                            // adds the same object a second time.
                            inputBlock.OutputActions.Add(ioOutputActionNode.OutputAction);
                            // Called once after each added action.
                            inputBlock.AddDescription();
                        }
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The flag is set before adding, so a Save call made after the form closes does not add
        /// the selection a second time.
        /// </summary>
        private void treeGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            doubleClick = true;            
            AddAction();
            // ParentForm is null when the control is not hosted on a form, so this line expects a
            // host form.
            ParentForm.Close();
        }
        #endregion

        #region ISetTexts Members

        /// <summary>
        /// Set texts to controls
        /// </summary>
        public void SetTexts()
        {
        }
        #endregion

        #region ISave Members

        public bool IsChanged()
        {
            // Reports a change in every case, even when nothing is selected.
            return true;
        }

        public bool Save()
        {
            //Add selected action
            if (!doubleClick)
            {
                AddAction();
            }

            // Returns true even when AddAction stopped early at a duplicate StartScenario or
            // StopScenario.
            return true;
        }

        public bool Reset()
        {
            // Changes nothing and reports failure.
            return false;
        }

        #endregion

        /// <summary>
        /// Each read returns a new, empty TreeNode; assigned values are discarded.
        /// </summary>
        public TreeNode Node { get => new TreeNode(); set { } }

        public string GetInfoChange() => "";

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with its columns in the order colId, colName, colCheckBox. The
        /// constructor relies on that order through index 2, and the sort finds colName by its
        /// Name.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            this.okCanceSave1 = new OKCanceSave();
            this.treeGridView1 = new TreeGridView();
            this.colId = new TreeGridColumnIndex();
            this.colName = new TreeGridTextBoxColumn();
            this.colCheckBox = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = BasePalette.Transparent;
            this.okCanceSave1.CancelStatus = CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.CancelVisable = true;
            this.okCanceSave1.Dock = DockStyle.Bottom;
            this.okCanceSave1.Location = new Point(0, 450);
            this.okCanceSave1.MinimumSize = new Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.SaveVisable = false;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new Size(377, 28);
            this.okCanceSave1.TabIndex = 2;
            this.okCanceSave1.Visible = false;
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeColumns = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = BasePalette.GrayLight;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = BasePalette.BlackLight;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            headerCellStyle.ForeColor = BasePalette.TextLight;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.treeGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.ColumnHeadersVisible = false;
            this.treeGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colId,
            this.colName,
            this.colCheckBox});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = BasePalette.GrayLight;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            defaultCellStyle.ForeColor = BasePalette.TextDark;
            defaultCellStyle.SelectionBackColor = BasePalette.extra29;
            defaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = defaultCellStyle;
            this.treeGridView1.Dock = DockStyle.Fill;
            this.treeGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = Color.Black;
            this.treeGridView1.Location = new Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = false;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = false;
            this.treeGridView1.ShowLines = false;
            this.treeGridView1.Size = new Size(377, 478);
            this.treeGridView1.TabIndex = 0;
            this.treeGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.treeGridView1_CellDoubleClick);
            // 
            // colId
            // 
            this.colId.HeaderText = "Index";
            this.colId.Name = "colId";
            this.colId.Resizable = DataGridViewTriState.False;
            this.colId.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colId.Visible = false;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = DataGridViewTriState.False;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "Check";
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.Resizable = DataGridViewTriState.False;
            this.colCheckBox.Visible = false;
            this.colCheckBox.Width = 50;
            // 
            // CtrlAddAction
            // 
            this.BackColor = BasePalette.Graphite;
            this.Controls.Add(this.okCanceSave1);
            this.Controls.Add(this.treeGridView1);
            this.ForeColor = BasePalette.Gainsboro;
            this.MinimumSize = new Size(377, 478);
            this.Name = "CtrlAddAction";
            this.Size = new Size(377, 478);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
