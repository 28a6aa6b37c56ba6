/*
 * Shows a camera's recording indicator with fixed static pictures: the normal record picture is
 * active, the inactive one is idle, and an Off copy is derived from the active one. Unlike the
 * alarm buttons, the getters never rebuild these pictures. The state texts are fixed English
 * strings, and a double click raises the camera's alarm only in test mode.
 */
using System.Drawing;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Properties;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public class ImagesBoxCameraRec : ImagesBoxCamera
 {
  protected static Image imgOff;
  protected static Image imgIdle;
  protected static Image imgActive;

  static ImagesBoxCameraRec()
  {
   imgOff = null;
   imgIdle = null;
   imgActive = null;

   imgActive = Resources.record_normal;
   imgIdle = Resources.record_unactive;
   imgOff = ImageGridButton.MakeOffBitmap(imgActive);
  }

  public ImagesBoxCameraRec(ICamera camera)
   : base(camera)
  {
  }

  protected override Image ImageIdle
  {
   get { return imgIdle; }
  }
  protected override Image ImageOff
  {
   get { return imgOff; }
  }
  protected override Image ImageActive
  {
   get { return imgActive; }
  }
  protected override string GetTextStateActive()
  {
   return "Recording is on";
  }
  protected override string GetTextStateIdle()
  {
   return "Recording is off";
  }
  protected override string GetTextStateOff()
  {
   return base.GetTextStateOff();
  }

  internal override void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   base.OnMouseDoubleClick(sender, e);
   // Outside test mode a double click only runs the base handling.
   if (Quasaren.Common.Static.Version.TestMode)
    camera.ActivateAlarm();
  }
 }
}
