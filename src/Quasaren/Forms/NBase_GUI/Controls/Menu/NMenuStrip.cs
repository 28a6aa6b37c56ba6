/*
 * A menu strip that takes its background colour from the palette and draws with
 * NToolStripRenderer. When a plain ToolStripMenuItem is added, it hands the base an
 * NToolStripMenuItem built from that item's text and image.
 */
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Globalizator;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
	public class NMenuStrip : System.Windows.Forms.MenuStrip
	{
		public NMenuStrip()
		{
			this.BackColor = CalsavexPalette.ToolStripPalette.MenuItemBackground;
			this.Renderer = new NToolStripRenderer();
		}
		protected override void OnItemAdded(ToolStripItemEventArgs e)
		{
			// The comparison is on the exact type, so subclasses, NToolStripMenuItem among them,
			// go to the base unchanged. Only Text and Image are copied, not click handlers or
			// sub-items.
			if (e.Item.GetType() == typeof(ToolStripMenuItem))
			{
				ToolStripMenuItem tsi = (ToolStripMenuItem)e.Item;
				ToolStripItemEventArgs tsiea = new ToolStripItemEventArgs(new NToolStripMenuItem(tsi.Text, tsi.Image));
				base.OnItemAdded (tsiea);
			}
			else
				base.OnItemAdded (e);
		}
	}
}
