/*
 * A context menu strip drawn by NToolStripRenderer, which both constructors assign, so
 * designer-hosted instances built with a container use it as well.
 */
using System.Windows.Forms;

using Quasaren.Globalizator;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
	[System.ComponentModel.ToolboxItem(true)]
	public class NContextMenu : System.Windows.Forms.ContextMenuStrip
	{

		public NContextMenu()
		{
			this.Renderer = new NToolStripRenderer();
		}


		public NContextMenu(System.ComponentModel.IContainer container) : base(container)
		{
			this.Renderer = new NToolStripRenderer();
		}

	}
}
