/*
 * Supplies a tree view subclass whose drag overrides pass straight through to NTreeView, and the
 * delegate and argument type used for node-selection events. The argument wraps one NodeQuasaren
 * and exposes both that node and its Owner object.
 */
using System.Windows.Forms;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.FenvaZa.Controls
{
	public class NDevicesTreeView : Quasaren.Forms.FenvaZa.Controls.NTreeView
    {
        public NDevicesTreeView()
            : base()
		{

		}

        /// <summary>
        /// The base override sets the dragging flags and takes focus.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
        }
    }

    public delegate void NTreeViewEventHandler(object sender, NTreeViewEventArgs e);

    public class NTreeViewEventArgs
    {
        NodeQuasaren obj;
        /// <summary>
        /// Owner is read on each access, so an argument built with a null node throws here rather
        /// than in the constructor.
        /// </summary>
        public QuasarenObject ObjSelected { get { return obj.Owner; } }
        public NodeQuasaren QuasarenNode { get { return obj; } }

        public NTreeViewEventArgs(NodeQuasaren obj)
        {
            this.obj = obj;
        }
    }
}
