using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Settings;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class ControllerSettingsNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	class ControllerSettingsNode : BaseNode
	{
		/// <summary>
		/// The control controller settings
		/// </summary>
		private ControllerConfig ctrlControllerSettings;
		/// <summary>
		/// Gets or sets the control controller settings.
		/// </summary>
		/// <value>The control controller settings.</value>
		public ControllerConfig CtrlControllerSettings
		{
			get { return ctrlControllerSettings; }
			set { ctrlControllerSettings = value; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="ControllerSettingsNode"/> class.
		/// </summary>
		/// <param name="ctrl">The control.</param>
		public ControllerSettingsNode(ControllerConfig ctrl)
		{
			ctrlControllerSettings = ctrl;
			// Called again after the controller is stored; the base constructor already ran it
			// once, before this constructor body.
			SetTexts();
		}

		/// <summary>
		/// Sets the texts.
		/// </summary>
		protected override void SetTexts()
		{
			// This fixed label is assigned in SetTexts, so any translation applied earlier is
			// overwritten.
			this.Text = "Keyboard controller";
		}
	}
}
