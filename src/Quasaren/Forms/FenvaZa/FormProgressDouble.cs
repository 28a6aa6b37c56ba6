using System;
using System.Windows.Forms;
using System.Threading;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Controls;

namespace Quasaren.Forms.FenvaZa
{
  public partial class FormProgressDouble : FormControlDisplay
  {
    private Thread thTask;
    private TaskComplexDelegate task;

    public FormProgressDouble() : this(null, false)
    {
    }

    public FormProgressDouble(TaskComplexDelegate task, bool allowCancel) : this(new CtrlProgressDouble(), task, allowCancel)
    {
    }

    protected FormProgressDouble(Control control, TaskComplexDelegate task, bool allowCancel)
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
        thTask.Name = "Progress complex task";
        thTask.Start();
      }
    }

    /// <summary>
    /// Runs the task on the worker thread and closes the form a second after it ends, unless the
    /// form is already closing (AbortTask set the Abort flag and waits for this thread).
    /// </summary>
    private void ProcessTask()
    {
      TaskComplexDelegate t = task;
      if (t != null)
        t(Progress1, Progress2);
      if (!Progress1.Abort)
        CloseDelayed();
    }

    private void AbortTask()
    {
      lock (this)
      {
        try
        {
          // Cancellation is signalled only through the Abort flags; this thread is never
          // interrupted.
          if (Progress1 != null)
          {
            Progress1.ProgressValue = 0;
            Progress1.Abort = true;
            // While waiting, bar 1 stays at 100 with the cancellation text.
            Progress1.ProgressInfo = StaticTexts.text_Cancellation + "...";
            Progress1.ProgressValue = 100;
          }
          if (Progress2 != null)
          {
            Progress2.ProgressValue = 0;
            Progress2.Abort = true;
          }
          // A null thread gives null, not false, so the loop is skipped. Otherwise the loop waits
          // with no time limit, and DoEvents keeps the window processing messages.
          while (thTask?.Join(1000) == false)
          {
            Application.DoEvents();
            Thread.Sleep(100);
          }
        }
        catch { }
      }
    }

    protected override void OnClosed (EventArgs e)
    {
      base.OnClosed(e);
    }

    protected override void OnClosing (System.ComponentModel.CancelEventArgs e)
    {
      // The buttons are locked and the control repainted before AbortTask starts waiting.
      LockButtons();
      ControlTask.Refresh();
      AbortTask();
      base.OnClosing(e);
    }

    protected override void OnLoad (EventArgs e)
    {
      base.OnLoad(e);
      ControlTask.Refresh();
      if (task != null)
        RunTask();
    }

    protected CtrlProgressDouble ControlTask
    {
      get { return Control as CtrlProgressDouble; }
    }

    public TaskComplexDelegate Task
    {
      get { return task; }
      // The current task is cancelled and waited for before the new thread starts; it starts
      // here only if the form has been created, otherwise OnLoad starts it.
      set { task = value; AbortTask(); if (Created) RunTask(); }
    }

    public IProgress Progress1       //report progress while performing a task.
    {
      get { return ControlTask.Progress1; }
    }
    public IProgress Progress2       //report progress while performing a task.
    {
      get { return ControlTask.Progress2; }
    }
    private void CloseDelayed()
    {
      // BeginInvoke posts Close to the UI thread, so this may run on another thread; the sleep
      // first blocks the caller for one second.
      System.Threading.Thread.Sleep(1000);
      this.BeginInvoke(new MethodInvoker(Close));
    }
  }
}
