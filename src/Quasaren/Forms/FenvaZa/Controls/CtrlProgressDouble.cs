using System.Windows.Forms;
using Quasaren.Common.Interfaces;

namespace Quasaren.Forms.FenvaZa.Controls
{
	/// <summary>
	/// The body of FormProgressDouble: two progress lines, one above the other, for a task that
	/// reports an overall and a detailed progress.
	/// </summary>
	public class CtrlProgressDouble : System.Windows.Forms.UserControl
	{
		private readonly CtrlTaskProgress progress1 = new CtrlTaskProgress { Dock = DockStyle.Top };
		private readonly CtrlTaskProgress progress2 = new CtrlTaskProgress { Dock = DockStyle.Top };

		public CtrlProgressDouble()
		{
			Controls.Add(progress2);
			Controls.Add(progress1);
			Size = new System.Drawing.Size(400, 140);
		}

		public IProgress Progress1
		{
			get { return progress1.Progress; }
		}

		public IProgress Progress2
		{
			get { return progress2.Progress; }
		}
	}
}
