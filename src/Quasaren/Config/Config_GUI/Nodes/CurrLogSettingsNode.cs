using Quasaren.Common.Static;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class CurrLogSettingsNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	class CurrLogSettingsNode : BaseNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CurrLogSettingsNode"/> class.
		/// </summary>
		public CurrLogSettingsNode()
		{
			SetTexts();
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		protected override void SetTexts()
		{
			// Set after base construction so the static text is the one shown.
			this.Text = StaticTexts.text_currentEventLog;
		}
	}
}
