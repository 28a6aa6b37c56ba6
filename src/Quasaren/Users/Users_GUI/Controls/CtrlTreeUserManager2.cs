using System;
using System.Windows.Forms;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Forms.NBase_GUI.Controls.Menu;

namespace Quasaren.Users.Users_GUI.Controls
{
    /// <summary>
    /// Tree of the operator groups of a user manager, each group with its users under it. Selecting
    /// a node raises EventSelectNewObject with the node (NodeQuasarenGroup or NodeQuasarenUser).
    /// </summary>
    public class CtrlTreeUserManager2 : UserControl
    {
        /// <summary>
        /// The node just selected in the tree.
        /// </summary>
        public class ObjectEventArgs : EventArgs
        {
            public object o;

            public ObjectEventArgs(object o)
            {
                this.o = o;
            }
        }

        public event EventHandler<ObjectEventArgs> EventSelectNewObject;

        private readonly TreeView tree;
        private IUserManager manager;
        private bool contextMenuVisible = true;
        private NContextMenu nContextMenu;

        public CtrlTreeUserManager2()
        {
            tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.ImageList = NodeQuasaren.imageList;
            tree.AfterSelect += tree_AfterSelect;
            Controls.Add(tree);
        }

        /// <summary>
        /// The tree of groups and users.
        /// </summary>
        public TreeView Tree
        {
            get { return tree; }
        }

        /// <summary>
        /// The user manager shown; the tree is rebuilt from its groups on each assignment, and when
        /// the manager reports a change of its users or groups.
        /// </summary>
        public IUserManager Manager
        {
            get { return manager; }
            set
            {
                if (manager != null)
                    manager.EventChangeUserOrGroup -= manager_EventChangeUserOrGroup;
                manager = value;
                if (manager != null)
                    manager.EventChangeUserOrGroup += manager_EventChangeUserOrGroup;
                RebuildTree();
            }
        }

        /// <summary>
        /// Whether the control's context menu opens on the tree.
        /// </summary>
        public bool ContextMenuVisible
        {
            get { return contextMenuVisible; }
            set
            {
                contextMenuVisible = value;
                tree.ContextMenuStrip = value ? ContextMenuStrip : null;
            }
        }

        /// <summary>
        /// The menu the tree opens while ContextMenuVisible is set.
        /// </summary>
        public NContextMenu NContextMenu
        {
            get { return nContextMenu; }
            set
            {
                nContextMenu = value;
                tree.ContextMenuStrip = contextMenuVisible ? value : null;
            }
        }

        /// <summary>
        /// Selects the first group of the tree, which raises EventSelectNewObject for it.
        /// </summary>
        public void SelectFirstGroup()
        {
            foreach (TreeNode node in tree.Nodes)
                if (node is NodeQuasarenGroup)
                {
                    tree.SelectedNode = node;
                    return;
                }
        }

        private void RebuildTree()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (manager != null && manager.AllGroups != null)
            {
                foreach (Group group in manager.AllGroups)
                {
                    NodeQuasarenGroup nodeGroup = new NodeQuasarenGroup(group);
                    if (group.Users != null)
                        foreach (User user in group.Users)
                            nodeGroup.AddUserNode(new NodeQuasarenUser(user, nodeGroup));
                    tree.Nodes.Add(nodeGroup);
                }
                tree.ExpandAll();
            }
            tree.EndUpdate();
        }

        private void manager_EventChangeUserOrGroup()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(RebuildTree));
            else
                RebuildTree();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            EventSelectNewObject?.Invoke(this, new ObjectEventArgs(e.Node));
        }
    }
}
