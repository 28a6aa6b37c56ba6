using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class ConnectionManagementNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	public class ConnectionManagementNode : BaseNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionManagementNode"/> class.
		/// </summary>
		public ConnectionManagementNode()
		{
			// The text is assigned after the base constructor, so it replaces anything set during
			// base construction.
			this.Text = StaticTexts.text_ConnectionManagement;
		}
	}
}
