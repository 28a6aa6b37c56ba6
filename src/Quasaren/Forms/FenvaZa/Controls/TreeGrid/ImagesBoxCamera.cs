/*
 * Base for camera image buttons: it keeps the camera for subclasses and passes no images to the
 * base. Its Dispose adds nothing to the base one.
 */
using System.Drawing;
using System.Linq.Expressions;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public abstract class ImagesBoxCamera : ImageGridButton
 {
  protected ICamera camera;

  public ImagesBoxCamera(ICamera camera) : this(camera, null, null) { }
  private ImagesBoxCamera(ICamera camera, Image imgActive, Image imgIdle)
   : base(imgActive, imgIdle)
  {
   this.camera = camera;
  }

  protected override void Dispose(bool disposing)
  {
   base.Dispose(disposing);
  }
 }
}
