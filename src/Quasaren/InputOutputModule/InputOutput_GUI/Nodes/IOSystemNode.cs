/*
 * Tree-grid row for a device's system events, with a fixed label in cell 1 and a check box in cell
 * 2. Built from the device alone it starts unchecked with no signal; built from an InputsSignal it
 * starts from the signal's Enabled flag, and every later change of Check is written back to that
 * signal. A change of Check also recomputes the parent's state from all of the parent's children.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOSystemNode : TreeGridNodeNmsroot, INodeCheck,IGetQuasarenObject
    {
        private IQuasarenRoot device;
        private TreeGridView owner;

        private bool check;

        private InputsSignal signal;

        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }
        public IOSystemNode(IQuasarenRoot _device, TreeGridView _owner)
            : base(_device, _owner)
        {
            device = _device;
            owner = _owner;
            Cells[1].Value = StaticTexts.text_SystemEvents;
            Cells[2].Value = check;

        }
        public IOSystemNode(InputsSignal _signal, TreeGridView _owner)
            : base(_signal.RefElement as IQuasarenRoot, _owner)
        {
            // The signal's element must be an IQuasarenRoot, otherwise the device is null and
            // QuasarenId throws.
            device = _signal.RefElement as IQuasarenRoot;
            owner = _owner;
            signal = _signal;
            // Writing the field rather than Check keeps construction from touching Parent or
            // writing back to the signal.
            check = _signal.Enabled;

            Cells[1].Value = StaticTexts.text_SystemEvents;
            Cells[2].Value = check;

        }
        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                if (signal != null && signal.RefElement != null)
                    signal.Enabled = value;
                Cells[2].Value = check;
                // Parent must be non-null whenever Check is assigned.
                if (Parent.Index != -1)
                {
                    // isMax starts as this node's value and becomes true at the first child of
                    // Parent reporting Check. Unchecking this node while a sibling stays checked
                    // leaves the parent checked; unchecking the last checked child clears it.
                    bool isMax = check;
                    foreach (TreeGridNode obj in Parent.Nodes)
                    {
                        INodeCheck node = obj as INodeCheck;
                        if (node != null && node.Check)
                        {
                            isMax = node.Check;
                            break;
                        }
                    }

                    INodeCheck nodeParent = Parent as INodeCheck;
                    if (nodeParent != null)
                        nodeParent.Check = isMax;
                }
            }
        }
        public int QuasarenId { get { return QuasarenObject.QuasarenId; } set { } }
        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;
        }

        public IQuasarenObject QuasarenObject
        {
            get
            {
                return (IQuasarenObject)device;
            }
        }
    }
}
