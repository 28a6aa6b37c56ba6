/*
 * Holds its check state and id only in fields. The constructor ignores both arguments, and setting
 * Check updates no cell, signal or parent row.
 */
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Nodes
{
    /// <summary>
    /// Klasa jest używana tylko do wybrania tego typu wejścia. IOInputBlockNode i IOInputElementNode
    /// Implementają swoją właściwą funkcjonalność.
    /// </summary>
    public class IOInputBaseNode : TreeGridNode, INodeCheck
    {
        private bool check;
        private TreeGridView owner;
        private IMaskInputBase baseRef;
        private int quasarenId;

        public IOInputBaseNode(IInputBaseElement _inputElement, TreeGridView _owner)
            : base(_owner)
        {
        }

        #region INodeCheck

        /// <summary>
        /// Starts false, since the constructor never sets it.
        /// </summary>
        public bool Check
        {
            get { return check; }

            set { check = value; }
        }

        /// <summary>
        /// Stays 0 until a caller assigns it.
        /// </summary>
        public int QuasarenId
        {
            get { return quasarenId; }
            set { quasarenId = value; }
        }
        #endregion INodeCheck
    }
}
