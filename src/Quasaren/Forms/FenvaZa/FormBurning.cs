using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa
{
  /// <summary>
  /// Burns the staged export folder (PathToBurn) to the disc in Drive under the volume name Label.
  /// The export GUIs show it modally while their worker still fills the folder, so the burn starts
  /// from the Burn button once BufferLoad (the export progress, in percent) reaches 100. Burning goes through the Windows disc-mastering service (IMAPI2, COM).
  /// </summary>
  public class FormBurning : Form
  {
    private Label lbInfo;
    private Label lbStatus;
    private Button btnBurn;
    private Button btnClose;
    private ProgressBar pbBuffer;
    private int bufferLoad;
    private Thread thBurn;

    public DriveInfo Drive { get; set; }
    public string PathToBurn { get; set; }
    public string Label { get; set; }

    /// <summary>
    /// How much of the staging folder the export has filled, 0..100; set from the export's thread
    /// as well as the UI thread.
    /// </summary>
    public int BufferLoad
    {
      get { return bufferLoad; }
      set
      {
        bufferLoad = Math.Max(0, Math.Min(100, value));
        if (InvokeRequired)
          BeginInvoke(new Action(ShowBufferLoad));
        else
          ShowBufferLoad();
      }
    }

    public FormBurning()
    {
      lbInfo = new Label { Dock = DockStyle.Top, Height = 60 };
      lbStatus = new Label { Dock = DockStyle.Fill };
      pbBuffer = new ProgressBar { Dock = DockStyle.Top, Minimum = 0, Maximum = 100 };
      btnBurn = new Button { Text = "Burn", Dock = DockStyle.Left, Enabled = false };
      btnClose = new Button { Text = "Close", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
      Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
      buttons.Controls.Add(btnBurn);
      buttons.Controls.Add(btnClose);
      Controls.Add(lbStatus);
      Controls.Add(buttons);
      Controls.Add(pbBuffer);
      Controls.Add(lbInfo);
      btnBurn.Click += btnBurn_Click;
      CancelButton = btnClose;
      Text = "Burning";
      StartPosition = FormStartPosition.CenterParent;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MinimizeBox = MaximizeBox = false;
      ClientSize = new System.Drawing.Size(400, 140);
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      lbInfo.Text = PathToBurn + " -> " + (Drive != null ? Drive.Name : "") + " (" + Label + ")";
    }

    private void ShowBufferLoad()
    {
      if (IsDisposed)
        return;
      pbBuffer.Value = bufferLoad;
      if (thBurn == null || !thBurn.IsAlive)
        btnBurn.Enabled = bufferLoad >= 100;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // A disc being written must not lose its dialog.
      if (thBurn != null && thBurn.IsAlive)
        e.Cancel = true;
      base.OnFormClosing(e);
    }

    private void btnBurn_Click(object sender, EventArgs e)
    {
      btnBurn.Enabled = false;
      btnClose.Enabled = false;
      lbStatus.Text = "Burning...";
      thBurn = new Thread(Burn);
      thBurn.IsBackground = true;
      thBurn.Name = "Burn disc";
      thBurn.Start();
    }

    private void Burn()
    {
      string result;
      try
      {
        BurnFolder();
        result = "Done";
      }
      catch (Exception ex)
      {
        result = ex.Message;
      }
      BeginInvoke(new Action(() =>
      {
        lbStatus.Text = result;
        btnClose.Enabled = true;
        btnBurn.Enabled = true;
      }));
    }

    private static dynamic Create(string progId)
    {
      Type type = Type.GetTypeFromProgID(progId);
      if (type == null)
        throw new PlatformNotSupportedException("Disc burning (" + progId + ") is not available on this system.");
      return Activator.CreateInstance(type);
    }

    /// <summary>
    /// Finds the recorder mounted at Drive, builds a file-system image of PathToBurn and writes it.
    /// </summary>
    private void BurnFolder()
    {
      dynamic master = Create("IMAPI2.MsftDiscMaster2");
      dynamic recorder = null;
      foreach (string id in master)
      {
        dynamic r = Create("IMAPI2.MsftDiscRecorder2");
        r.InitializeDiscRecorder(id);
        foreach (string mount in r.VolumePathNames)
          if (Drive != null && string.Equals(mount, Drive.Name, StringComparison.OrdinalIgnoreCase))
            recorder = r;
      }
      if (recorder == null)
        throw new IOException("No disc recorder at " + (Drive != null ? Drive.Name : ""));

      dynamic image = Create("IMAPI2FS.MsftFileSystemImage");
      image.ChooseImageDefaults(recorder);
      image.VolumeName = Label;
      image.Root.AddTree(PathToBurn, false);
      dynamic stream = image.CreateResultImage().ImageStream;

      dynamic format = Create("IMAPI2.MsftDiscFormat2Data");
      format.Recorder = recorder;
      format.ClientName = "QUASAREN";
      format.Write(stream);
    }
  }
}
