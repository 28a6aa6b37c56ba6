/*
 * Registers the web server's session, streaming and group configuration services as singletons.
 * Each interface then resolves to one shared instance for the whole program, so one session
 * manager holds all client sessions.
 */
using Seldelor.Utilities.Configurators;
using Microsoft.Extensions.DependencyInjection;
using Quasaren.Common.WebServer.Abstractions;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using Quasaren.Common.WebServer.Video;
using WebServer.Common.Infrastructure.Abstractions;

namespace Quasaren.Common.WebServer
{
    public class WebServerConfigurator : IDependencyConfigurator
    {
        public void Configure(IServiceCollection services)
        {
            services.AddSingleton<IWebAppSessionManager, WebAppSessionManager>();
            services.AddSingleton<IWebClientSession, WebClientSession>();
            services.AddSingleton<IVideoLiveStreamGenerator, VideoLiveStreamGenerator>();
            services.AddSingleton<IVideoPlaybackStreamGenerator, VideoPlaybackStreamGenerator>();
            services.AddSingleton<IGroupConfigurationProvider, GroupConfigurationProvider>();
        }
    }
}
