using System.Drawing;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Properties;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 /// <summary>
 /// Mark of the event log list (image saved, alarm, video exists, link): it shows its icon only in
 /// the On state, which the log list sets; Active and Idle draw the blank image, so the camera
 /// rows of the device tree keep their look.
 /// </summary>
 public class ImagesBoxCameraLogMark : ImagesBoxCamera
 {
  protected static Image imgImage = Resources.image_normal;
  protected static Image imgAlarm = Resources.mos_normal;
  protected static Image imgVideoExist = Resources.record_normal;
  protected static Image imgLink = Resources.conect_normal;

  private readonly Image imgOn;
  private readonly string textOn;

  public ImagesBoxCameraLogMark(ICamera camera, TreeGridCameraImagesCell.EItems item)
   : base(camera)
  {
   switch (item)
   {
    case TreeGridCameraImagesCell.EItems.Image:
     imgOn = imgImage;
     textOn = "Image saved";
     break;
    case TreeGridCameraImagesCell.EItems.Alarm:
     imgOn = imgAlarm;
     textOn = "Alarm!";
     break;
    case TreeGridCameraImagesCell.EItems.VideoExist:
     imgOn = imgVideoExist;
     textOn = "Video exists";
     break;
    case TreeGridCameraImagesCell.EItems.Link:
     imgOn = imgLink;
     textOn = "Image file";
     break;
   }
  }

  protected override Image ImageIdle
  {
   get { return imageBlank; }
  }
  protected override Image ImageActive
  {
   get { return imageBlank; }
  }
  /// <summary>
  /// The On state falls back to this image (see ImageGridButton.Image); Off is not drawn at all.
  /// </summary>
  protected override Image ImageOff
  {
   get { return imgOn; }
  }

  public override string ToString()
  {
   if (state == EImagesBoxState.On)
    return textOn;
   return base.ToString();
  }
 }
}
