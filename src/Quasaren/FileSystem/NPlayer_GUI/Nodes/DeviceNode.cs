/*
 * A tree-grid row for one device whose child rows include CameraNodes. Column 1 shows the device
 * address and server version, and every cell is read-only. Most members send the same value or
 * call to each direct CameraNode child and skip children of other types, so one device-level
 * change reaches all of its cameras. GetCameraMinFrame and GetCameraMaxFrame choose among those
 * cameras. Each camera is scored by its last shared frame, or by a recording lookup when that
 * frame is missing or outside the bound. The winner is the earliest score at or after a bound, or
 * the latest at or before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Controller.Interfaces;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;

namespace Quasaren.FileSystem.NPlayer_GUI.Nodes
{
  public class DeviceNode : TreeGridNodeQuasarenItem<IDevice>, INodeDevice
  {
    IControllerPlayerNavigator player;

    public IDevice Device
    {
      get
      {
        return (IDevice)nodeObject;
      }
    }

    public DeviceNode(IControllerPlayerNavigator player, IDevice device_in, TreeGridView owner)
      : base(device_in, owner)
    {
      this.player = player;
      
      NodeType = TreeGridNodeType.Mobile;

      // Made read-only so the grid cannot edit the device row.
      for (int index = 0; index < Cells.Count; index++)
      {
        Cells[index].ReadOnly = true;
      }
      
      // The caption is only written when column 1 is a text box cell.
      DataGridViewTextBoxCell c = Cells[1] as DataGridViewTextBoxCell;
      if (c != null)
      {
        System.Text.StringBuilder b = new System.Text.StringBuilder();
        // An IP device contributes its address, and a Quasaren device with a known server version
        // appends ", ver." and that version. A device that is only the second kind gets a caption
        // that starts with the comma.
        if (Device is IDeviceIP)
          b.Append(string.Format("{0}", ((IDeviceIP)Device).Address.ToStringNoTypeUrl()));

        if (Device is IQuasarenDevice)
        {
          IQuasarenDevice d = ((IQuasarenDevice)Device);
          if (d.ServerVersion != null)
            b.Append(string.Format(", ver.{0} ", d.ServerVersion.ToString()));
        }

        c.Value = b.ToString();
      }
    }

    /// <summary>
    /// Reaches only the direct children in Nodes, not deeper descendants.
    /// </summary>
    public int TimeSharing
    {
      set
      {
        IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
        while (e.MoveNext())
        {
          CameraNode c = e.Current as CameraNode;
          if (c != null)
            c.TimeSharing = value;
        }
      }
    }

    public int StartHour
    {
      set
      {
        IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
        while (e.MoveNext())
        {
          CameraNode c = e.Current as CameraNode;
          if (c != null)
            c.StartHour = value;
        }
      }
    }

    /// <summary>
    /// Each camera applies its own skip-mode check, so in skip mode the cameras can start their
    /// readers at different times.
    /// </summary>
    public void SelectedStamp(DateTime value, bool onPlay, bool isForward)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.SelectedStamp(value, onPlay, isForward);
      }

    }

    public void RefreshFillDay()
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.RefreshFillDay();
      }
    }

    public void UpdateFillDay()
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.UpdateFillDay();
      }
    }

    internal void SetPlayerLine(DateTime value)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.SetPlayerLine(value);
      }
    }

    /// <summary>
    /// Sends the same fraction to every camera's timeline cell.
    /// </summary>
    public double SelectedStampProcent
    {
      set
      {
        IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
        while (e.MoveNext())
        {
          CameraNode c = e.Current as CameraNode;
          if (c != null)
          {
            c.SelectedStampProcent = value;
          }
        }
      }
    }

    public void SetMinMaxPlayerStamp(DateTime stamp)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.SetMinMaxPlayerStamp(stamp);
      }
    }

    public void SetStartExportStamp(DateTime stamp)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.StartExportStamp = stamp;
      }
    }

    public void SetStopExportStamp(DateTime stamp)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
          c.StopExportStamp = stamp;
      }
    }

    internal void SetVideoState(ECameraState state, bool isForward)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
        {
          c.SetVideoState(state, isForward);
        }
      }
    }

    /// <summary>
    /// Evaluated lazily, so it reflects Nodes at the time it is enumerated.
    /// </summary>
    public IEnumerable<CameraNode> CameraNodes
    {
      get
      {
        return Nodes.OfType<CameraNode>();
      }
    }

    internal void SetNewSpeed(double speed)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
        {
          c.SetNewSpeed(speed);
        }
      }
    }

    /// <summary>
    /// Returns the camera that will show the earliest frame at or after minStamp, or null when none
    /// qualifies. For example, with minStamp 10:00, camera A has shared 10:05. Camera B has shared
    /// 09:50, so it falls back to its next recording at 10:02. B wins with 10:02. A camera whose
    /// score is still MinValue or lies before minStamp is skipped. Only a strictly earlier score
    /// replaces the winner, so ties keep the first camera.
    /// </summary>
    internal CameraNode GetCameraMinFrame(DateTime minStamp)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();
      CameraNode result = null;
      DateTime resultStamp = DateTime.MinValue;
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
        {
          DateTime cameraStamp = c.GetCameraSharedFrame();
          // A missing or too-early shared frame is replaced by the next recording after minStamp.
          if (cameraStamp == DateTime.MinValue || cameraStamp < minStamp)
          {
            cameraStamp = c.GetNextRecord(minStamp);
          }

          if (result != null)
          {
            // The candidate is compared with the stamp that won the current winner, whether that
            // was its shared frame or a recording found through GetNextRecord.
            if (cameraStamp < resultStamp)
            {
              if (cameraStamp != DateTime.MinValue)
                if (cameraStamp >= minStamp)
                  { result = c; resultStamp = cameraStamp; }
            }
          }
          else
          {
            if (cameraStamp != DateTime.MinValue)
              if (cameraStamp >= minStamp)
                { result = c; resultStamp = cameraStamp; }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Mirrors GetCameraMinFrame: returns the camera with the latest frame at or before maxStamp.
    /// For example, with maxStamp 12:00, shared frames of 11:40 and 11:55 pick the 11:55 camera. A
    /// camera whose frame is past 12:00 falls back to its previous recording. Ties keep the first
    /// camera, and null means none qualified.
    /// </summary>
    internal CameraNode GetCameraMaxFrame(DateTime maxStamp)
    {
      IEnumerator<TreeGridNode> e = Nodes.GetEnumerator();

      CameraNode result = null;
      // Read only after result is set, so its starting value never wins a comparison.
      DateTime resultStamp = DateTime.MinValue;
      while (e.MoveNext())
      {
        CameraNode c = e.Current as CameraNode;
        if (c != null)
        {
          DateTime cameraStamp = c.GetCameraSharedFrame();
          if (cameraStamp == DateTime.MinValue || cameraStamp > maxStamp)
          {
            cameraStamp = c.GetPrevRecord(maxStamp);
          }
          if (result != null)
          {
            if (cameraStamp > resultStamp)
            {
              if (cameraStamp != DateTime.MinValue)
                if (cameraStamp <= maxStamp)
                  { result = c; resultStamp = cameraStamp; }
            }
          }
          else
          {
            if (cameraStamp != DateTime.MinValue)
              if (cameraStamp <= maxStamp)
                { result = c; resultStamp = cameraStamp; }
          }
        }
      }
      return result;
    }

    public override void RefreshState()
    {
      base.RefreshState();
    }
    
  }
}
