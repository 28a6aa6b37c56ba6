/*
 * Shows one alarm zone as a tree-grid image button and offers bypass and unbypass from a
 * right-click menu to users allowed to bypass. The picture follows the zone's connection, alarm,
 * bypass and open flags. Every image property read runs SetImageActive on the concrete DeviceZone,
 * then builds Off or Idle pictures from the chosen image. The pictures are static and shared by
 * all instances, so they are recomputed on each read. The hint texts are fixed statics translated
 * once.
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
 public class ImagesBoxAlarmZoneStatus : ImagesBoxAlarmZone
 {
  #region static

  private static Image imgZoneOpen;
  private static Image imgZoneReady;
  private static Image imgZoneFault;
  private static Image imgZoneBypass;
  private static Image imgZoneAlarm;
  private static Image imgZoneTamper;
  private static Image imgZoneNotConnected;
  protected static Image imgActive;
  protected static Image imgOff;
  protected static Image imgIdle;

  public static string text_imagesBoxAlarmZoneActive;
  public static string text_imagesBoxAlarmZoneIdle;
  public static string text_imagesBoxAlarmZoneOff;


  static ImagesBoxAlarmZoneStatus()
  {
   imgZoneOpen = null;
   imgZoneReady = null;
   imgZoneFault = null;
   imgZoneBypass = null;
   imgZoneAlarm = null;
   imgZoneTamper = null;
   imgZoneNotConnected = null;
   imgActive = null;
   imgOff = null;
   imgIdle = null;

   text_imagesBoxAlarmZoneActive = "Alarm";
   text_imagesBoxAlarmZoneIdle = "Idle";
   text_imagesBoxAlarmZoneOff = "Off";

   // Translation targets this type, where the hint text statics are declared.
   Globalizator.Globalizator.TranslateStaticStrings(typeof(ImagesBoxAlarmZoneStatus), "");

   imgZoneOpen = Resources.ZoneOpen;
   imgZoneAlarm = Resources.ZoneAlarm;
   imgZoneTamper = Resources.ZoneTamper;
   imgZoneFault = Resources.ZoneFault;
   imgZoneReady = Resources.ZoneReady;
   imgZoneBypass = Resources.ZoneBypass;
   imgZoneNotConnected = Resources.ZoneNotConnected;

   // These starting bitmaps come from the ready picture; the first ImageOff or ImageIdle read
   // replaces and disposes them.
   imgOff = ImageGridButton.MakeOffBitmap(Resources.ZoneReady);
   imgIdle = ImageGridButton.MakeIdleBitmap(Resources.ZoneReady);
  }
  #endregion

  #region context menu
  private NContextMenu nContextMenuZone = new NContextMenu();
  protected NToolStripMenuItem nToolStripMenuItemBypass = new NToolStripMenuItem(StaticTexts.text_bypass, null);
  protected NToolStripMenuItem nToolStripMenuItemDeBypass = new NToolStripMenuItem(StaticTexts.text_deactivateBypass, null);
  #endregion
  public ImagesBoxAlarmZoneStatus(IDeviceZone zone)
   : base(zone)
  {
   nContextMenuZone.Items.Add(nToolStripMenuItemBypass);
   nContextMenuZone.Items.Add(nToolStripMenuItemDeBypass);

   // Handlers are attached here and detached in Dispose, so the menu items hold no reference to a
   // disposed button.
   nToolStripMenuItemBypass.Click += nToolStripMenuItemBypass_Click;
   nToolStripMenuItemDeBypass.Click += nToolStripMenuItemDeBypass_Click;
  }

  public new void nToolStripMenuItemBypass_Click(object sender, System.EventArgs e)
  {
   // Only commands the zone; the bypass picture appears when zoneData.bypassed is set and an image
   // property is read again.
   zone.Bypass();
  }
  private void nToolStripMenuItemDeBypass_Click(object sender, System.EventArgs e)
  {
   zone.UnBypass();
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
      // The menu opens only for users whose owner group has AlarmZoneCanBypass; that one flag
      // covers both bypass and unbypass.
      if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmZoneCanBypass)
      {
       nContextMenuZone.Show(MousePosition);
      }
     };
     break;

    case MouseButtons.Left:
     {
      TreeGridView treeGridView = null;
      DataGridViewCell dgvc = (sender as System.Windows.Forms.DataGridViewCell);
      if (dgvc != null) treeGridView = dgvc.DataGridView as TreeGridView;
      if (treeGridView != null)
      {
       treeGridView.HideFormHint();
       // The hint reads the zone caption, a space and ZoneData.num, for example the caption
       // followed by " 12" for zone 12.
       treeGridView.SafeFormHint.TextHint = StaticTexts.text_zone + " " + zone.ZoneData.num.ToString();
       treeGridView.SafeFormHint.Location = new Point(MousePosition.X + 5, MousePosition.Y - 25);
       // Unlike the output and partition hints, this one also fixes the width, at 30 pixels.
       treeGridView.SafeFormHint.Width = 30;
       treeGridView.SafeFormHint.Height = 20;
       treeGridView.SafeFormHint.DrawMyImage = null;
       treeGridView.SafeFormHint.Show();
       treeGridView.SafeFormHint.Opacity = 0.9;
      }
     }
     break;
   }
  }

  ///Images
  public void SetImageActive()
  {
   DeviceZone z = zone as DeviceZone;
   Image oldActive = imgActive;
   // Hidden zones get the Off state, but a picture is still chosen because Off and Idle are
   // derived from it.
   if (z.Hidden) state = EImagesBoxState.Off;
   else state = EImagesBoxState.Active;
   // Priority order is not connected, alarm, bypassed, open, then ready. For example, a zone that
   // is connected, bypassed and open shows the bypass picture, because bypass is checked first;
   // with tamper set, that picture also gets a red mark.
   if (!z.zoneData.connected)
    imgActive = imgZoneNotConnected;
   else if (z.zoneData.alarm)
   {
    if (z.zoneData.fault || z.zoneData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgZoneAlarm, 5, 5, Color.Red);
    else imgActive = imgZoneAlarm;

   }
   else if (z.zoneData.bypassed)
   {
    if (z.zoneData.fault || z.zoneData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgZoneBypass, 5, 5, Color.Red);
    else imgActive = imgZoneBypass;

   }
   else if (z.zoneData.open)
   {
    if (z.zoneData.fault || z.zoneData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgZoneOpen, 5, 5, Color.Red);
    else imgActive = imgZoneOpen;

   }
   else
   {
    // Connected zones with no alarm, bypass or open flag end here and show the ready picture.
    if (z.zoneData.fault || z.zoneData.tamper)
     imgActive = ImageGridButton.MakeFaultBitmap(imgZoneReady, 5, 5, Color.Red);
    else imgActive = imgZoneReady;
   }
   // A fault image is made for this read alone; the zone images are kept.
   if (oldActive != imgActive && oldActive != imgZoneNotConnected && oldActive != imgZoneAlarm && oldActive != imgZoneBypass && oldActive != imgZoneOpen && oldActive != imgZoneReady)
    oldActive?.Dispose();
  }

  public void SetImageOff()
  {
   Image oldOff = imgOff;
   // Built from the imgActive just chosen; the old Off bitmap is disposed only once the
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

  protected override Image ImageIdle
  {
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

  /// <summary>
  /// The texts are fixed per button state and do not follow which zone picture was chosen.
  /// </summary>
  protected override string GetTextStateActive()
  {
   return text_imagesBoxAlarmZoneActive;
  }
  protected override string GetTextStateIdle()
  {
   return text_imagesBoxAlarmZoneIdle;
  }
  protected override string GetTextStateOff()
  {
   return text_imagesBoxAlarmZoneOff;
  }
  /// <summary>
  /// Unhooks the handlers and disposes the per-instance menu before the base runs; the shared
  /// static pictures are not disposed.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   nToolStripMenuItemBypass.Click -= nToolStripMenuItemBypass_Click;
   nToolStripMenuItemDeBypass.Click -= nToolStripMenuItemDeBypass_Click;
   nContextMenuZone.Dispose();
   base.Dispose(disposing);
  }
 }
}
