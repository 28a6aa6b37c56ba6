using System;
using System.Collections.Generic;

using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling;

namespace Quasaren.Devices.TV
{
  public abstract partial class TvDevice
  {
    /// <summary>
    /// A message of the camera's long polling: written to the debug log when the debug logger is on,
    /// and its analytic events passed on as the polled alarm status is.
    /// </summary>
    void LongPolling_MessageArrive( object sender, AnalysisDetectionEventArgs e )
    {
      if( e == null )
        return;

      if( Quasaren.Common.Root.Setup.DebugLogger )
        LongPollingDebug.Instance.Log( e.Message, this.Address?.ToString( ) );

      if( e.events != null )
        UpdateEvents( e.events );
    }
  }
}
