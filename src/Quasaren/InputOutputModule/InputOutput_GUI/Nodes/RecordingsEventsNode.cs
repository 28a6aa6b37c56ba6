/*
 * Tree-grid row for recorder events, labelled with a fixed text in cell 1 and carrying a check box
 * in cell 2. It is built either from an IRecordingsEvents, starting unchecked with no signal, or
 * from an InputsSignal, whose Enabled flag it starts from and then keeps equal to Check. Setting
 * Check also pushes a recomputed value into the parent, so checks travel up the tree.
 */
using System;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class RecordingsEventsNode : TreeGridNodeRecordingsEvents, INodeCheck, IGetQuasarenObject
    {
        private IRecordingsEvents device;
        private TreeGridView owner;

        private bool check;

        private InputsSignal signal;

        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        public RecordingsEventsNode(IRecordingsEvents _device, TreeGridView _owner) :
            base(_device, _owner)
        {
            device = _device;
            owner = _owner;
            // name column
            Cells[1].Value = StaticTexts.text_recorderEvents;
            // check box, checked or not
           Cells[2].Value = check;
        }

        public RecordingsEventsNode(InputsSignal _signal, TreeGridView _owner) :
            base(_signal.RefElement as IRecordingsEvents, _owner)
        {
            // A mismatched element type gives a null device, and QuasarenId then throws.
            device = _signal.RefElement as IRecordingsEvents;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;
            
            // name column
            Cells[1].Value = StaticTexts.text_recorderEvents;
            // check box, checked or not
            Cells[2].Value = check;
        }

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                // Writes back only when a signal with a non-null element is attached; rows built
                // without a signal change only the display.
                if (signal != null && signal.RefElement != null)
                    signal.Enabled = value;
                Cells[2].Value = check;
                if (Parent.Index != -1)
                {
                    // Example: two children, this one just unchecked and its sibling checked; the
                    // loop finds the sibling, isMax is true and the parent stays checked.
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
            get { return (IQuasarenObject)device; }
        }

    }
}
