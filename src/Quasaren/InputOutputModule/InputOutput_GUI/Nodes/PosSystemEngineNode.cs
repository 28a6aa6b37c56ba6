/*
 * Tree-grid row for a single POS engine, with a check box in cell 2 that reflects, and when built
 * from an InputsSignal also drives, that signal's Enabled flag. Built from the engine alone it
 * shows the fixed text and starts unchecked; built from a signal it starts from Enabled and names
 * the signal's element. Each change of Check re-evaluates the parent's check from the parent's
 * children, the parent ending checked if any child is.
 */
using System;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class PosSystemEngineNode : TreeGridNodeQuasarenPosEngine, INodeCheck, IGetQuasarenObject
    {
        private IPosEngine device;
        private TreeGridView owner;

        private bool check;

        private InputsSignal signal;

        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        public PosSystemEngineNode(IPosEngine _device, TreeGridView _owner) :
            base(_device, _owner)
        {
            device = _device;
            owner = _owner;
            // name column
            Cells[1].Value = StaticTexts.text_posAndAnalytics + " ";
            // check box, checked or not
           Cells[2].Value = check;
        }
        public PosSystemEngineNode(InputsSignal _signal, TreeGridView _owner) :
            base(_signal.RefElement as IPosEngine, _owner)
        {
            // A mismatched element type leaves the device null, and QuasarenId then throws.
            device = _signal.RefElement as IPosEngine;
            owner = _owner;
            signal = _signal;
            check = _signal.Enabled;
            // name column
            Cells[1].Value =  StaticTexts.text_posAndAnalytics + ": " + _signal.RefElement.ToString();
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
                if (Parent.Index != -1)
                {
                    // isMax becomes true at the first checked child of Parent, else keeps this
                    // node's value. Assigning the parent's Check runs the parent's own setter,
                    // which for the signal nodes here repeats this step one level higher.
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
