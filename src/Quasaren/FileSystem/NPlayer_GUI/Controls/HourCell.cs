/*
 * Paints an hour ruler inside a DataGridView cell. Paint fills the cell with the yellow brush,
 * then asks DrawHour for one dark block per hour from StartHour up to 23. Each block is labelled
 * with its hour, and DrawMin adds minute labels when the block is wide enough. A block's width is
 * the cell width divided by TimeSharing, and each block starts where the previous one ended. The
 * cell's value plays no part in the drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{

  public class HourCell : DataGridViewCell
  {
    /// <summary>
    /// Centres the hour label horizontally and keeps it at the top of the block.
    /// </summary>
    private StringFormat hourFormat;
    private StringFormat minuteFormat;

    private DateTime startStamp;
    private DateTime stopStamp;

    private int startHour = 0;
    /// <summary>
    /// Number of equal slots the cell width is divided into; one hour fills one slot.
    /// </summary>
    private int timeSharing = 24;
    private Brush brush = Brushes.Yellow;

    public HourCell(int _timeSharing)
    {
      timeSharing = _timeSharing;
      hourFormat = new StringFormat();
      hourFormat.Alignment = StringAlignment.Center;
      hourFormat.LineAlignment = StringAlignment.Near;
      minuteFormat = new StringFormat();
    }

    /// <summary>
    /// The constructor only takes TimeSharing, so StartHour, the fill brush, the style, the tag and
    /// the value type are copied onto the new cell afterwards.
    /// </summary>
    public override object Clone()
    {
      HourCell cell = new HourCell(timeSharing);
      cell.startHour = startHour;
      cell.brush = brush;
      if (HasStyle) cell.Style = new DataGridViewCellStyle(Style);
      cell.Tag = Tag;
      cell.ValueType = ValueType;
      return cell;
    }

    public override Type FormattedValueType
    {
      get
      {
        return typeof(string);
      }
    }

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
    /// Returns a constant for every row; Paint never reads it.
    /// </summary>
    protected override object GetValue(int rowIndex)
    {
      return "Ala";
    }

    /// <summary>
    /// Places a minute label every 70 px. For example, a 210 px block gives countInHour 3, so
    /// labels 0, 20 and 40 are drawn at offsets 0, 70 and 140. A block narrower than 140 px gets no
    /// labels.
    /// </summary>
    private int DrawMin(RectangleF rec, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
    {
      int LineDist = 70;
      int countInHour = (int)rec.Width / LineDist;

      if (countInHour <= 1) return -1;
      for (int i = 0; i < countInHour; i++)
      {
        int m = (60 * i / countInHour);
        graphics.DrawString(m.ToString(), DataGridView.Font, Brushes.Orange, rec.X + (int)((rec.Width * i) / countInHour), rec.Y + 10);
      }
      return 0;
    }

    /// <summary>
    /// Computes slot x's right edge from the cell's left edge, so rounding never accumulates across
    /// slots. For example, with X 100, Width 600 and TimeSharing 24, slot 0 ends at 125. The black
    /// fill and the rectangle one pixel smaller leave a black line on the right and bottom. The
    /// method returns the edge where the next slot starts.
    /// </summary>
    private int DrawHour(int startPos, int x, int hour, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
    {
      Brush b = new SolidBrush(Color.FromArgb(65, 65, 65));
      Brush br = new SolidBrush(Color.FromArgb(222, 222, 222));

      double pos = cellBounds.X + cellBounds.Width * (x + 1) / timeSharing;
      double len = pos - (double)startPos;
      
      int width = (int)len;
      int startX = startPos;

      RectangleF rec = new RectangleF(startX, cellBounds.Y, width - 1, cellBounds.Height - 1);
      graphics.FillRectangle(Brushes.Black, startX, cellBounds.Y, width, cellBounds.Height);
      graphics.FillRectangle(b, rec);
      graphics.DrawString(hour.ToString(), DataGridView.Font, br, rec, hourFormat);
      DrawMin(rec, graphics, clipBounds, cellBounds);
      return startX + width;
    }

    /// <summary>
    /// The slot index d restarts at 0 whatever StartHour is. With StartHour 8 and TimeSharing 24,
    /// hours 8 to 23 fill 16/24 of the width and the rest stays yellow; TimeSharing 16 fills the
    /// cell exactly.
    /// </summary>
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
      graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);
      int start = cellBounds.X;
      for (int i = startHour, d = 0; i < 24; i++, d++)
      {
        start = DrawHour(start, d, i, graphics, clipBounds, cellBounds);
      }
    }

    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
      base.OnMouseClick(e);
    }
  }
}
