/*
 * A tree-grid row for one virtual camera. Column 0 shows the camera name and column 1 is a
 * PlayerCell that draws the camera's timeline. Most members pass a value on either to the
 * PlayerCell (time sharing, start hour, selected day, export range, fill refresh) or to the camera
 * (reader position, playback state, speed, recording lookups). SelectedStamp combines the two: it
 * can move the requested time to a recording before it starts the camera's reader.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Controller.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums.Devices;
using Quasaren.FileSystem.NPlayer_GUI.Controls;
using Quasaren.Vss.Interfaces;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Base;
using Day = Quasaren.Common.Base.Time.Day;

namespace Quasaren.FileSystem.NPlayer_GUI.Nodes
{
  public class CameraNode : TreeGridNodeQuasarenItem<ICamera>, ICameraNode
  {
    IVirtualCamera camera;
    TreeGridView ownerTreeGrid;
    IControllerPlayerNavigator player;

    public IVirtualCamera Camera
    {
      get { return camera; }
    }

    PlayerCell playerCell = null;
    Form formParent = null;

    public CameraNode(IControllerPlayerNavigator player, int _timeSharing, IVirtualCamera _camera, TreeGridView owner, DateTime _selectedStamp, Form _formParent)
      : base(_camera, owner)
    {
      this.player = player;
      camera = _camera;
      ownerTreeGrid = owner;
      Cells[0].Value = camera.BaseCamera.Name;
      // The PlayerCell is created here and never replaced, so members that skip the null check
      // still reach a cell.
      playerCell = new PlayerCell(this, camera, _timeSharing, _selectedStamp);
      playerCell.FormParent = _formParent;
      formParent = _formParent;      
      Height = 15;
      // Replaces the row's default column-1 cell with the timeline cell.
      Cells[1] = playerCell;
    }

    public int TimeSharing
    {
      set
      {
        if (playerCell != null)
        {
          playerCell.TimeSharing = value;
        }
      }
    }

    public int StartHour
    {
      set
      {
        if (playerCell != null)
        {
          playerCell.StartHour = value;
        }
      }
    }

    internal void SetPlayerLine(DateTime value)
    {
      if (playerCell != null)
      {
        playerCell.SelectedDay = value;
      }
    }

    /// <summary>
    /// In skip mode during playback, a time on the camera's current day that has no recording jumps
    /// to the next recording, or the previous one when playing backwards. For example, playing
    /// forward at 10:15:00 with the next recording at 10:20:00 starts the reader at 10:20:00. There
    /// is no jump when there is no current day or the date differs.
    /// </summary>
    public void SelectedStamp(DateTime value, bool onPlay, bool isForward)
    {
      if (playerCell != null)
      {
        if (PlayerCell.SkipMode && onPlay)
        {
          Day d = camera.CurrentDay;
          if (d != null)
            if ((Date.EqualsToDays(value, d.DayStamp)) && (!Camera.IsRecord(value)))
            {
              if (isForward) value = Camera.GetNextRecord(value);
              else value = Camera.GetPrevRecord(value);
            }
        }
        // The reader receives the possibly adjusted time together with its hour, minute and
        // second.
        camera.InitializeReader(value, value.Hour, value.Minute, value.Second, false);
      }
    }

    public void RefreshFillDay()
    {
      playerCell.RefreshFillDay();
    }

    public void UpdateFillDay()
    {
      playerCell.UpdateFillDay();
    }

    public void SetMinMaxPlayerStamp(DateTime stamp)
    {
      camera.MinMaxDateTime = stamp;
    }

    public double SelectedStampProcent
    {
      set
      {
        if (playerCell != null)
        {
          playerCell.SelectedStampProcent = value;
        }
      }
    }

    public IControllerPlayerNavigator Player
    {
      get
      {
        return player;
      }
    }

    #region ICameraNode Members

    public List<DateTimeAndCount> GetRecordedDate()
    {
      return camera.GetRecordedDate();
    }

    public Form FormParent
    {
      get
      {
        return formParent;
      }
      set
      {
        formParent = value;
      }
    }

    #endregion

    public DateTime GetNextRecord(DateTime time)
    {
      return Camera.GetNextRecord(time);
    }

    public DateTime GetPrevRecord(DateTime time)
    {
      return Camera.GetPrevRecord(time);
    }

    /// <summary>
    /// Same result as GetNextRecord.
    /// </summary>
    public DateTime NextRecordTime(DateTime time)
    {
      return GetNextRecord(time);
    }

    public DateTime PrevRecordTime(DateTime time)
    {
      return GetPrevRecord(time);
    }


    /// <summary>
    /// Only a VirtualCamera instance gets the direction; any other IVirtualCamera is left as it is.
    /// </summary>
    public void SetPlaybackDirection(bool forward)
    {
      VirtualCamera c = Camera as VirtualCamera;
      if (c != null)
        c.IsForwardDirection = forward;
    }

    /// <summary>
    /// Pause picks a forward or backward pause from isForward; states without a case are ignored.
    /// </summary>
    internal void SetVideoState(ECameraState state, bool isForward)
    {
      switch (state)
      {
        case ECameraState.Playing:
          camera.PlayablePlay();
          break;
        case ECameraState.FastBack:
          camera.PlayableBack();
          break;
        case ECameraState.Pause:
          if (isForward)
            camera.PlayablePauseForward();
          else
            camera.PlayablePauseBack();
          break;
        case ECameraState.Stoped:
          camera.PlayableStop();
          break;
      }
    }

    internal void SetNewSpeed(double speed)
    {
      camera.Speed = speed;
    }

    /// <summary>
    /// The stamp DeviceNode.GetCameraMinFrame and GetCameraMaxFrame compare first; MinValue there
    /// means no frame has been shared yet.
    /// </summary>
    internal DateTime GetCameraSharedFrame()
    {
      return camera.LastSharedItemStamp;
    }

    internal DateTime StartExportStamp
    {
      set
      {
        playerCell.StartExportStamp = value;
      }
    }

    internal DateTime StopExportStamp
    {
      set
      {
        playerCell.StopExportStamp = value;
      }
    }

    public ICamera GetCameraObject()
    {
      // Returns null when there is no camera instead of throwing.
      if (camera != null)
      {
        return camera.BaseCamera;
      }
      return null;
    }

    public override void UpdateNodeImage()
    {
      // An empty key shows no image for camera rows.
      ImageKey = "";
    }

  }
}
