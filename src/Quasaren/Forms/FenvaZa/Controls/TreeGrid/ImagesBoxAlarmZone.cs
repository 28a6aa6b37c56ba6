/*
 * Base for zone image buttons: it stores the zone in a public field for subclasses, starts
 * enabled, and passes no images to the base.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public abstract class ImagesBoxAlarmZone : ImageGridButton
 {
  #region протоколы

  public IDeviceZone zone;

  public ImagesBoxAlarmZone(IDeviceZone zone) : this(zone, null, null) { }
  private ImagesBoxAlarmZone(IDeviceZone zone, Image imgActive, Image imgIdle)
   : base(imgActive, imgIdle)
  {
   this.zone = zone;
   this.Enabled = true;
  }

  #endregion
 }
}
