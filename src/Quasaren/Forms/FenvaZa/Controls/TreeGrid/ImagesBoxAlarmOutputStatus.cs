/*
 * Shows one alarm output as a tree-grid image button and lets the user switch it on or off from a
 * right-click menu; the picture follows the output's connection and on/off state. Each image
 * property getter first calls SetImageActive. That method sets the button state from Hidden and
 * picks imgActive from Connected and IsOn. The Off and Idle getters then build their bitmaps from
 * that choice. The images are static, so all instances share them, and each read recomputes them
 * for the instance being read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public class ImagesBoxAlarmOutputStatus : ImagesBoxAlarmOutput
 {
  #region static

  public static string text_imagesBoxAlarmOutputOn;
  public static string text_imagesBoxAlarmOutputOff;
  public static string text_imagesBoxAlarmOutputNormal;
  public static string text_imagesBoxAlarmOutputDisconnected;

  private static Image imgOutputOn;
  private static Image imgOutputOff;
  private static Image imgOutputDisconnected;
  protected static Image imgActive;
  protected static Image imgOff;
  protected static Image imgIdle;

  /// <summary>
  /// Runs once for the type: copies the shared output texts, runs translation, then loads the
  /// pictures. The on and disconnected states use the same resource, so they look alike.
  /// </summary>
  static ImagesBoxAlarmOutputStatus()
  {
   text_imagesBoxAlarmOutputOn = StaticTexts.text_outputOn;
   text_imagesBoxAlarmOutputOff = StaticTexts.text_outputOff;
   text_imagesBoxAlarmOutputNormal = StaticTexts.text_normal;
   text_imagesBoxAlarmOutputDisconnected = StaticTexts.text_disconnected;

   imgOutputOn = null;
   imgOutputOff = null;
   imgOutputDisconnected = null;
   imgActive = null;
   imgOff = null;
   imgIdle = null;

   Globalizator.Globalizator.TranslateStaticStrings(typeof(ImagesBoxAlarmOutput), "");

   imgOutputOff = Forms.FenvaZa.Properties.Resources.mos_normal;
   imgOutputOn = Forms.FenvaZa.Properties.Resources.mos_unactive;
   imgOutputDisconnected = Forms.FenvaZa.Properties.Resources.mos_unactive;

   // These starting bitmaps come from the ready-zone picture; the first ImageOff or ImageIdle read
   // replaces and disposes them.
   imgOff = ImageGridButton.MakeOffBitmap(Forms.FenvaZa.Properties.Resources.ZoneReady);
   imgIdle = ImageGridButton.MakeIdleBitmap(Forms.FenvaZa.Properties.Resources.ZoneReady);
  }

  #endregion

  #region logic public 

  public ToolTip toolTip = new System.Windows.Forms.ToolTip();

  #endregion

  #region context menu
  private NContextMenu nContextMenuOutput = new NContextMenu();
  /// <summary>
  /// Field initializers run before the constructor body, which then sets both captions straight
  /// from StaticTexts.
  /// </summary>
  protected NToolStripMenuItem nToolStripMenuItemOn = new NToolStripMenuItem(text_imagesBoxAlarmOutputOn, null);
  protected NToolStripMenuItem nToolStripMenuItemOff = new NToolStripMenuItem(text_imagesBoxAlarmOutputOff, null);

  #endregion

  public ImagesBoxAlarmOutputStatus(IDeviceOutput output)
   : base(output)
  {
   nContextMenuOutput.Items.Add(nToolStripMenuItemOn);
   nContextMenuOutput.Items.Add(nToolStripMenuItemOff);

   nToolStripMenuItemOn.Click += nToolStripMenuItemOn_Click;
   nToolStripMenuItemOn.Text = StaticTexts.text_outputOn;

   nToolStripMenuItemOff.Click += nToolStripMenuItemOff_Click;
   nToolStripMenuItemOff.Text = StaticTexts.text_outputOff;

   // ShowAlways lets the tip appear even when the owning form is not the active window.
   toolTip.ShowAlways = true;
   toolTip.ToolTipTitle = "";
   toolTip.Active = true;
  }

  public new void nToolStripMenuItemOn_Click(object sender, System.EventArgs e)
  {
   // Only commands the output; the picture is not touched here and follows IsOn the next time an
   // image property is read.
   output.Set(true);
  }

  private void nToolStripMenuItemOff_Click(object sender, System.EventArgs e)
  {
   output.Set(false);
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
      // The menu opens only when the logged-in user's owner group may change alarm outputs;
      // otherwise a right click does nothing beyond the base handling.
      if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmOutputsCanChange)
      {
       nContextMenuOutput.Show(MousePosition);
      }
     };
     break;

    case MouseButtons.Left:
     {
      TreeGridView treeGridView = null;
      // The sender must be a grid cell inside a TreeGridView; any other sender gives a null and no
      // hint is shown.
      DataGridViewCell dgvc = (sender as System.Windows.Forms.DataGridViewCell);
      if (dgvc != null) treeGridView = dgvc.DataGridView as TreeGridView;
      if (treeGridView != null)
      {
       treeGridView.HideFormHint();
       treeGridView.SafeFormHint.DrawMyImage = null;
       // The hint reads the output caption, a space and the number, so output 3 gives that caption
       // followed by " 3".
       treeGridView.SafeFormHint.TextHint = StaticTexts.text_output + " " + output.Num.ToString();
       // Places the 20-pixel-high hint 5 pixels right of and 25 pixels above the cursor, so it
       // sits beside the pointer rather than under it.
       treeGridView.SafeFormHint.Location = new Point(MousePosition.X + 5, MousePosition.Y - 25);
       treeGridView.SafeFormHint.Height = 20;
       treeGridView.SafeFormHint.Show();
       treeGridView.SafeFormHint.Opacity = 0.9;
      }
     }; break;
   }
  }

  internal override void OnMouseMove(object sender, MouseEventArgs e)
  {
   base.OnMouseMove(sender, e);
  }
  ///Images
  public void SetImageActive()
  {
   // Hidden outputs get the Off state, but a picture is still chosen below, because the Off image
   // is derived from imgActive.
   if (output.Hidden) state = EImagesBoxState.Off;
   else state = EImagesBoxState.Active;
   // A disconnected output shows the disconnected picture whatever IsOn says; only connected
   // outputs are split into on and off.
   if (!output.Connected)

    imgActive = imgOutputDisconnected;
   else

   {
    if (!output.IsOn)

     imgActive = imgOutputOff;
    else imgActive = imgOutputOn;

   }
  }

  public void SetImageOff()
  {
   Image oldOff = imgOff;
   // The new Off bitmap is built from the freshly chosen imgActive before the old one is disposed,
   // so imgOff never points at a disposed image.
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
  /// These texts are fixed per state and do not depend on which picture SetImageActive chose.
  /// </summary>
  protected override string GetTextStateActive()
  {
   return text_imagesBoxAlarmOutputOn;
  }
  protected override string GetTextStateIdle()
  {
   return text_imagesBoxAlarmOutputNormal;
  }
  protected override string GetTextStateOff()
  {
   return text_imagesBoxAlarmOutputOff;
  }
 }
}
