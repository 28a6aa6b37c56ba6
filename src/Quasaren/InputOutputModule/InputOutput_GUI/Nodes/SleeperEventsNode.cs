/*
 * Tree-grid row for sleeper events: fixed label in cell 1, check box in cell 2. Built from an
 * ISleeper it starts unchecked and has no signal; built from an InputsSignal it starts from
 * Enabled and mirrors every later Check change into that signal. After each change the parent's
 * check is set from its children, checked while any child is.
 */
using System;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class SleeperEventsNode : TreeGridNodeSleeper, INodeCheck, IGetQuasarenObject
    {
        private ISleeper device;
        private TreeGridView owner;

        private bool check;

        private InputsSignal signal;

        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }
        public SleeperEventsNode(ISleeper _device, TreeGridView _owner) :
            base(_device, _owner)
        {
            device = _device;
            owner = _owner;
            // name column
            Cells[1].Value = StaticTexts.text_sleeperEvents;
            // check box, checked or not
           Cells[2].Value = check;
        }
        public SleeperEventsNode(InputsSignal _signal, TreeGridView _owner) :
            base(_signal.RefElement as ISleeper, _owner)
        {
            // If RefElement is not an ISleeper, device stays null and QuasarenId then throws a
            // NullReferenceException.
            device = _signal.RefElement as ISleeper;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;
            // name column
            Cells[1].Value = StaticTexts.text_sleeperEvents;
            // check box, checked or not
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
                // Propagation is skipped when Parent.Index is -1; Parent itself must be non-null.
                if (Parent.Index != -1)
                {
                    // With no checked child found, isMax keeps this node's value, so unchecking
                    // the only checked child clears the parent.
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
        public IQuasarenObject QuasarenObject
        {
            // Explicit cast: a device not implementing IQuasarenObject raises InvalidCastException
            // on read.
            get { return (IQuasarenObject)device; }
        }

    }
}
