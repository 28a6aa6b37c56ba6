using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Map.Maps.Controls;
using Quasaren.Map.Maps.Node;

namespace Quasaren.Map.Maps.Forms
{
    /// <summary>
    /// The map editor's properties window (Window, Properties): it shows the properties of the
    /// level selected in the editor's tree.
    /// </summary>
    public class EditingForm : NBaseForm
    {
        private BaseElementProperties elementProperties;

        public EditingForm()
        {
            elementProperties = new BaseElementProperties();
            elementProperties.Dock = DockStyle.Fill;
            Controls.Add(elementProperties);
            Text = "Properties";
        }

        /// <summary>
        /// Shows the element of a map tree node; other nodes leave the window as it is.
        /// </summary>
        public void SetNewEdit(TreeNode node)
        {
            BaseNode baseNode = node as BaseNode;
            if (baseNode == null)
                return;
            elementProperties.Node = baseNode;
            elementProperties.Element = baseNode.Element;
        }
    }
}
