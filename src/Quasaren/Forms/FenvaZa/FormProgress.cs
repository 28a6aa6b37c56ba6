/*
 * Shows a progress control and runs a task delegate on a background thread, passing it the
 * control's IProgress. The worker starts in OnLoad, or from the Task setter once the form exists.
 * When the delegate returns, the worker closes the form through BeginInvoke with OK or Abort.
 * Closing and disposing both go through AbortTask, and thTask is guarded by locking on the form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Controls;

namespace Quasaren.Forms.FenvaZa
{
  public partial class FormProgress : FormControlDisplay
  {
    private Thread thTask;
    private TaskDelegate task;

    public FormProgress() : this(null, false)
    {
    }

    /// <summary>
    /// The public constructors use a CtrlTaskProgress, and allowCancel only chooses whether the
    /// base shows a Cancel button.
    /// </summary>
    public FormProgress(TaskDelegate task, bool allowCancel) : this(new CtrlTaskProgress(), task, allowCancel)
    {
    }

    protected FormProgress(Control control, TaskDelegate task, bool allowCancel)
      : base(control, allowCancel ? Buttons.Cancel : Buttons.None)
    {
      DoubleBuffered = true;
      this.task = task;
      FormBorderStyle = FormBorderStyle.None;
    }

    private void RunTask()
    {
      lock (this)
      {
        thTask = new Thread(ProcessTask);
        thTask.IsBackground = true;
        thTask.Name = "Progress task";
        thTask.Start();
      }
    }

    /// <summary>
    /// Runs the task on the worker thread; when it ends (or is interrupted) the form closes, which
    /// ends a ShowDialog.
    /// </summary>
    private void ProcessTask()
    {
      // ok stays false when no task is set or the thread is interrupted, so the form then closes
      // with Abort. A delegate that returns true gives OK.
      bool ok = false;
      try
      {
        TaskDelegate t = task;
        if (t != null)
          ok = t(Progress);
      }
      catch (ThreadInterruptedException) { }
      if (IsHandleCreated && !IsDisposed)
        BeginInvoke(new Action(() => { DialogResult = ok ? DialogResult.OK : DialogResult.Abort; Close(); }));
    }

    private void AbortTask()
    {
      lock (this)
      {
        try
        {
          if (thTask != null)
          {
            // Waits up to two seconds for the worker. Interrupt raises ThreadInterruptedException
            // in the worker only when it blocks in a wait, sleep or join.
            if (!thTask.Join(2000))
              thTask.Interrupt();
            thTask = null;
          }
          if (Progress != null)
            Progress.ProgressValue = 0;
        }
        catch { }
      }
    }

    protected override void OnClosed(EventArgs e)
    {
      base.OnClosed(e);
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      LockButtons();
      ControlTask.Refresh();
      AbortTask();
      ControlTask.Stop();
      task = null;
      base.OnClosing(e);
    }


    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      ControlTask.Refresh();
      if (task != null)
        RunTask();
    }

    /// <summary>
    /// This is null when a subclass passed another control type to the protected constructor.
    /// </summary>
    protected CtrlTaskProgress ControlTask
    {
      get { return Control as CtrlTaskProgress; }
    }

    public virtual IProgress Progress       //report progress while performing a task.
    {
      get { return ControlTask.Progress; }
    }

    public TaskDelegate Task
    {
      get { return task; }
      // Any running worker is stopped first; the new one starts here only if the form has been
      // created, otherwise OnLoad starts it.
      set { task = value; AbortTask(); if (Created) RunTask(); }
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      // 
      // FormProgress
      // 
      ClientSize = new System.Drawing.Size(525, 306);
      FormBorderStyle = FormBorderStyle.None;
      Name = "FormProgress";
      Padding = new Padding(1);
      ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
      // After OnClosing has run, AbortTask finds thTask null here and only resets the progress
      // value.
      AbortTask();
      task = null;
      base.Dispose(disposing);
    }
  }
}
