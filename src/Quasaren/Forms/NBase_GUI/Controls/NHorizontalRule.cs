/*
 * A thin separator control, 100 by 3 pixels by default, that paints one gray horizontal line.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.Forms.NBase_GUI.Controls {
    public class NHorizontalRule : Control {
		protected override System.Drawing.Size DefaultSize {
			get {
				return new Size(100, 3);
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			using (Pen pen = new Pen(Color.FromArgb(85,85,85))) {
				// The line runs at y=1 from the left margin to the width minus both horizontal
				// margins; width 100 with margins of 3 gives x from 3 to 94.
				e.Graphics.DrawLine(pen, Margin.Left, 1, ClientSize.Width - Margin.Horizontal, 1);
			}
		}
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// NHorizontalRule
			// 
			this.Name = "NHorizontalRule";
			this.Size = new System.Drawing.Size(100, 5);
			this.ResumeLayout(false);
		}
		public NHorizontalRule()
			: base() {
		}
	}
}
