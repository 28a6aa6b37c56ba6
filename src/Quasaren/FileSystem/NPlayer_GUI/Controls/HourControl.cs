/*
 * A standalone control that draws the same hour ruler as HourCell, in control coordinates starting
 * at x 0. OnPaint walks the hours from StartHour to 23 and chains the blocks, each DrawHour
 * returning the right edge where the next block begins. Each block is outlined in black, filled
 * grey and labelled with its hour, with minute labels when it is wide enough. Block widths divide
 * the control Width by TimeSharing, and double buffering is switched on in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{

  public class HourControl : UserControl
  {
    private System.ComponentModel.IContainer components = null;

    public HourControl()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so these values replace anything the designer set.
      timeSharing = 24;
      hourFormat = new StringFormat();
      hourFormat.Alignment = StringAlignment.Center;
      hourFormat.LineAlignment = StringAlignment.Near;
      minuteFormat = new StringFormat();
    }

    private StringFormat hourFormat;
    private StringFormat minuteFormat;

    private DateTime startStamp;
    private DateTime stopStamp;

    private int startHour = 0;
    private int timeSharing = 24;
    private Brush brush = Brushes.Yellow;

    public int StartHour
    {
      get
      {
        return startHour;
      }
      set
      {
        startHour = value;
      }
    }

    public int TimeSharing
    {
      get
      {
        return timeSharing;
      }
      set
      {
        timeSharing = value;
      }
    }


    /// <summary>
    /// One label per 70 px of block width; fewer than two fit below 140 px, so none are drawn.
    /// </summary>
    private int DrawMin(RectangleF rec, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
    {
      int LineDist = 70;
      int countInHour = (int)rec.Width / LineDist;

      if (countInHour <= 1) return -1;
      for (int i = 0; i < countInHour; i++)
      {
        int m = (60 * i / countInHour);
        graphics.DrawString(m.ToString(), this.Font, Brushes.Orange, rec.X + (int)((rec.Width * i) / countInHour), rec.Y + 10);
      }
      return 0;
    }

    private int DrawHour(int startPos, int x, int hour, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
    {
      Brush b = new SolidBrush(Color.FromArgb(65, 65, 65));
      Brush br = new SolidBrush(Color.FromArgb(222, 222, 222));

      // Width * (x + 1) / timeSharing is integer arithmetic. At the designer width of 676 and 24
      // slots, slot 0 ends at 28 and slot 1 at 56.
      double pos = Width * (x + 1) / timeSharing;

      double len = pos - (double)startPos;

      int width = (int)Math.Round(len);
      int startX = startPos;

      // Inset one pixel on every side so the black outline drawn next stays visible around the
      // grey fill.
      RectangleF rec = new RectangleF(startX + 1, 1, width - 1, Height - 2);
      graphics.DrawRectangle(Pens.Black, startX, 0, width, Height - 1);
      graphics.FillRectangle(b, rec);
      graphics.DrawString(hour.ToString(), this.Font, br, rec, hourFormat);
      DrawMin(rec, graphics, clipBounds, cellBounds);
      return startX + width;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      int start = 0;
      for (int i = startHour, d = 0; i < 24; i++, d++)
      {
        start = DrawHour(start, d, i, e.Graphics, e.ClipRectangle, e.ClipRectangle);
      }
      // Draws a border on the last pixel column, because the hour blocks can end short of the
      // control's right edge.
      e.Graphics.DrawLine(Pens.Black, Width - 1, 0, Width - 1, Height);
    }



    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }



    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // HourControl
      // 
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = "HourControl";
      this.Size = new System.Drawing.Size(676, 73);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
