using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.InputOutputModule.InputOutputEngine;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {
        /// <summary>
        /// Two nodes are equal only when both are camera nodes, or both are device nodes, with the
        /// same QuasarenId; a camera and a device node never match, even with equal ids.
        /// </summary>
        private class NodeComparer : IEqualityComparer<TreeGridNode>
        {
            public bool Equals(TreeGridNode x, TreeGridNode y)
            {
                var xNode = x as Nodes.IOCameraNode;
                var yNode = y as Nodes.IOCameraNode;
                if (xNode != null && yNode != null && xNode.QuasarenId == yNode.QuasarenId)
                {
                    return true;
                }
                var xDevNode = x as Nodes.IODeviceNode;
                var yDevNode = y as Nodes.IODeviceNode;
                if (xDevNode != null && yDevNode != null && xDevNode.QuasarenId == yDevNode.QuasarenId)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the hash of the comparer object itself, so every node gets the same hash
            /// code.
            /// </summary>
            public int GetHashCode(TreeGridNode obj)
            {
                return base.GetHashCode();
            }
        }
    }
}
