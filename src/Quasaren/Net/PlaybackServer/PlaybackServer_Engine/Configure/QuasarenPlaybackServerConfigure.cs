/*
 * Playback server settings built on the shared server settings, with the listening port defaulting
 * to 557.
 */
using System;
using Quasaren.Common.Base.Net;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Engine.Configure
{
    [Serializable]
    public class QuasarenPlaybackServerConfigure:ServerConfigure
    {
        public QuasarenPlaybackServerConfigure()
        {
            port = 557;
        }
    }
}
