using System;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;

namespace Quasaren.Forms.FenvaZa.Controls
{
	/// <summary>
	/// The body of FormProgress: a bar and a message line that follow the task's progress. The task
	/// writes Progress from its own thread; a timer copies it to the controls on the UI thread until
	/// Stop is called.
	/// </summary>
	public class CtrlTaskProgress : System.Windows.Forms.UserControl
	{
		private readonly TaskProgress progress = new TaskProgress();
		private readonly ProgressBar progressBar;
		private readonly Label labelInfo;
		private readonly System.Windows.Forms.Timer timer;

		public CtrlTaskProgress()
		{
			labelInfo = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
			progressBar = new ProgressBar { Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
			Controls.Add(progressBar);
			Controls.Add(labelInfo);
			Size = new System.Drawing.Size(400, 70);

			timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) => UpdateView();
			timer.Start();
		}

		/// <summary>
		/// What the running task reports to (a TaskProgress: callers hand it parameters through Prm).
		/// </summary>
		public IProgress Progress
		{
			get { return progress; }
		}

		public void Stop()
		{
			timer.Stop();
		}

		private void UpdateView()
		{
			progressBar.Value = (int)progress.ProgressValue;
			labelInfo.Text = progress.ProgressInfo;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
