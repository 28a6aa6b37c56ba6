/*
 * Empty user control, 344 by 406 pixels, with no child controls; its constructor only applies that
 * designer name and size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NRecorder_GUI.Controls;

public class DeviceListRecorder : UserControl
{
  private IContainer components;

  public DeviceListRecorder()
  {
    InitializeComponent();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.SuspendLayout();
    this.Name = "DeviceListRecorder";
    this.Size = new System.Drawing.Size(344, 406);
    this.ResumeLayout(false);

  }
}
