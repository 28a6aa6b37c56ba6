using System.Windows.Forms;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Node
{
    /// <summary>
    /// Tree row for a map element. Setting the element copies its name and adds one child node for
    /// each of its build elements, so the tree follows the element tree.
    /// </summary>
    public class BaseNode : TreeNode
    {
        private BaseElements element;

        public BaseElements Element
        {
            get { return element; }
            set
            {
                element = value;
                Nodes.Clear();
                if (element == null)
                    return;
                Text = element.BaseName;
                foreach (BaseElements child in element.BuildElements)
                {
                    if (child == null)
                        continue;
                    BaseNode node = new BaseNode();
                    node.Element = child;
                    Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// This node or the first node below it that shows the element; null if none does.
        /// </summary>
        public BaseNode GetElementNode(BaseElements value)
        {
            if (element == value)
                return this;
            foreach (TreeNode child in Nodes)
            {
                BaseNode node = child as BaseNode;
                if (node == null)
                    continue;
                BaseNode found = node.GetElementNode(value);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Takes the names of this node and of all nodes below it again from their elements.
        /// </summary>
        public void RebiuldNameChilds()
        {
            if (element != null)
                Text = element.BaseName;
            foreach (TreeNode child in Nodes)
            {
                BaseNode node = child as BaseNode;
                if (node != null)
                    node.RebiuldNameChilds();
            }
        }
    }
}
