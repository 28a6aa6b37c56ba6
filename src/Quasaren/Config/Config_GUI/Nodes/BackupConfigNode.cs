using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Settings;
using Quasaren.Common;
using static Quasaren.Common.Root;
using Quasaren.Common.Base.Accounts;



namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class BackupConfigNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	public class BackupConfigNode : BaseNode
	{
		/// <summary>
		/// The text backup configuration
		/// </summary>
		private string text_backupConfig = "Backup configuration";

		/// <summary>
		/// Initializes a new instance of the <see cref="BackupConfigNode"/> class.
		/// </summary>
		public BackupConfigNode()
		{
			// SetTexts already runs from the BaseNode constructor; it is called again here because
			// field initializers can differ by then.
			SetTexts();
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		protected override void SetTexts()
		{
			this.Text = text_backupConfig;
		}
	}
}
