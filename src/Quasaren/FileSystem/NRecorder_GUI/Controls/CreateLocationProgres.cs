/*
 * Shows a black progress window listing the steps of creating a recorder space, each step with a
 * hidden green OK label beside it. The helpers that reveal an OK label or append dots to a step go
 * through BeginInvoke, so other threads can call them. While timer_test runs, nProgressBar1 is
 * refreshed every 500 ms from the recorder's data-file percentage. SetEnableCloseInvoke switches
 * the window to its finished state and starts timer_close, which empties a second bar and then
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.TorteDor.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Controls;

public class CreateLocationProgres : Form
{
  private delegate void Add3DotsElementDelegate(Label element);

  private delegate void SetCheckedElementDelegate(Label element, bool value);

  private delegate void StartRemoveProcessDelegate();

  /// <summary>
  /// Read by SetProgress on every timer_test tick, so it must be assigned before that timer starts.
  /// </summary>
  private IRecorder record;

  private Settings setting;

  /// <summary>
  /// Passed to FormSchedule when OpenFormsSchedule runs.
  /// </summary>
  private ICamera cameraChannel;

  private string path = "";

  private Thread tt;

  private IContainer components;

  private CtrlNPicture ctrlNPicture_creating;

  private CtrlNPicture ctrlNPicture_close;

  private CtrlNPicture ctrlNPicture_abort;

  private NProgressBar nProgressBar1;

  private System.Windows.Forms.Timer timer_test;

  private Label label_createDirectory_OK;

  private Label label_createLogFile_OK;

  private Label label_createSettingsFile_OK;

  private Label label_CreateDataFiles_OK;

  private Label label_createLockFile_OK;

  private Label label_createMessageFile_OK;

  private Label label_CreateDataBAseFile_OK;

  private Label label_ConnectWithAllFiles_OK;

  private Label label_finishCreated_OK;

  private Label label_CreateDirectory;

  private Label label_createLogFile;

  private Label label_createSettingsFile;

  private Label label_createDataFiles;

  private Label label_CreateLockFile;

  private Label label_createMessageFile;

  private Label label_CreateDataBaseFile;

  private Label label_ConnectWithAllFiles;

  private Label label_CreateFinished;

  private NProgressBar nProgressBar_close;

  private System.Windows.Forms.Timer timer_close;

  public IRecorder Record
  {
    get { return record; }
    set { record = value; }
  }

  public Settings Setting
  {
    get
    {
      return setting;
    }
    set
    {
      setting = value;
    }
  }

  public ICamera CameraChannel
  {
    get { return cameraChannel; }
    set { cameraChannel = value; }
  }

  public string Path
  {
    get { return path; }
    set { path = value; }
  }

  public CreateLocationProgres()
  {
    InitializeComponent();
    nProgressBar1.BackColor = BasePalette.DimGray;
    ctrlNPicture_abort.BackColor = BasePalette.DimGray;
    ctrlNPicture_close.BackColor = BasePalette.DimGray;
    ctrlNPicture_creating.BackColor = BasePalette.DimGray;
    // Runs last, so every control that InitializeComponent created already exists when it is
    // called.
    Quasaren.Globalizator.Globalizator.TranslateControls(this);
  }

  private void SetCheckedElementInvoke(Label element, bool value)
  {
    element.Visible = value;
  }

  private void SetCheckedElement(Label element, bool value)
  {
    // Queues the visibility change on the UI thread and returns at once; BeginInvoke needs the
    // window handle, so call this only after the form has been shown.
    BeginInvoke(new SetCheckedElementDelegate(SetCheckedElementInvoke), element, value);
  }

  private void Add3DotsElementInvoke(Label element)
  {
    element.Text += " ...";
  }

  private void Add3DotsElement(Label element)
  {
    // Marshals like SetCheckedElement; each call appends another " ...", so two calls turn "Create
    // log file" into "Create log file ... ...".
    BeginInvoke(new Add3DotsElementDelegate(Add3DotsElementInvoke), element);
  }

  private void SetProgress()
  {
    // Copies the percentage straight into the bar, so the value must already lie in the bar's
    // range.
    nProgressBar1.Value = record.CreateDateFilesProcent;
  }

  private void OpenFormsSchedule()
  {
    // ShowDialog blocks until the schedule window closes, and the using block then disposes it.
    using (FormSchedule formSchedule = new FormSchedule())
    {
      formSchedule.Camera = cameraChannel;
      formSchedule.ShowDialog();
    }
  }

  private void StartTimer()
  {
    timer_test.Start();
  }

  private void StopTimer()
  {
    timer_test.Stop();
  }

  /// <summary>
  /// Sets controls directly, so it must run on the UI thread. It enables Close, disables Break and
  /// Start creating, and starts both the close countdown and progress polling.
  /// </summary>
  private void SetEnableCloseInvoke()
  {
    ctrlNPicture_close.Status = CtrlNPicture.ctrlState.ctrlState_normal;
    ctrlNPicture_close.Enabled = true;
    ctrlNPicture_abort.Status = CtrlNPicture.ctrlState.ctrlState_disabled;
    ctrlNPicture_creating.Status = CtrlNPicture.ctrlState.ctrlState_disabled;
    ctrlNPicture_creating.Enabled = false;
    timer_close.Enabled = true;
    StartTimer();
  }

  private void ctrlNPicture_abort_Click(object sender, EventArgs e)
  {
  }

  private void ctrlNPicture_close_Click(object sender, EventArgs e)
  {
    Close();
  }

  private void checkBox_directory_CheckedChanged(object sender, EventArgs e)
  {
  }

  private void ctrlNPicture_create_Click(object sender, EventArgs e)
  {
  }

  /// <summary>
  /// Fires every 500 ms, the interval set in InitializeComponent.
  /// </summary>
  private void timer_test_Tick(object sender, EventArgs e)
  {
    SetProgress();
  }

  private void timer_close_Tick(object sender, EventArgs e)
  {
    // The bar starts at 100 and loses 2 per tick, so it reads 2 after 49 ticks and the 50th tick
    // closes the form; at the default 100 ms interval that takes about 5 s.
    if (nProgressBar_close.Value <= 2)
    {
      Close();
    }
    nProgressBar_close.Value -= 2;
  }

  protected override void Dispose(bool disposing)
  {
    // components owns both timers, so disposing it also stops and releases them.
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quasaren.FileSystem.NRecorder_GUI.Controls.CreateLocationProgres));
    this.timer_test = new System.Windows.Forms.Timer(this.components);
    this.label_createDirectory_OK = new System.Windows.Forms.Label();
    this.label_createLogFile_OK = new System.Windows.Forms.Label();
    this.label_createSettingsFile_OK = new System.Windows.Forms.Label();
    this.label_CreateDataFiles_OK = new System.Windows.Forms.Label();
    this.label_createLockFile_OK = new System.Windows.Forms.Label();
    this.label_createMessageFile_OK = new System.Windows.Forms.Label();
    this.label_CreateDataBAseFile_OK = new System.Windows.Forms.Label();
    this.label_ConnectWithAllFiles_OK = new System.Windows.Forms.Label();
    this.label_finishCreated_OK = new System.Windows.Forms.Label();
    this.label_CreateDirectory = new System.Windows.Forms.Label();
    this.label_createLogFile = new System.Windows.Forms.Label();
    this.label_createSettingsFile = new System.Windows.Forms.Label();
    this.label_createDataFiles = new System.Windows.Forms.Label();
    this.label_CreateLockFile = new System.Windows.Forms.Label();
    this.label_createMessageFile = new System.Windows.Forms.Label();
    this.label_CreateDataBaseFile = new System.Windows.Forms.Label();
    this.label_ConnectWithAllFiles = new System.Windows.Forms.Label();
    this.label_CreateFinished = new System.Windows.Forms.Label();
    this.timer_close = new System.Windows.Forms.Timer(this.components);
    this.nProgressBar_close = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
    this.nProgressBar1 = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
    this.ctrlNPicture_abort = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
    this.ctrlNPicture_close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
    this.ctrlNPicture_creating = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
    base.SuspendLayout();
    this.timer_test.Interval = 500;
    this.timer_test.Tick += new System.EventHandler(timer_test_Tick);
    this.label_createDirectory_OK.AutoSize = true;
    this.label_createDirectory_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_createDirectory_OK.Location = new System.Drawing.Point(12, 12);
    this.label_createDirectory_OK.Name = "label_createDirectory_OK";
    this.label_createDirectory_OK.Size = new System.Drawing.Size(21, 13);
    this.label_createDirectory_OK.TabIndex = 26;
    this.label_createDirectory_OK.Text = "OK";
    this.label_createDirectory_OK.Visible = false;
    this.label_createLogFile_OK.AutoSize = true;
    this.label_createLogFile_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_createLogFile_OK.Location = new System.Drawing.Point(12, 36);
    this.label_createLogFile_OK.Name = "label_createLogFile_OK";
    this.label_createLogFile_OK.Size = new System.Drawing.Size(21, 13);
    this.label_createLogFile_OK.TabIndex = 27;
    this.label_createLogFile_OK.Text = "OK";
    this.label_createLogFile_OK.Visible = false;
    this.label_createSettingsFile_OK.AutoSize = true;
    this.label_createSettingsFile_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_createSettingsFile_OK.Location = new System.Drawing.Point(12, 59);
    this.label_createSettingsFile_OK.Name = "label_createSettingsFile_OK";
    this.label_createSettingsFile_OK.Size = new System.Drawing.Size(21, 13);
    this.label_createSettingsFile_OK.TabIndex = 28;
    this.label_createSettingsFile_OK.Text = "OK";
    this.label_createSettingsFile_OK.Visible = false;
    this.label_CreateDataFiles_OK.AutoSize = true;
    this.label_CreateDataFiles_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_CreateDataFiles_OK.Location = new System.Drawing.Point(12, 82);
    this.label_CreateDataFiles_OK.Name = "label_CreateDataFiles_OK";
    this.label_CreateDataFiles_OK.Size = new System.Drawing.Size(21, 13);
    this.label_CreateDataFiles_OK.TabIndex = 29;
    this.label_CreateDataFiles_OK.Text = "OK";
    this.label_CreateDataFiles_OK.Visible = false;
    this.label_createLockFile_OK.AutoSize = true;
    this.label_createLockFile_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_createLockFile_OK.Location = new System.Drawing.Point(12, 128);
    this.label_createLockFile_OK.Name = "label_createLockFile_OK";
    this.label_createLockFile_OK.Size = new System.Drawing.Size(21, 13);
    this.label_createLockFile_OK.TabIndex = 30;
    this.label_createLockFile_OK.Text = "OK";
    this.label_createLockFile_OK.Visible = false;
    this.label_createMessageFile_OK.AutoSize = true;
    this.label_createMessageFile_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_createMessageFile_OK.Location = new System.Drawing.Point(12, 151);
    this.label_createMessageFile_OK.Name = "label_createMessageFile_OK";
    this.label_createMessageFile_OK.Size = new System.Drawing.Size(21, 13);
    this.label_createMessageFile_OK.TabIndex = 31;
    this.label_createMessageFile_OK.Text = "OK";
    this.label_createMessageFile_OK.Visible = false;
    this.label_CreateDataBAseFile_OK.AutoSize = true;
    this.label_CreateDataBAseFile_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_CreateDataBAseFile_OK.Location = new System.Drawing.Point(12, 174);
    this.label_CreateDataBAseFile_OK.Name = "label_CreateDataBAseFile_OK";
    this.label_CreateDataBAseFile_OK.Size = new System.Drawing.Size(21, 13);
    this.label_CreateDataBAseFile_OK.TabIndex = 32;
    this.label_CreateDataBAseFile_OK.Text = "OK";
    this.label_CreateDataBAseFile_OK.Visible = false;
    this.label_ConnectWithAllFiles_OK.AutoSize = true;
    this.label_ConnectWithAllFiles_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_ConnectWithAllFiles_OK.Location = new System.Drawing.Point(12, 197);
    this.label_ConnectWithAllFiles_OK.Name = "label_ConnectWithAllFiles_OK";
    this.label_ConnectWithAllFiles_OK.Size = new System.Drawing.Size(21, 13);
    this.label_ConnectWithAllFiles_OK.TabIndex = 33;
    this.label_ConnectWithAllFiles_OK.Text = "OK";
    this.label_ConnectWithAllFiles_OK.Visible = false;
    this.label_finishCreated_OK.AutoSize = true;
    this.label_finishCreated_OK.ForeColor = System.Drawing.Color.LawnGreen;
    this.label_finishCreated_OK.Location = new System.Drawing.Point(12, 219);
    this.label_finishCreated_OK.Name = "label_finishCreated_OK";
    this.label_finishCreated_OK.Size = new System.Drawing.Size(21, 13);
    this.label_finishCreated_OK.TabIndex = 34;
    this.label_finishCreated_OK.Text = "OK";
    this.label_finishCreated_OK.Visible = false;
    this.label_CreateDirectory.AutoSize = true;
    this.label_CreateDirectory.Location = new System.Drawing.Point(34, 12);
    this.label_CreateDirectory.Name = "label_CreateDirectory";
    this.label_CreateDirectory.Size = new System.Drawing.Size(86, 13);
    this.label_CreateDirectory.TabIndex = 35;
    this.label_CreateDirectory.Text = "Create directory";
    this.label_createLogFile.AutoSize = true;
    this.label_createLogFile.Location = new System.Drawing.Point(34, 36);
    this.label_createLogFile.Name = "label_createLogFile";
    this.label_createLogFile.Size = new System.Drawing.Size(74, 13);
    this.label_createLogFile.TabIndex = 36;
    this.label_createLogFile.Text = "Create log file";
    this.label_createSettingsFile.AutoSize = true;
    this.label_createSettingsFile.Location = new System.Drawing.Point(34, 59);
    this.label_createSettingsFile.Name = "label_createSettingsFile";
    this.label_createSettingsFile.Size = new System.Drawing.Size(98, 13);
    this.label_createSettingsFile.TabIndex = 37;
    this.label_createSettingsFile.Text = "Create settings file";
    this.label_createDataFiles.AutoSize = true;
    this.label_createDataFiles.Location = new System.Drawing.Point(34, 82);
    this.label_createDataFiles.Name = "label_createDataFiles";
    this.label_createDataFiles.Size = new System.Drawing.Size(87, 13);
    this.label_createDataFiles.TabIndex = 38;
    this.label_createDataFiles.Text = "Create data files";
    this.label_CreateLockFile.AutoSize = true;
    this.label_CreateLockFile.Location = new System.Drawing.Point(34, 128);
    this.label_CreateLockFile.Name = "label_CreateLockFile";
    this.label_CreateLockFile.Size = new System.Drawing.Size(78, 13);
    this.label_CreateLockFile.TabIndex = 39;
    this.label_CreateLockFile.Text = "Create lock file";
    this.label_createMessageFile.AutoSize = true;
    this.label_createMessageFile.Location = new System.Drawing.Point(34, 151);
    this.label_createMessageFile.Name = "label_createMessageFile";
    this.label_createMessageFile.Size = new System.Drawing.Size(102, 13);
    this.label_createMessageFile.TabIndex = 40;
    this.label_createMessageFile.Text = "Create message file";
    this.label_CreateDataBaseFile.AutoSize = true;
    this.label_CreateDataBaseFile.Location = new System.Drawing.Point(34, 174);
    this.label_CreateDataBaseFile.Name = "label_CreateDataBaseFile";
    this.label_CreateDataBaseFile.Size = new System.Drawing.Size(108, 13);
    this.label_CreateDataBaseFile.TabIndex = 41;
    this.label_CreateDataBaseFile.Text = "Create data base file";
    this.label_ConnectWithAllFiles.AutoSize = true;
    this.label_ConnectWithAllFiles.Location = new System.Drawing.Point(34, 197);
    this.label_ConnectWithAllFiles.Name = "label_ConnectWithAllFiles";
    this.label_ConnectWithAllFiles.Size = new System.Drawing.Size(105, 13);
    this.label_ConnectWithAllFiles.TabIndex = 42;
    this.label_ConnectWithAllFiles.Text = "Connect with all files";
    this.label_CreateFinished.AutoSize = true;
    this.label_CreateFinished.Location = new System.Drawing.Point(34, 219);
    this.label_CreateFinished.Name = "label_CreateFinished";
    this.label_CreateFinished.Size = new System.Drawing.Size(80, 13);
    this.label_CreateFinished.TabIndex = 43;
    this.label_CreateFinished.Text = "Create finished";
    this.timer_close.Tick += new System.EventHandler(timer_close_Tick);
    this.nProgressBar_close.Angle = 90f;
    this.nProgressBar_close.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.nProgressBar_close.Color1 = System.Drawing.Color.Red;
    this.nProgressBar_close.Color2 = System.Drawing.Color.Black;
    this.nProgressBar_close.Location = new System.Drawing.Point(196, 270);
    this.nProgressBar_close.Name = "nProgressBar_close";
    this.nProgressBar_close.Rec = new System.Drawing.Rectangle(0, 0, 74, 5);
    this.nProgressBar_close.Size = new System.Drawing.Size(74, 5);
    this.nProgressBar_close.TabIndex = 44;
    this.nProgressBar_close.Value = 100;
    this.nProgressBar1.Angle = 90f;
    this.nProgressBar1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
    this.nProgressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.nProgressBar1.Color1 = System.Drawing.Color.Red;
    this.nProgressBar1.Color2 = System.Drawing.Color.Black;
    this.nProgressBar1.Location = new System.Drawing.Point(12, 104);
    this.nProgressBar1.Name = "nProgressBar1";
    this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 17);
    this.nProgressBar1.Size = new System.Drawing.Size(255, 17);
    this.nProgressBar1.TabIndex = 23;
    this.nProgressBar1.Value = 0;
    this.ctrlNPicture_abort.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
    this.ctrlNPicture_abort.Location = new System.Drawing.Point(116, 254);
    this.ctrlNPicture_abort.Name = "ctrlNPicture_abort";
    this.ctrlNPicture_abort.Size = new System.Drawing.Size(74, 17);
    this.ctrlNPicture_abort.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlState_disabled;
    this.ctrlNPicture_abort.TabIndex = 22;
    this.ctrlNPicture_abort.Text = "Break";
    this.ctrlNPicture_abort.ToolTipString = "";
    this.ctrlNPicture_abort.Visible = false;
    this.ctrlNPicture_abort.Click += new System.EventHandler(ctrlNPicture_abort_Click);
    this.ctrlNPicture_close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
    this.ctrlNPicture_close.Enabled = false;
    this.ctrlNPicture_close.Location = new System.Drawing.Point(196, 254);
    this.ctrlNPicture_close.Name = "ctrlNPicture_close";
    this.ctrlNPicture_close.Size = new System.Drawing.Size(74, 17);
    this.ctrlNPicture_close.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlState_disabled;
    this.ctrlNPicture_close.TabIndex = 21;
    this.ctrlNPicture_close.Text = "Close";
    this.ctrlNPicture_close.ToolTipString = "";
    this.ctrlNPicture_close.Click += new System.EventHandler(ctrlNPicture_close_Click);
    this.ctrlNPicture_creating.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
    this.ctrlNPicture_creating.Location = new System.Drawing.Point(12, 254);
    this.ctrlNPicture_creating.Name = "ctrlNPicture_creating";
    this.ctrlNPicture_creating.Size = new System.Drawing.Size(98, 17);
    this.ctrlNPicture_creating.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlState_normal;
    this.ctrlNPicture_creating.TabIndex = 20;
    this.ctrlNPicture_creating.Text = "Start creating";
    this.ctrlNPicture_creating.ToolTipString = "";
    this.ctrlNPicture_creating.Click += new System.EventHandler(ctrlNPicture_create_Click);
    this.BackColor = System.Drawing.Color.Black;
    base.ClientSize = new System.Drawing.Size(279, 283);
    base.ControlBox = false;
    base.Controls.Add(this.nProgressBar_close);
    base.Controls.Add(this.label_CreateFinished);
    base.Controls.Add(this.label_ConnectWithAllFiles);
    base.Controls.Add(this.label_CreateDataBaseFile);
    base.Controls.Add(this.label_createMessageFile);
    base.Controls.Add(this.label_CreateLockFile);
    base.Controls.Add(this.label_createDataFiles);
    base.Controls.Add(this.label_createSettingsFile);
    base.Controls.Add(this.label_createLogFile);
    base.Controls.Add(this.label_CreateDirectory);
    base.Controls.Add(this.label_finishCreated_OK);
    base.Controls.Add(this.label_ConnectWithAllFiles_OK);
    base.Controls.Add(this.label_CreateDataBAseFile_OK);
    base.Controls.Add(this.label_createMessageFile_OK);
    base.Controls.Add(this.label_createLockFile_OK);
    base.Controls.Add(this.label_CreateDataFiles_OK);
    base.Controls.Add(this.label_createSettingsFile_OK);
    base.Controls.Add(this.label_createLogFile_OK);
    base.Controls.Add(this.label_createDirectory_OK);
    base.Controls.Add(this.nProgressBar1);
    base.Controls.Add(this.ctrlNPicture_abort);
    base.Controls.Add(this.ctrlNPicture_close);
    base.Controls.Add(this.ctrlNPicture_creating);
    this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
    this.ForeColor = System.Drawing.Color.White;
    base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
    base.MaximizeBox = false;
    base.MinimizeBox = false;
    base.Name = "CreateLocationProgres";
    base.ShowIcon = false;
    base.ShowInTaskbar = false;
    base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Create recorder space";
    base.ResumeLayout(false);
    base.PerformLayout();
  }
}
