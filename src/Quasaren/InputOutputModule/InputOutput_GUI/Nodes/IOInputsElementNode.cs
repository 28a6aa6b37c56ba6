/*
 * Shows an input element list as a checkable tree-grid row, with the name in column 1 and the
 * check box in column 2. It keeps no check field of its own: Check reads and writes the Enabled
 * flag of the wrapped mask, so the row and the mask share one state. The mask can come from an
 * element list, from an existing mask, or from both, and it can be replaced later through BaseRef.
 */
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Elements;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    public class IOInputsElementNode : TreeGridNode, INodeCheck
    {
        private string name;
        private TreeGridView owner;
        private int quasarenId;

        private IMaskInputElementList baseRef;

        public string Name
        {
            get { return name; }
        }
        public IMaskInputElementList BaseRef
        {
            get { return baseRef; }
            // Replacing the mask refreshes the name cell only when the new mask references an
            // element, and refreshes the check cell whenever the mask is not null. A null mask
            // leaves both cells as they were.
            set
            {
                baseRef = value;

                if (baseRef != null)
                {
                    if (baseRef.RefElement != null)
                    {
                        name = baseRef.RefElement.NameElement;
                        Cells[1].Value = name;
                    }
                    Cells[2].Value = baseRef.Enabled;
                }
            }
        }

        public IOInputsElementNode(IInputElementList _inputsElement, TreeGridView _owner)
            : base(_owner)
        {
            baseRef = new MaskElementInputElementList(_inputsElement);
            name = baseRef.RefElement.NameElement;
            owner = _owner;
            Cells[1].Value = name;
            Cells[2].Value = Check;
        }

        public IOInputsElementNode(MaskElementInputElementList _baseRef, TreeGridView _owner)
            : base(_owner)
        {
            baseRef = _baseRef;

            if (baseRef != null && baseRef.RefElement != null)
                name = baseRef.RefElement.NameElement;

            owner = _owner;
            Cells[1].Value = name;
            // Check throws when baseRef is null, so this constructor fails for a null mask. The
            // three-argument constructor fails the same way when both its mask and its list are
            // null.
            Cells[2].Value = Check;
        }

        public IOInputsElementNode(MaskElementInputElementList _baseRef, IInputElementList _inputsElement, TreeGridView _owner)
            : base(_owner)
        {
            baseRef = _baseRef;

            if (baseRef != null && baseRef.RefElement != null)
                name = baseRef.RefElement.NameElement;

            // A given input list overrides the name taken from the mask; the temporary mask is
            // kept only when no mask was given.
            if (_inputsElement != null)
            {
                var tmp = new MaskElementInputElementList(_inputsElement);
                name = tmp.RefElement.NameElement;
                if (baseRef == null)
                    baseRef = tmp;
            }

            owner = _owner;
            Cells[1].Value = name;
            Cells[2].Value = Check;
        }

        #region INodeCheck

        public bool Check
        {
            get
            {
                // There is no fallback value: without a mask the state is unknown and the getter
                // throws.
                if (baseRef != null)
                    return baseRef.Enabled;
                else
                    throw new Exception("Powinna byc ustawiona zmienna baseRef");
            }
            set
            {
                // With no mask, the value only reaches the cell and the parent row, and a later
                // read still throws.
                if (baseRef != null)
                    baseRef.Enabled = value;

                Cells[2].Value = value;

                // The parent is checked when the scan finds any checked child and cleared
                // otherwise. With children A unchecked and B checked, allcheck becomes true at B
                // and the loop stops.
                if (Parent.Index != -1)
                {
                    var allcheck = false;

                    foreach (TreeGridNode n in Parent.Nodes)
                    {
                        var COntrolParent = n as INodeCheck;
                        if (COntrolParent != null && COntrolParent.Check)
                        {
                            allcheck = COntrolParent.Check;
                            break;
                        }
                    }

                    var COntrolH = Parent as INodeCheck;
                    if (COntrolH != null)
                    {
                        COntrolH.Check = allcheck;
                    }
                }
            }
        }
        public int QuasarenId
        {
            get { return quasarenId; }
            set { quasarenId = value; }
        }
        #endregion INodeCheck
    }
}
