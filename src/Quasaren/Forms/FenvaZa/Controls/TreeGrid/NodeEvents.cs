/*
 * Event arguments that carry the TreeGridNode an expand, collapse or add concerns. The two classes
 * ending in -ing extend CancelEventArgs, so a handler can set Cancel before the change happens.
 * The classes ending in -ed and AddedEventArgs share TreeGridNodeEventBase and only expose the
 * node.
 */
using System;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridNodeEventBase: EventArgs
	{
		/// <summary>
		/// Set once in the constructor; there is no setter.
		/// </summary>
		private TreeGridNode _node;

		public TreeGridNodeEventBase(TreeGridNode node): base()
		{
			_node = node;
		}

		public TreeGridNode Node
		{
			get
			{
				return _node;
			}
		}
	}

	public class CollapsingEventArgs: System.ComponentModel.CancelEventArgs
	{
		private TreeGridNode _node;

		/// <summary>
		/// Private, so a CollapsingEventArgs can only be made with a node; Cancel starts false.
		/// </summary>
		private CollapsingEventArgs():base()
		{
		}

		public CollapsingEventArgs(TreeGridNode node):base()
		{
			_node = node;
		}

		public TreeGridNode Node
		{
			get
			{
				return _node;
			}
		}
	}

	public class CollapsedEventArgs : TreeGridNodeEventBase
	{
		public CollapsedEventArgs(TreeGridNode node): base(node)
		{
		}
	}

	public class ExpandingEventArgs: System.ComponentModel.CancelEventArgs
	{
		private TreeGridNode _node;

		private ExpandingEventArgs():base()
		{
		}

		public ExpandingEventArgs(TreeGridNode node):base()
		{
			_node = node;
		}

		public TreeGridNode Node
		{
			get
			{
				return _node;
			}
		}
	}

	public class ExpandedEventArgs : TreeGridNodeEventBase
	{
		public ExpandedEventArgs(TreeGridNode node): base(node)
		{
		}
	}

	public class AddedEventArgs : TreeGridNodeEventBase
	{
		public AddedEventArgs(TreeGridNode node): base(node)
		{
		}
	}
}
