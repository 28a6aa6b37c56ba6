/*
 * Tree node for a User that also records the group node it belongs to. The user is kept both in
 * Tag, through the base constructor, and in its own field, which User and UpdateText use.
 */
using System;
using Quasaren.Common.Base.Accounts;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
    public class NodeQuasarenUser : NodeQuasaren
    {
        public NodeQuasarenGroup NodeGroup { get => nodeGroup; set => nodeGroup = value; }

        private NodeQuasarenGroup nodeGroup;

        private User user;
        public NodeQuasarenUser(User user, NodeQuasarenGroup nodeGroup) : base(user)
        {
            this.user = user;
            this.nodeGroup = nodeGroup;
        }

        public User User { get => user; set => user = value; }

        /// <summary>
        /// Builds a fresh node from the same user and group, so the type is recognised again and
        /// child nodes are not copied.
        /// </summary>
        public override Object Clone()
        {
            return new NodeQuasarenUser(this.user ,this.nodeGroup);

        }

		public override void UpdateText()
		{
			Text = User.ToString();
		}
	}
}
