/*
 * A 25 px tree-grid row that holds an HourCell ruler in column 1 beside a blank read-only column
 * 0. It forwards TimeSharing and StartHour to that cell, the same two settings CameraNode passes
 * to its PlayerCell.
 */
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.FileSystem.NPlayer_GUI.Controls;

namespace Quasaren.FileSystem.NPlayer_GUI.Nodes
{
  public class HoursNode : TreeGridNodeQuasaren
  {
    TreeGridView ownerTreeGrid;
    HourCell hourCell = null;

    public HoursNode(int _timeSharing, TreeGridView owner)
      : base(owner)
    {
      
      ownerTreeGrid = owner;
      Cells[0].Value = "";
      Cells[0].ReadOnly = true;
      hourCell = new HourCell(_timeSharing);
      // Replaces the row's default column-1 cell with the ruler.
      Cells[1] = hourCell;
      Height = 25;
    }

    public int TimeSharing
    {
      set
      {
        if (hourCell != null)
        {
          hourCell.TimeSharing = value;
        }
      }
    }

    public int StartHour
    {
      set
      {
        if (hourCell != null)
        {
          hourCell.StartHour = value;
        }
      }
    }
  }
}
