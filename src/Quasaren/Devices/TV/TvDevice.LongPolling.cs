using System;
using System.Collections.Generic;
using System.Linq;

using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.TV
{
  public abstract partial class TvDevice
  {
    /// <summary>
    /// A message of the camera's long polling: written to the debug log when the debug logger is on,
    /// its alarm inputs set the device's inputs, and its analytic events are passed on as the polled
    /// alarm status is.
    /// </summary>
    void LongPolling_MessageArrive( object sender, AnalysisDetectionEventArgs e )
    {
      if( e == null )
        return;

      if( Quasaren.Common.Root.Setup.DebugLogger )
        LongPollingDebug.Instance.Log( e.Message, this.Address?.ToString( ) );

      if( e.events == null )
        return;

      foreach( var input in e.events.OfType<InputVideoEvent>( ) )
        UpdateInputState( input.Number, input.EventState == VideoDetectionState.On );

      UpdateEvents( e.events );
    }
  }
}
