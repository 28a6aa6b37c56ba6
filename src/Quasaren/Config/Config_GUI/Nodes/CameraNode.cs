using Quasaren.Forms.NBase_GUI.Controls;
using static Quasaren.Common.Root;
using Quasaren.Common.Base.Accounts;
using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Settings;
using Quasaren.Common;

namespace Quasaren.Config.Config_GUI.Nodes
{
	/// <summary>
	/// Class CameraNode.
	/// Implements the <see cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	/// </summary>
	/// <seealso cref="Quasaren.Config.Config_GUI.Nodes.BaseNode" />
	public class CameraNode : BaseNode
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CameraNode"/> class.
		/// </summary>
		public CameraNode()
		{
		}
	}
}
