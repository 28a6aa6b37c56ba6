/*
 * Shows a QuasarenObject hierarchy as NodeQuasaren nodes that share NodeQuasaren's static image
 * list. RebuildTree discards every node, asks the virtual BuildNTree for a new top-level array
 * from Objects, adds it and expands everything. UpdateNodes and UpdateAllChildNodes refresh
 * existing nodes in place instead of rebuilding. Drag state lives in the protected flags: entering
 * a drag sets them, and leaving or a continue-drag query clears bDragging. Most failures are
 * swallowed, so errors never reach callers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.FenvaZa.Controls
{
    [ToolboxItem(true)]
	public class NTreeView : TreeView
	{


        /// <summary>
        /// Set on drag enter and left for subclasses to read; nothing here clears it.
        /// </summary>
        protected bool bDragBegin = false;
        protected QuasarenObject objects = null;
        public event NTreeViewEventHandler ObjectSelected;

        private void NDevicesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectedNode = e.Node;
        }

        public NTreeView()
        {
            // Nodes pick their icons by index from this shared list, so the tree must use the same
            // list as the nodes.
            ImageList = NodeQuasaren.imageList;
            this.AfterSelect += new TreeViewEventHandler(NDevicesTreeView_AfterSelect);
            NodeMouseClick += new TreeNodeMouseClickEventHandler(NTreeView_NodeMouseClick);
        }

        private void NTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            
        }

        public QuasarenObject Objects
        {
            get { return objects; }
            set { objects = value; }
        }

        #region Add and Update Nodes


        public void RebuildTree()
        {
            // The lock on the control serializes overlapping rebuilds, but callers still need to
            // be on the UI thread to touch Nodes.
            lock (this)
            {
                try
                {
                    // Clearing comes before building, so a failed build leaves the tree empty
                    // instead of keeping the old nodes.
                    Nodes.Clear();
                    NodeQuasaren[] nodes = BuildNTree(objects);
                   
                    if (nodes != null)
                    {
                        // And then add the actual treenode array
                        Nodes.AddRange(nodes);
                        
                        //Expand the tree
                        ExpandAll();
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        
        /// <summary>
        /// Refreshes only top-level NodeQuasaren entries and leaves the rest to each node. Exceptions
        /// are swallowed.
        /// </summary>
        public void UpdateNodes()
        {
            try
            {
                
                    // Top-level items that are not NodeQuasaren are skipped, and an exception from
                    // one node stops the remaining ones.
                    foreach (var tmp in Nodes)
                    {
                        if (tmp is NodeQuasaren)
                        {
                            NodeQuasaren quasaren = (NodeQuasaren)tmp;
                            quasaren.UpdateNodes();
                        }
                    }
            }
            catch
            {

            }
        }
     

        public void UpdateNodes(NodeQuasaren tmp)
        {
            try
            {
                // Only this node and whatever its own UpdateNodes reaches are refreshed; failures
                // are ignored.
                tmp.UpdateNodes();
            }
            catch
            {

            }
        }

        // Recursively update the text of all child nodes
        public void UpdateAllChildNodes(NodeQuasaren root)
        {
            // Children are handled depth-first before their own text is set. A node with no Owner
            // is refreshed only when its parent's Tag is an QuasarenObject.
            if (root != null)
            {
                // The foreach casts each child to NodeQuasaren, so a plain TreeNode child throws
                // InvalidCastException and ends the walk.
                foreach (NodeQuasaren node in root.Nodes)
                {
                    if (node.Owner != null)
                    {
                        UpdateAllChildNodes(node);
                        node.UpdateText();
                    }
                    else
                    {
                        if (node.Parent != null)
                        {
                            QuasarenObject obj = node.Parent.Tag as QuasarenObject;
                            if (obj != null)
                                node.Text = node.ToString();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can produce their own node arrays. Any exception returns whatever
        /// was collected before it.
        /// </summary>
        public virtual NodeQuasaren[] BuildNTree(QuasarenObject nObject)
        {
            List<NodeQuasaren> nTree = new List<NodeQuasaren>();
            NodeQuasaren node = null;
            try
            {
                if (nObject != null)
                {
                    if (node != null)
                        nTree.Add(node);
                    foreach (object child in nObject)
                    {
                        QuasarenObject newchild = child as QuasarenObject;
                        // A child that is not an QuasarenObject becomes null, and the recursive call
                        // returns an empty array for it.
                        if (!ReferenceEquals(newchild, nObject))
                        {
                            NodeQuasaren[] arr = BuildNTree(newchild);
                            if (arr != null)
                                if (node != null)
                                    node.Nodes.AddRange(arr);
                                else nTree.AddRange(arr);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return nTree.ToArray();
        }

        #endregion

        #region Drag&Drop Functions

        /// <summary>
        /// True from drag enter until a drag leave or continue-drag query clears bDragging.
        /// </summary>
        public bool IsDraggingItem
        {
            get { return bDragging; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NTreeView
            // 
            this.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.NTreeView_AfterSelect);
            this.ResumeLayout(false);

        }

        #region Быстрые функции

        private delegate void AddRangeDelegate(TreeNode[] nodes);

        #endregion

        #endregion

        private void NTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectedNode = e.Node;
        }

        protected Rectangle rectDragging = new Rectangle(0, 0, 6, 6);
        protected bool bDragging = false;
        public event DragEventHandler DragBegin;
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // Focusing the tree on entry lets it show selection feedback during the drag.
            bDragging = true;
            bDragBegin = true;
            Focus();
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);

            bDragging = false;
        }

        /// <summary>
        /// This event fires repeatedly on the drag source, so bDragging is cleared while this tree
        /// is the source of a drag.
        /// </summary>
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            base.OnQueryContinueDrag(qcdevent);
            bDragging = false;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
        }
    }
}
