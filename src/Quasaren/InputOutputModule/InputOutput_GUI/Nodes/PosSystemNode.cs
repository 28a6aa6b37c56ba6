/*
 * Tree-grid row for a list of POS engines, with fixed text in cell 1 and a check box in cell 2.
 * From the list alone it starts unchecked; from an InputsSignal it starts from Enabled, appends
 * the signal's element to the label, and writes every later Check change back to the signal. Each
 * change also sets the parent's check to whether any of the parent's children is checked, falling
 * back to this node's own value.
 */
using System;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class PosSystemNode : TreeGridNodeQuasarenPos, INodeCheck, IGetQuasarenObject
    {
        private IPosEngineList device;
        private TreeGridView owner;

        private bool check;

        private InputsSignal signal;

        public InputsSignal Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        public PosSystemNode(IPosEngineList _device, TreeGridView _owner) :
            base(_device, _owner)
        {
            device = _device;
            owner = _owner;
            // name column
            Cells[1].Value = StaticTexts.text_posAndAnalytics + " ";
            // check box, checked or not
           Cells[2].Value = check;
        }
        public PosSystemNode(InputsSignal _signal, TreeGridView _owner) :
            base(_signal.RefElement as IPosEngineList, _owner)
        {
            // An element that is not an IPosEngineList leaves device null, after which QuasarenId
            // throws a NullReferenceException.
            device = _signal.RefElement as IPosEngineList;
            owner = _owner;
            signal = _signal;
            // The field is set directly, so no propagation to Parent runs during construction.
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
            // The explicit cast throws InvalidCastException if the list does not implement
            // IQuasarenObject.
            get { return (IQuasarenObject)device; }
        }

    }
}
