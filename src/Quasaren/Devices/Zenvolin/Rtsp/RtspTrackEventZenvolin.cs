/*
 * An RtspTrack that differs from its base only in marking its stream type as Information when it
 * is constructed.
 */
using Quasaren.Net.RtspClient;
using Quasaren.Net.TorreTo.Rtsp;

using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
  public class RtspTrackEventZenvolin : RtspTrack
  {
    public RtspTrackEventZenvolin(RtspClient owner) : base(owner)
    {
      streamType = TrackType.Information;
    }
  }
}
