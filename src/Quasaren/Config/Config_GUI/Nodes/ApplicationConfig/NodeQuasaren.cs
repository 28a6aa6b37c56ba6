/*
 * Plain WinForms tree nodes for top-level configuration groups, derived from TreeNode rather than
 * BaseNode and bound to no object. Each parameterless constructor sets a caption, either from
 * StaticTexts or from a literal. The text-and-children constructors of the first three classes
 * pass both straight to TreeNode, so the caller's text and child nodes are used instead.
 */
using System.Windows.Forms;
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes.ApplicationConfig
{
    public class NodeQuasaren : TreeNode
    {
        public NodeQuasaren()
        {
            Text = StaticTexts.text_general;
        }
        public NodeQuasaren(string text, TreeNode[] children) : base(text, children) { }
    }



    public class QuasarenAdvancedNode : TreeNode
    {
        public QuasarenAdvancedNode()
        {
            Text = StaticTexts.text_Display;
        }
        public QuasarenAdvancedNode(string text, TreeNode[] children) : base(text, children) { }
    }

    public class QuasarenCommunicationNode : TreeNode
    {
        public QuasarenCommunicationNode()
        {
            Text = "QUASAREN-Communicatio";
        }
        public QuasarenCommunicationNode(string text, TreeNode[] children) : base(text, children) { }
    }

    public class NodeOther : TreeNode
    {
        public NodeOther()
        {
            Text = StaticTexts.text_Other;
        }
    }

    public class NodeTestMod : TreeNode
    {
        public NodeTestMod()
        {
            Text = "Test Mode";
        }
    }
}
