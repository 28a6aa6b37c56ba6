using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Settings;
using Quasaren.Common;
using static Quasaren.Common.Root;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class AutologinNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	public class AutologinNode : BaseNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AutologinNode"/> class.
		/// </summary>
		public AutologinNode()
		{
			// The text is set after the base constructor has run SetTexts, so this assignment is
			// the one that stays.
			this.Text = StaticTexts.text_Autologin;
		}
	}
}
