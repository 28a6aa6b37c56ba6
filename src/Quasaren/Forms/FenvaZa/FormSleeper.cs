using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums.LogSystem;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Vss.Enums;

namespace Quasaren.Forms.FenvaZa
{
  /// <summary>
  /// The operator's work check (Sleeper, the configuration's Supervisor page): after the login
  /// of a user outside the administrators' group, at a random moment between TimerDownWindow and
  /// TimerUpWindow minutes, a window of numbered buttons in which the operator has
  /// UserSleepingTimeout seconds to click the one asked for. The answers raise the root's sleeper
  /// events (scenario inputs) and go to the log; after each answer the next window is timed the
  /// same way.
  /// </summary>
  public class FormSleeper : FormBase
  {
    private const int buttons = 4;
    private static readonly Random random = new Random();
    private static System.Windows.Forms.Timer timer;
    private static int down, up, timeout;
    private static DateTime due;
    private static FormSleeper form;

    private readonly int number = random.Next(1, buttons + 1);
    private readonly DateTime deadline = DateTime.Now.AddSeconds(timeout);
    private bool sleeping;
    private Label label_click;
    private Label label_time;

    /// <summary>
    /// Starts the check after a login; the settings are read now, so their changes take effect at
    /// the next login.
    /// </summary>
    public static void Start(User user)
    {
      Stop();
      if (user.IsAdmin || !Sleeper.Instance.Enabled)
        return;
      down = Sleeper.Instance.TimerDownWindow;
      up = Sleeper.Instance.TimerUpWindow;
      timeout = Sleeper.Instance.UserSleepingTimeout;
      Next();
      timer = new System.Windows.Forms.Timer { Interval = 1000 };
      timer.Tick += Tick;
      timer.Start();
    }

    /// <summary>Ends the check (log out, exit): the window is closed and no next one comes.</summary>
    public static void Stop()
    {
      timer?.Dispose();
      timer = null;
      form?.Close();
      form = null;
    }

    private static void Next()
    {
      // The settings page checks its two boxes each on its own, so the lower one may be the greater.
      due = DateTime.Now.AddSeconds(random.Next(down * 60, Math.Max(down, up) * 60 + 1));
    }

    private static void Tick(object sender, EventArgs e)
    {
      if (form != null)
        form.ShowTime();
      else if (DateTime.Now >= due)
        (form = new FormSleeper()).Show();
    }

    private FormSleeper()
    {
      InitializeComponent();
      Text = StaticTexts.text_sleeper;
      label_click.Text = StaticTexts.text_clickButtonNumber + " " + number;
      ShowTime();
    }

    /// <summary>The time left to click; once it is over, the "user is sleeping" event and the time since.</summary>
    private void ShowTime()
    {
      TimeSpan left = deadline - DateTime.Now;
      if (left > TimeSpan.Zero)
      {
        label_time.Text = StaticTexts.text_timeToClick + ": " + Math.Ceiling(left.TotalSeconds) + " s";
        return;
      }
      if (!sleeping)
      {
        sleeping = true;
        BaseQuasarenRoot.UserIsSleepingEvt.SetOnChangesState();
        LogApplication(StaticTexts.text_userIsSleeping, Priority.Information, LogType.UserIsSleeping);
      }
      label_time.Text = StaticTexts.text_userIsSleepingFor + " " + (-left).ToString(@"hh\:mm\:ss");
    }

    /// <summary>A wrong button: its event, and the window waits on; the right one (also after the timeout): its event, the window closes and the next is timed.</summary>
    private void button_Click(object sender, EventArgs e)
    {
      if (((Control)sender).Text != number.ToString())
      {
        BaseQuasarenRoot.UserClickedBadButtonEvt.SetOnChangesState();
        LogApplication(StaticTexts.text_userClickedBadButton, Priority.Information, LogType.UserClickedBadButton);
        return;
      }
      BaseQuasarenRoot.UserIsNotSleepingEvt.SetOnChangesState();
      LogApplication(StaticTexts.text_userIsNotSleeping, Priority.Information, LogType.UserIsNotSleeping);
      form = null;
      Next();
      Close();
    }

    private void InitializeComponent()
    {
      label_click = new Label();
      label_time = new Label();
      SuspendLayout();
      // 
      // label_click
      // 
      label_click.AutoSize = true;
      label_click.ForeColor = Color.FromArgb(192, 192, 192);
      label_click.Location = new Point(19, 16);
      label_click.Name = "label_click";
      // 
      // button1..button4
      // 
      for (int i = 1; i <= buttons; i++)
      {
        CtrlNPicture button = new CtrlNPicture();
        button.BackColor = Color.FromArgb(105, 105, 105);
        button.HideText = false;
        button.Location = new Point(22 + (i - 1) * 68, 44);
        button.Name = "button" + i;
        button.Size = new Size(60, 22);
        button.Status = CtrlNPicture.ctrlState.Normal;
        button.Text = i.ToString();
        button.Click += new EventHandler(button_Click);
        Controls.Add(button);
      }
      // 
      // label_time
      // 
      label_time.AutoSize = true;
      label_time.ForeColor = Color.FromArgb(192, 192, 192);
      label_time.Location = new Point(19, 84);
      label_time.Name = "label_time";
      // 
      // FormSleeper
      // 
      ClientSize = new Size(309, 112);
      ControlBox = false;
      Controls.Add(label_click);
      Controls.Add(label_time);
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      Name = "FormSleeper";
      StartPosition = FormStartPosition.CenterScreen;
      TopMost = true;
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
