/*
 * Shows a map element hierarchy as a tree beside a ViewBaseElementViewer and keeps the two in
 * step. Setting CurrentRoot rebuilds the tree under a fixed Start node and hands the root and
 * viewer to the element, while a 500 ms timer keeps repainting the viewer. Tree clicks and
 * selections pass the node to the viewer, and an element the viewer reports gets its node selected
 * in the tree.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Map.Maps.Node;
using Timer = System.Windows.Forms.Timer;
using Quasaren.Globalizator;
using static Quasaren.Map.Maps.Common.Delegates;
using Quasaren.Map.Maps.Elements;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;

namespace Quasaren.Map.Maps.Controls
{
    public class ViewMapControl : ControlBase
    {

        BaseElements currentRoot = null;
        Quasaren.Common.Interfaces.IQuasarenRoot myRoot = null;
        BaseNode bn = null;
        private TreeNode startNode;
        private Panel panel_tree;
        private TreeView treeView_buildings;
        private Timer timer1;
        /// <summary>
        /// Raised only around the selection made in viewBaseElement_EventNewElement, so AfterSelect
        /// does not push that node back into the viewer.
        /// </summary>
        bool noAfterSelect = false;
        private System.ComponentModel.IContainer components = null;
        private ViewBaseElementViewer viewBaseElement;

        public ViewMapControl()
        {
            InitializeComponent();
            treeView_buildings.BackColor = BasePalette.GrayLight;
            treeView_buildings.ForeColor = BasePalette.TextDark;
            Globalizator.Globalizator.TranslateControls(this);
            AddNodeCity();
        }

        public void KillFormHint()
        {
            viewBaseElement.KillFormHint();
        }

        public BaseElements CurrentRoot
        {
            get
            {
                return currentRoot;
            }
            set
            {
                currentRoot = value;
                // A null root is stored, but the tree, viewer and timer are left alone, so the
                // previous tree stays on screen.
                if (currentRoot != null)
                {
                    // The tree is rebuilt before SetQuasarenRoot, so the viewer gets its root after the
                    // node selection has been set.
                    RebuildTreeGrid();
                    currentRoot.SetQuasarenRoot(myRoot, viewBaseElement);
                    timer1.Start();
                }
            }
        }
        public Quasaren.Common.Interfaces.IQuasarenRoot MyRoot
        {
            get { return myRoot; }
            set { myRoot = value; }
        }
        /// <summary>
        /// Creates the permanent Start node once, from the constructor; RebuildTreeGrid replaces
        /// only its children.
        /// </summary>
        void AddNodeCity()
        {

            startNode = new TreeNode();
            startNode.Text = "Start";
            treeView_buildings.Nodes.Add(startNode);
        }
        /// <summary>
        /// Wraps currentRoot in a new BaseNode, makes it Start's only child and selects it, which
        /// raises AfterSelect and so gives the node to the viewer; bn is kept for later element
        /// lookups.
        /// </summary>
        public void RebuildTreeGrid()
        {
            bn = new BaseNode();
            bn.Element = currentRoot;
            startNode.Nodes.Clear();
            startNode.Nodes.Add(bn);
            this.treeView_buildings.ExpandAll();
            treeView_buildings.SelectedNode = bn;


        }

        private void ViewMapControl_Load(object sender, EventArgs e)
        {
        }

        private void treeView_buildings_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (noAfterSelect) return;
            if (e.Node is Quasaren.Map.Maps.Node.BaseNode)
            {
                Quasaren.Map.Maps.Node.BaseNode node = (Quasaren.Map.Maps.Node.BaseNode)e.Node;
                viewBaseElement.Node = node;
            }
        }

        private void button_find_Click(object sender, EventArgs e)
        {
            this.currentRoot.SetQuasarenRoot(this.myRoot, viewBaseElement);
            timer1.Start();
        }

        /// <summary>
        /// The timer is enabled in InitializeComponent, so these repaints run from construction on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            viewBaseElement.InvalidatePicture();
        }

        public bool IsTreeVisable
        {
            get { return panel_tree.Visible; }
            set { panel_tree.Visible = value; }
        }

        public bool LockProportion
        {
            get { return viewBaseElement.LockProportion; }
            set { viewBaseElement.LockProportion = value; }
        }

        /// <summary>
        /// Finds the node for the reported element under the current BaseNode and selects it;
        /// nothing happens before a root is set or when no node matches.
        /// </summary>
        private void viewBaseElement_EventNewElement(BaseElements element)
        {
            if (bn != null)
            {
                Quasaren.Map.Maps.Node.BaseNode node = bn.GetElementNode(element);
                if (node != null)
                {
                    noAfterSelect = true;
                    treeView_buildings.SelectedNode = node;
                    noAfterSelect = false;
                }
            }
        }

        /// <summary>
        /// Clicking the node that is already selected raises no AfterSelect, so this handler still
        /// sends it to the viewer.
        /// </summary>
        private void treeView_buildings_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node is Quasaren.Map.Maps.Node.BaseNode)
            {
                Quasaren.Map.Maps.Node.BaseNode node = (Quasaren.Map.Maps.Node.BaseNode)e.Node;
                viewBaseElement.Node = node;
            }
        }
        internal void SelectObject(object sender, object obj)
        {
            viewBaseElement.SelectObject(sender, obj);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the tree panel left at 191 px with the viewer filling the rest, and wires the
        /// tree, timer and viewer events.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel_tree = new Panel();
            treeView_buildings = new TreeView();
            timer1 = new Timer(components);
            viewBaseElement = new ViewBaseElementViewer();
            panel_tree.SuspendLayout();
            SuspendLayout();
            // 
            // panel_tree
            // 
            panel_tree.BorderStyle = BorderStyle.FixedSingle;
            panel_tree.Controls.Add(treeView_buildings);
            panel_tree.Dock = DockStyle.Left;
            panel_tree.Location = new System.Drawing.Point(0, 0);
            panel_tree.Name = "panel_tree";
            panel_tree.Size = new System.Drawing.Size(191, 386);
            panel_tree.TabIndex = 1;
            // 
            // treeView_buildings
            // 
            treeView_buildings.BackColor = BasePalette.GrayLight;
            treeView_buildings.BorderStyle = BorderStyle.FixedSingle;
            treeView_buildings.Dock = DockStyle.Fill;
            treeView_buildings.ForeColor = BasePalette.TextDark;
            treeView_buildings.Location = new System.Drawing.Point(0, 0);
            treeView_buildings.Name = "treeView_buildings";
            treeView_buildings.Size = new System.Drawing.Size(189, 384);
            treeView_buildings.TabIndex = 5;
            treeView_buildings.AfterSelect += new TreeViewEventHandler(treeView_buildings_AfterSelect);
            treeView_buildings.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView_buildings_NodeMouseClick);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 500;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // viewBaseElement
            // 
            viewBaseElement.AutoScroll = true;
            viewBaseElement.BorderStyle = BorderStyle.FixedSingle;
            viewBaseElement.DeplyPaint = 1;
            viewBaseElement.Dock = DockStyle.Fill;
            viewBaseElement.Element = null;
            viewBaseElement.Location = new System.Drawing.Point(191, 0);
            viewBaseElement.LockProportion = false;
            viewBaseElement.Name = "viewBaseElement";
            viewBaseElement.Node = null;
            viewBaseElement.Size = new System.Drawing.Size(492, 386);
            viewBaseElement.TabIndex = 0;
            viewBaseElement.EventNewElement += new DelegateNewElement(viewBaseElement_EventNewElement);
            // 
            // ViewMapControl
            // 
            Controls.Add(viewBaseElement);
            Controls.Add(panel_tree);
            Name = "ViewMapControl";
            Size = new System.Drawing.Size(683, 386);
            Load += new System.EventHandler(ViewMapControl_Load);
            panel_tree.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
