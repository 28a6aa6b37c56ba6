using System;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    public class NodeQuasarenGroup : NodeQuasaren
    {
        public NodeQuasarenGroup(Group group) : base(group)
        {
            // In test mode the tooltip shows the QuasarenId.
            if (Quasaren.Common.Static.Version.TestMode && (Owner != null))
                ToolTipText = "QuasarenID: " + Owner.QuasarenId.ToString();
        }

        public Group Group
        {
            get { return Owner as Group; }
            set { Owner = value; }
        }
        /// <summary>
        /// Reads Group rather than Owner, so it needs Owner to be a Group.
        /// </summary>
        public override void UpdateText()
        {
            Text = Group.ToString();
        }
        /// <summary>
        /// Moves a user node under this group. The old group is saved before NodeGroup is replaced,
        /// so that both groups refresh their text afterwards.
        /// </summary>
        public void AddUserNode(NodeQuasarenUser nodeUser)
        {
            var nodeGroup = nodeUser.NodeGroup;
            
            nodeUser.NodeGroup = this;
            // A TreeNode can sit in only one collection, so it is detached from its current parent
            // before being added here.
            if (nodeUser.Parent != null)
                nodeUser.Remove();
            Nodes.Add(nodeUser);
            UpdateText();
			if (nodeGroup!= null)
				nodeGroup.UpdateText();
		}
    }
}
