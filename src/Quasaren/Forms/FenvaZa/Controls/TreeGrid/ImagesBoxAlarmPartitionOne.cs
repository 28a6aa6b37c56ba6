/*
 * Shows one alarm partition as a tree-grid image button and offers arm and disarm from a
 * right-click menu. Its picture and hint text follow the partition's connection, alarm, armed and
 * ready flags. Reading any image property runs SetImageActive. That method casts the partition to
 * DevicePartition, sets the button state from Hidden, and picks a picture and text in priority
 * order. It adds a red fault mark when fault or tamper is set. Off and Idle pictures are then
 * derived from that picture. The image fields are static and shared by every instance, so each
 * read recomputes them, and derived bitmaps are disposed when replaced.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.Alarm;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Properties;
using Quasaren.Globalizator;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public class ImagesBoxAlarmPartitionOne : ImagesBoxAlarmPartitions
 {
  #region static

  protected static Image imgPartitionAlarm;
  protected static Image imgPartitionArmed;
  protected static Image imgPartitionDisArmed;
  protected static Image imgPartitionNotReady;
  protected static Image imgPartitionReady;
  protected static Image imgPartitionNotConnected;
  protected static Image imgActive;
  protected static Image imgOff;
  protected static Image imgIdle;

  public static string text_imagesBoxAlarmPartitionsActive;
  public static string text_imagesBoxAlarmPartitionsIdle;
  public static string text_imagesBoxAlarmPartitionsOff;
  public static string text_imagesBoxAlarmPartitionsArmed;
  public static string text_imagesBoxAlarmPartitionsNotReady;
  public static string text_imagesBoxAlarmPartitionsReady;
  public static string text_imagesBoxAlarmPartitionsDisconnected;

  static ImagesBoxAlarmPartitionOne()
  {
   // imgOff and imgIdle stay null until the first read; SetImageOff and SetImageIdle dispose the
   // old value through ?., so the null start is harmless.
   imgPartitionAlarm = null;
   imgPartitionArmed = null;
   imgPartitionDisArmed = null;
   imgPartitionNotReady = null;
   imgPartitionReady = null;
   imgPartitionNotConnected = null;
   imgActive = null;
   imgOff = null;
   imgIdle = null;

   text_imagesBoxAlarmPartitionsActive = "Alarm";
   text_imagesBoxAlarmPartitionsIdle = "Idle";
   text_imagesBoxAlarmPartitionsOff = "Off";
   text_imagesBoxAlarmPartitionsArmed = "Armed";
   text_imagesBoxAlarmPartitionsNotReady = "Notready";
   text_imagesBoxAlarmPartitionsReady = "Ready";
   text_imagesBoxAlarmPartitionsDisconnected = "Disconnected";

   // Translation targets this class's statics, replacing the English defaults set above.
   Globalizator.Globalizator.TranslateStaticStrings(typeof(ImagesBoxAlarmPartitionOne), "");

   imgPartitionAlarm = Resources.PartitionAlarm;
   imgPartitionArmed = Resources.PartitionArmed;
   imgPartitionDisArmed = Resources.PartitionDisArmed;
   imgPartitionNotReady = Resources.PartitionNotReady;
   // Ready reuses the disarmed picture.
   imgPartitionReady = Resources.PartitionDisArmed;
   imgPartitionNotConnected = Resources.PartitionNotConnected;
   // imgActive starts as the disarmed picture, the same object as imgPartitionReady.
   // SetImageActive's keep list therefore leaves it undisposed on the first call, even though
   // DisArmed itself is not listed.
   imgActive = Resources.PartitionDisArmed;

  }

  #endregion

  #region context menu
  private NContextMenu nContextMenuPartition = new NContextMenu();
  protected NToolStripMenuItem nToolStripMenuItemArm = new NToolStripMenuItem(StaticTexts.text_arm, null);
  protected NToolStripMenuItem nToolStripMenuItemDeArm = new NToolStripMenuItem(StaticTexts.text_disarm, null);
  #endregion

  #region Variables
  /// <summary>
  /// Per instance, unlike the static pictures. textActive is rewritten by each SetImageActive call
  /// and returned by GetTextStateActive.
  /// </summary>
  private string textActive = "";
  private string textIdle = "";
  private string textOff = "";
  #endregion

  #region CONSTRUCTOR and DESTRUCTOR :

  public ImagesBoxAlarmPartitionOne(IDevicePartition partition)
   : base(partition)
  {
   // The menu and its handlers are set up here; Dispose detaches the handlers and disposes the
   // menu.
   nContextMenuPartition.Items.Add(nToolStripMenuItemArm);
   nContextMenuPartition.Items.Add(nToolStripMenuItemDeArm);
   
   nToolStripMenuItemArm.Click += nToolStripMenuItemArm_Click;
   nToolStripMenuItemDeArm.Click += nToolStripMenuItemDeArm_Click;
  }

  #endregion

  public new void nToolStripMenuItemArm_Click(object sender, System.EventArgs e)
  {
   // Only sends the command; the armed picture appears once IsArmed changes and an image property
   // is read again.
   Partition.Arm();
  }

  private void nToolStripMenuItemDeArm_Click(object sender, System.EventArgs e)
  {
   Partition.DisArm();
  }
  internal override void OnMouseDown(object sender, MouseEventArgs e)
  {
   base.OnMouseDown(sender, e);
  }

  internal override void OnMouseUp(object sender, MouseEventArgs e)
  {
   base.OnMouseUp(sender, e);
   switch (e.Button)
   {
    case MouseButtons.Right:
     {
      // One permission, AlarmPartitionCanArm, gates the whole menu, so a user who may arm may also
      // disarm.
      if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmPartitionCanArm)
      {
       nContextMenuPartition.Show(MousePosition);
      }
     }
     break;

    case MouseButtons.Left:
     {
      TreeGridView treeGridView = null;
      DataGridViewCell dgvc = (sender as System.Windows.Forms.DataGridViewCell);
      if (dgvc != null) treeGridView = dgvc.DataGridView as TreeGridView;
      if (treeGridView != null)
      {
       treeGridView.HideFormHint();
       // The hint reads the partition caption, a space and PartitionData.num, for example the
       // caption followed by " 2" for partition 2.
       treeGridView.SafeFormHint.TextHint = StaticTexts.text_partition + " " + Partition.PartitionData.num.ToString();
       treeGridView.SafeFormHint.Location = new Point(MousePosition.X + 5, MousePosition.Y - 25);
       treeGridView.SafeFormHint.Height = 20;
       treeGridView.SafeFormHint.DrawMyImage = null;
       treeGridView.SafeFormHint.Show();
       treeGridView.SafeFormHint.Opacity = 0.9;
      }
     }; break;
   }
  }

  #region Properties

  protected override Image ImageIdle
  {
   // SetImageActive must run before SetImageIdle, because the idle bitmap is built from the
   // imgActive it chooses.
   get { SetImageActive(); SetImageIdle(); return imgIdle; }
  }

  protected override Image ImageOff
  {
   get { SetImageActive(); SetImageOff(); return imgOff; }
  }

  protected override Image ImageActive
  {
   get { SetImageActive(); return imgActive; }
  }

  #endregion

  #region Methods

  public void SetImageActive()
  {

   // The concrete type is needed for the raw partitionData flags and IsArmed.
   DevicePartition p = Partition as DevicePartition;
   Image oldActive = imgActive;
   // Hidden partitions get the Off state, but a picture and text are still chosen because Off and
   // Idle are derived from them.
   if (p.Hidden) state = EImagesBoxState.Off;
   else state = EImagesBoxState.Active;
   // Checks run in priority order: not connected, then any alarm flag (general, P, F or A key),
   // then armed, then not ready, then ready. For example, connected and armed with a fault and no
   // alarm gives the armed picture with a red mark and the Armed text. A disconnected partition
   // never gets a fault mark.
   if (!p.partitionData.connected)
   {
    imgActive = imgPartitionNotConnected;
    textActive = text_imagesBoxAlarmPartitionsDisconnected;
   }
   else if (p.partitionData.alarm ||
    p.partitionData.PKeyAlarm ||
    p.partitionData.FKeyAlarm ||
    p.partitionData.AKeyAlarm)
   {
    // MakeFaultBitmap returns a new image on every call; the check at the end disposes it on the
    // next call once it is replaced.
    if (p.partitionData.fault || p.partitionData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgPartitionAlarm, 5, 5, Color.Red);
    else imgActive = imgPartitionAlarm;
    textActive = text_imagesBoxAlarmPartitionsActive;
   }
   else if (p.IsArmed)
   {
    if (p.partitionData.fault || p.partitionData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgPartitionArmed, 5, 5, Color.Red);
    else imgActive = imgPartitionArmed;
    textActive = text_imagesBoxAlarmPartitionsArmed;
   }
   else if (!p.partitionData.ready)
   {
    if (p.partitionData.fault || p.partitionData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgPartitionNotReady, 5, 5, Color.Red);
    else imgActive = imgPartitionNotReady;
    textActive = text_imagesBoxAlarmPartitionsNotReady;
   }
   else if (p.partitionData.ready)
   {
    if (p.partitionData.fault || p.partitionData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgPartitionReady, 5, 5, Color.Red);
    else imgActive = imgPartitionReady;
    textActive = text_imagesBoxAlarmPartitionsReady;
   }
   // A fault image is made for this read alone; the partition images are kept.
   if (oldActive != imgActive && oldActive != imgPartitionNotConnected && oldActive != imgPartitionAlarm && oldActive != imgPartitionArmed && oldActive != imgPartitionNotReady && oldActive != imgPartitionReady)
    oldActive?.Dispose();
  }

  public void SetImageOff()
  {
   Image oldOff = imgOff;
   // Built from the imgActive just chosen; the previous Off bitmap is disposed only after the
   // replacement exists.
   imgOff = ImageGridButton.MakeOffBitmap(imgActive);
   oldOff?.Dispose();
  }

  public void SetImageIdle()
  {
   Image oldIdle = imgIdle;
   imgIdle = ImageGridButton.MakeIdleBitmap(imgActive);
   oldIdle?.Dispose();
  }

  /// <summary>
  /// Returns whatever the last SetImageActive call set, so the text matches the most recently read
  /// image.
  /// </summary>
  protected override string GetTextStateActive()
  {
   return textActive;
  }
  protected override string GetTextStateIdle()
  {
   return textIdle;
  }
  protected override string GetTextStateOff()
  {
   return textOff;
  }

  #endregion
  /// <summary>
  /// Unhooks the menu handlers and disposes the per-instance menu before the base runs; the static
  /// pictures are shared, so they are left alone.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   nToolStripMenuItemArm.Click -= nToolStripMenuItemArm_Click;
   nToolStripMenuItemDeArm.Click -= nToolStripMenuItemDeArm_Click;
   nContextMenuPartition.Dispose();
   base.Dispose(disposing);
  }
 }
}
