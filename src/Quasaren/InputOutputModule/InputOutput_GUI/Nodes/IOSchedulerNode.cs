/*
 * Bare tree-grid node that stores a check flag without drawing it in any cell or passing it on,
 * exposes its Parent as ParentNode, and reports -1 as its Quasaren id while ignoring writes.
 */
using Quasaren.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOSchedulerNode : TreeGridNode, INodeCheck
    {
        private bool check;

        public bool Check
        {
            get
            {
                return check;
            }
            set
            {
                check = value;
            }
        }
        public TreeGridNode ParentNode
        {
            get
            {
                return Parent;
            }
        }
        public int QuasarenId { get { return -1; } set { } }

        public IOSchedulerNode()
        {
        }
    }
}
