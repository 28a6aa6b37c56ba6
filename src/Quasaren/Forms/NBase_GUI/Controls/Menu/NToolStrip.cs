/*
 * A toolbar that switches to NToolStripRenderer during its first paint, after the base has already
 * drawn that frame.
 */
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
	[System.ComponentModel.ToolboxItem(true)]
	[System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip | System.Windows.Forms.Design.ToolStripItemDesignerAvailability.StatusStrip)]
	public class NToolStrip : System.Windows.Forms.ToolStrip
	{
		/// <summary>
		/// Stays false until the first paint and then stays true, so the renderer is created only
		/// once per toolbar.
		/// </summary>
		private bool firstTime = false;
		public NToolStrip()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Without this flag, every repaint would create and assign a new renderer.
			if (!this.firstTime)
			{
				this.Renderer = new NToolStripRenderer();
				this.firstTime = true;
			}

		}
	}
}
