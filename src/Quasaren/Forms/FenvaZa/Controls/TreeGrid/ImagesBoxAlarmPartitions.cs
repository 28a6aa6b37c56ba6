/*
 * Base for partition image buttons: it keeps the partition that subclasses act on and starts
 * enabled. The base is given no images; subclasses supply them by overriding the image properties.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
 public abstract class ImagesBoxAlarmPartitions : ImageGridButton
 {
  #region протоколы

  private IDevicePartition partition;

  public IDevicePartition Partition
  {
   get { return partition; }
   set { partition = value; }
  }

  public ImagesBoxAlarmPartitions(IDevicePartition partition) : this(partition, null, null) { }
  private ImagesBoxAlarmPartitions(IDevicePartition partition, Image imgActive, Image imgIdle) : base(imgActive, imgIdle)
  {
   this.partition = partition;
   this.Enabled = true;
  }
  #endregion

 }
}
